/*
 * One from/to firmware version pair listed as an unsupported update.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    public interface IUnsupportedFirmwareUpdate
    {
        string FromVersion { get; set; }
        string ToVersion { get; set; }
    }
}
