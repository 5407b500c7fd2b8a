/*
 * Kinds of provider configuration, with Unknown as the zero default.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum ConfigType
	{
		Unknown,
		Adsl,
		EthernetWan,
		WiFi,
		VDSL,
		Sip
	}
}
