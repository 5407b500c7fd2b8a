/*
 * Ways a device connects to the outside network: ADSL, dedicated Ethernet, Wi-Fi or VDSL. Unknown
 * is the zero default, and each Description holds display text.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
	public enum ConnectionType
	{
		[Description("Неизвестный тип подключения")]
		Unknown,
		[Description("Подключение по технологии ADSL")]
		Adsl,				
		[Description("Подключение по выделенной Ethernet линии")]
		EthernetWan,
		[Description("Подключение через беспроводную WiFi сеть")]
		WiFi,
		[Description("Подключение по технологии VDSL")]
		VDSL
	}
}
