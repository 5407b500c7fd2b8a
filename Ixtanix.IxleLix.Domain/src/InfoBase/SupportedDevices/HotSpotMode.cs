/*
 * Wi-Fi access point modes, ordered from switched off through open access to the WEP key sizes and
 * the WPA family. Inactive is the zero default, and each Description holds display text.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
	public enum HotSpotMode
	{
		[Description("Точка доступа выключена")]
		Inactive,
		[Description("Доступ без контроля доступа")]
		Open,
		[Description("Доступ по протоколу WEP 64-bit")]
		Wep64,
		[Description("Доступ по протоколу WEP 128-bit")]
		Wep128,
		[Description("Доступ по протоколу WEP 256-bit")]
		Wep256,
		[Description("Доступ по протоколу WPA")]
		Wpa,
		[Description("Доступ по протоколу WPA-PSK")]
		WpaPsk,
		[Description("Доступ по протоколу WPA2")]
		Wpa2,
		[Description("Доступ по протоколу WPA2-PSK")]
		Wpa2Psk
	}
}
