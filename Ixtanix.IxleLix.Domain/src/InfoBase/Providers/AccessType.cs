/*
 * Lists the ways a subscriber can reach a provider's network. Each Description holds the text to
 * display for that option.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum AccessType
	{
		[Description("Свободный доступ")]
		FreeAccess,
		[Description("PPPoE")]
		Pppoe,
		[Description("PPTP")]
		Pptp,
		[Description("L2TP")]
		L2tp,
		[Description("IEEE 802.1x")]
		Ieee8021x
	}
}
