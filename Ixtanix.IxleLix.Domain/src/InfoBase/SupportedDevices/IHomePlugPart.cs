namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// HomePlug (power line) block of a device.
    /// </summary>
    public interface IHomePlugPart : IDevicePart
    {
    }
}
