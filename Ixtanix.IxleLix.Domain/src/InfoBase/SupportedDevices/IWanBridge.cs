/*
 * A named WAN bridge with a display name, the Ethernet WAN part it refers to and its device ports.
 */
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    public interface IWanBridge
    {
        string Name { get; }
        string DisplayName { get; }
        IEthernetWanPart EthernetWanPart { get; }
        IEnumerable<IDevicePort> DevicePorts { get; }
    }
}
