/*
 * NAT operating modes for a PVC. Unknown is the zero default and carries a selection prompt as its
 * description.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum NatMode
	{
		[Description("<Выберете режим работы NAT>")]
		Unknown,
		[Description("SUA Only")]
		SuaOnly,
		[Description("Full Featured")]
		FullFeatured
	}
}
