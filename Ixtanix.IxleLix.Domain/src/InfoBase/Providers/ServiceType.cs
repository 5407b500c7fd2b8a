/*
 * Service carried by a PVC. The values are explicit, so Unknown is zero even though it is listed
 * last. Each Description holds an identifier-style string.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum ServiceType
	{
        [Description("ADSLPVCNameInternet")]
		Internet = 1,
        [Description("ADSLPVCNameIpTv")]
		IpTv = 2,
        [Description("ADSLPVCNameVoD")]
		VoD = 3,
        [Description("ADSLPVCNameLan")]
		Lan = 4,
        [Description("ADSLPVCNameOther")]
		Unknown = 0,
	}
}
