/*
 * Annex variants a device can support. None is the zero default and carries a prompt.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
	public enum AnnexType
	{
		[Description("<Выберете тип Annex>")]
		None,
		[Description("Annex A")]
		AnnexA,
		[Description("Annex B")]
		AnnexB
	}
}
