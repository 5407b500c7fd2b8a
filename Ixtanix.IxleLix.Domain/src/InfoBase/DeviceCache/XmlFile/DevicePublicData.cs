using System;
using Ixtanix.IxleLix.Domain.DeviceResolve;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile
{
	/// <summary>
	/// What the device cache stores openly about a device, one XML file per MAC address.
	/// </summary>
	[Serializable]
	public class DevicePublicData
	{
		public string MacAddress { get; set; }

		public string LastKnownIPAddress { get; set; }

		public string NetworkInterfaceId { get; set; }

		public string ProductModel { get; set; }

		public string FirmwareVersion { get; set; }

		public DeviceResolvingResult ResolvingResult { get; set; }
	}
}
