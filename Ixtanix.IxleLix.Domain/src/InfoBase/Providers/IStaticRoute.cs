/*
 * A static route: an address, a byte-sized mask, an ordering index and the WAN configuration that
 * owns it.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IStaticRoute
	{
		String IpAddress { get; set; }

		Byte IpAddressMask { get; set; }

		Byte OrderIndex { get; set; }

		IWanConfig ParentWanConfig { get; set; }
	}
}
