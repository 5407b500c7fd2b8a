/*
 * Kinds of configuration scenario the application can run on a device, with Unknown as the zero
 * default.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
	public enum ConfigurationScenarioType
	{
		Unknown,
		AdslConfiguration,
		PasswordChange,
		Diagnose,
		WiFiHotSpotConfiguration,
		HomePlugConfiguration,
		EthernetWanConfiguration,
		SetTopBoxMapping,
		PortForwarding,
		VDSLConfiguration
	}
}
