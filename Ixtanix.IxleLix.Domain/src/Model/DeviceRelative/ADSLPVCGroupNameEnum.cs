/*
 * Group names used to classify ADSL PVCs by service.
 */
namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative
{
    public enum ADSLPVCGroupNameEnum
    {
        InternetAndLan,
        IpTV,
        Voip,
        Other
    }
}
