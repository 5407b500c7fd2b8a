/*
 * Names identifying individual ADSL PVCs by the service they carry.
 */
namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative
{
    public enum ADSLPVCNameEnum
    {
        Internet,
        Lan,
        VoD,
        IpTv,
        IpPhone,
        Other
    }
}
