/*
 * SIP telephony settings: SIP, STUN, registration and proxy server addresses, each with an
 * optional port, plus a default domain.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface ISipConfig : IConfig
	{
		String SipServerAddress { get; set; }
		Int32? SipServerPort { get; set; }

		String StunServerAddress { get; set; }
		Int32? StunServerPort { get; set; }

		String RegServerAddress { get; set; }
		Int32? RegServerPort { get; set; }

		String ProxyServerAddress { get; set; }
		Int32? ProxyServerPort { get; set; }

		String DefaultDomain { get; set; }
	}
}
