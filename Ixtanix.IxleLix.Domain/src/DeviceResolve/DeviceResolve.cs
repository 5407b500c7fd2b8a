/*
 * Declares the stages and outcomes of resolving a network device, including a credentials failure.
 * It also declares a contract for an inspector that validates one device's configuration through a
 * given Telnet client, and a factory that builds such an inspector.
 */
using System;
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Domain.DeviceResolve
{
	[Serializable]
	public enum DeviceResolvingResult
	{
		Unknown,
		Resolving,
		Resolved,
		ResolveError,
		IncorrectCredentials,
	}

	public interface IDeviceConfigurationInspector
	{
		NetworkDevice DeviceToInspect { get; }

		Telnet.ITelnetClient TelnetClient { get; }

		InspectionDetails Validate();
	}

	public interface IDeviceConfigurationInspectorFactory
	{
		IDeviceConfigurationInspector GetInspector(NetworkDevice aNetworkDevice, Telnet.ITelnetClient aTelnetClient);
	}
}
