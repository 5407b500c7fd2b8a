/*
 * Wi-Fi WAN settings with an authentication URL and a list of SSIDs that callers create, add or
 * remove. Each SSID links back to its configuration.
 */
using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IWiFiConfig : IWanConfig
	{
		String AuthenticationUrl { get; set; }

		IEnumerable<IWiFiConfigSsid> Ssids { get; }

		IWiFiConfigSsid CreateSsid();

		void AddSsid(IWiFiConfigSsid aSsid);

		void RemoveSsid(IWiFiConfigSsid aSsid);
	}

	public interface IWiFiConfigSsid
	{
		String Ssid { get; set; }

		IWiFiConfig ParentWiFiConfig { get; set; }
	}
}
