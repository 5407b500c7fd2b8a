/*
 * Authentication protocols a connection can use, with automatic selection first at value zero.
 * Each Description holds the text to display.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum AuthenticationProtocol
	{
		[Description("Автоматический выбор")]
		Auto,
		[Description("PAP")]
		Pap,
		[Description("CHAP")]
		Chap,
		[Description("MS CHAP")]
		MsChap,
		[Description("MS CHAP v2")]
		MsChap2,
		[Description("EAP MD5")]
		EapMd5
	}
}
