/*
 * One ATM permanent virtual circuit of an ADSL configuration. It holds VPI and VCI numbers,
 * service type, routing, encapsulation, multiplexing and NAT modes, a user-override flag for VPI
 * and VCI, a LAN DHCP flag and its parent configuration.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IPvc
	{
		string Name { get; set; }

		string ServiceName { get; set; }

		ServiceType ServiceType { get; set; }

		RoutingMode RoutingMode { get; set; }

		EncapsulationType EncapsulationType { get; set; }

		MultiplexType MultiplexType { get; set; }

		int Vpi { get; set; }

		int Vci { get; set; }

		bool CanUserOverrideVpiVci { get; set; }

		NatMode NatMode { get; set; }

		bool DoGetLanIPFromLocalDhcpServer { get; set; }

		IAdslConfig ParentAdslConfig { get; set; }
	}
}
