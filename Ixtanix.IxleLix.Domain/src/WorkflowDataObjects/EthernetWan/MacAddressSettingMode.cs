/*
 * Choices for which MAC address an Ethernet WAN setup uses, if any.
 */
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan
{
    public enum MacAddressSettingMode { NotInUse, CurrentDeviceMac, FactoryDeviceMac, ComputerAdapterMac, Manual };
}
