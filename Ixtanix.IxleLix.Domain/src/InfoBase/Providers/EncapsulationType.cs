/*
 * Encapsulation choices for a connection. Unknown is the zero default and carries a selection
 * prompt as its description, and each other Description holds display text.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum EncapsulationType
	{
		[Description("<Выберете тип инкапсуляции>")]
		Unknown,
		[Description("PPPoE")]
		Pppoe,
		[Description("PPPoA")]
		Pppoa,
		[Description("RFC 1483 (в режиме моста)")]
		Rfc1483,
		[Description("ENET ENCAP")]
		EnetEncap	
	}
}
