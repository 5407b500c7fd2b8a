using System;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile
{
	/// <summary>
	/// Device credentials, which the device cache stores encrypted.
	/// </summary>
	[DataContract]
	public class DevicePrivateData
	{
		[DataMember]
		public string Login { get; set; }

		[DataMember]
		public string Password { get; set; }
	}
}
