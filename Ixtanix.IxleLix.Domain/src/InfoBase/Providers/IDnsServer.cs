/*
 * One DNS server address, linked to the WAN configuration that owns it.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IDnsServer
	{
		String IpAddress { get; set; }

		IWanConfig ParentWanConfig { get; set; }
	}
}
