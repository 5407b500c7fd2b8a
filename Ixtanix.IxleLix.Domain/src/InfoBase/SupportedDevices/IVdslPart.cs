namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// VDSL block of a device.
    /// </summary>
    public interface IVdslPart : IDevicePart
    {
    }
}
