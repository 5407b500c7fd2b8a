/*
 * Kinds of physical port on a device: Ethernet LAN and WAN, ADSL, Wi-Fi, HomePlug, USB and USB
 * host, and the incoming and outgoing phone lines. Unknown is zero, and each Description holds
 * text to display.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
	public enum DevicePortType
	{
		[Description("Неизвестный тип порта")]
		Unknown,
		[Description("Ethernet порт локальной сети")]
		EthernetLan,
		[Description("Ethernet порт внешней сети")]
		EthernetWan,
		[Description("Порт ADSL линии")]
		Adsl,
		[Description("WiFi порт")]
		WiFi,
		[Description("Порт подключения по технологии HomePlug")]
		HomePlug,
		[Description("USB порт")]
		Usb,
		[Description("USB порт для подключения ведомых устройств")]
		UsbHost,
		[Description("Порт подключения входящей телефонной линии")]
		PhoneLine,
		[Description("Порт подключения телефона")]
		PhoneOut
	}
}
