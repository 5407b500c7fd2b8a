/*
 * Multiplexing choices for a PVC. Unknown is the zero default and carries a selection prompt.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum MultiplexType
	{
		[Description("<Выберете тип мультиплексирования>")]
		Unknown,
		[Description("LLC")]
		Llc,
		[Description("VC")]
		Vc
	}
}
