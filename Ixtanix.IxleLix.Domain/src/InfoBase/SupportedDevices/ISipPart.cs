namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// SIP (voice over IP) block of a device.
    /// </summary>
    public interface ISipPart : IDevicePart
    {
    }
}
