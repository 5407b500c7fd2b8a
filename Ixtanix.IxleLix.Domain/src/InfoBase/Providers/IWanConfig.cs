/*
 * Settings shared by every WAN configuration: an address used for connection checks, a static IP
 * flag, static routes and DNS servers.
 */
using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IWanConfig : IConfig
	{
		String ConnectionCheckingAddress { get; }

		Boolean IsWanIpStatic { get; }

		IEnumerable<IStaticRoute> StaticRoutes { get; }

		IEnumerable<IDnsServer> DnsServers { get; }
	}
}
