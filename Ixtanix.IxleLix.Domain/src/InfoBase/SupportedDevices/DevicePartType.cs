/*
 * Kinds of hardware component a supported device may contain, such as base, ADSL, VDSL, Ethernet
 * LAN and WAN, Wi-Fi, HomePlug and SIP. Unknown is the zero default and carries a selection prompt
 * as its description.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
	public enum DevicePartType
	{
		[Description("<Выберете тип аппаратного компонента>")]
		Unknown,
		[Description("Основной системный компонент")]
		Base,
		[Description("ADSL компонент")]
		Adsl,
		[Description("Компонент подключения к локальной Ethernet сети")]
		EthernetLan,
		[Description("Компонент подключения к внешней Ethernet сети")]
		EthernetWan,
		[Description("Компонент беспроводной WiFi сети")]
		WiFi,
		[Description("Компонент сетевого подключения по технологии HomePlug")]
		HomePlug,
		[Description("Компонент SIP телефонии")]
		Sip,
		[Description("VDSL компонент")]
		VDSL
	}
}
