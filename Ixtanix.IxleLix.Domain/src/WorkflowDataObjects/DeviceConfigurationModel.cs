using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects
{
	/// <summary>
	/// Pairs the device being configured with the telnet client that talks to it; the context of
	/// messages whose pages work with the device.
	/// </summary>
	public class DeviceConfigurationModel
	{
		public DeviceConfigurationModel(NetworkDevice aDeviceToConfigure, ITelnetClient aTelnetClient)
		{
			DeviceToConfigure = aDeviceToConfigure;
			TelnetClient = aTelnetClient;
		}

		public NetworkDevice DeviceToConfigure { get; private set; }

		public ITelnetClient TelnetClient { get; private set; }
	}
}
