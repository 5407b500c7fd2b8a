/*
 * Ethernet WAN settings. They add the access method, authentication and encryption protocols, an
 * authentication server, MAC filtering and a physical WAN DHCP flag.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IEthernetConfig : IWanConfig
	{
		AccessType AccessType { get; }

		AuthenticationProtocol AuthenticationProtocol { get; }

		EncryptionProtocol EncryptionProtocol { get; }

		String AuthenticationServer { get; }

		Boolean DoFilterMac { get; }

		Boolean IsPhysicalWanDhcpPresent { get; }
	}
}
