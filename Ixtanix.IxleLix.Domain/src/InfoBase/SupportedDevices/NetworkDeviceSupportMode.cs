/*
 * How far a network device is supported; NotSupported is the default value.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    public enum NetworkDeviceSupportMode
    {
        NotSupported,
        UsingDeviceFirmware
    }
}
