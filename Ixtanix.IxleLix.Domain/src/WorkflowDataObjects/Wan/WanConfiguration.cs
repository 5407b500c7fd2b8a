/*
 * Holds WAN settings shared by derived configurations, taken from an optional provider WAN config.
 * The constructor copies the config's DNS servers and static routes into lists created on first
 * access, then derives the flags. Without a config, both flags are false and the lists start
 * empty.
 */
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan
{
    using System.Collections.Generic;
    using Ixtanix.IxleLix.Domain.InfoBase.Providers;
    using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
	using System.Collections.ObjectModel;

	public abstract class WanConfiguration : Configuration
	{
		private IList<DnsServerConfiguration> mDnsServers;
		private IList<StaticRouteConfiguration> mStaticRoutes;

		protected WanConfiguration(IDevicePart aDevicePart, IWanConfig aWanConfig)
			: base(aDevicePart)
		{
			if (aWanConfig == null)
			{
				IsWanIpStatic = false;
				IsDNSManual = false;
			}
			else
			{
				// DNS servers must be filled first, because IsDNSManual below reads
				// DnsServers.Count.
				GetDnsServers(aWanConfig);
				GetStaticRoutes(aWanConfig);
				IsWanIpStatic = aWanConfig.IsWanIpStatic;
				// DNS is manual only when the WAN IP is static and the config listed no servers; a
				// dynamic IP gives false whatever the count.
				IsDNSManual = IsWanIpStatic && DnsServers.Count == 0;
      			ConnectionCheckingAddress = aWanConfig.ConnectionCheckingAddress;
			}
		}

		public IList<StaticRouteConfiguration> StaticRoutes
		{
			get
			{
				if (mStaticRoutes == null)
				{
					mStaticRoutes = new Collection<StaticRouteConfiguration>();
				}

				return mStaticRoutes;
			}
		}

		public IList<DnsServerConfiguration> DnsServers
		{
			get
			{
				if (mDnsServers == null)
				{
					mDnsServers = new Collection<DnsServerConfiguration>();
				}

				return mDnsServers;
			}
		}

		public string ConnectionCheckingAddress { get; set; }

		public bool IsWanIpStatic { get; set; }

		public bool IsDNSManual { get; set; }
    
		protected void GetDnsServers(IWanConfig aWanConfig)
		{
			// Appends rather than replaces, so a second call duplicates the entries.
			foreach (IDnsServer server in aWanConfig.DnsServers) { DnsServers.Add(new DnsServerConfiguration(server)); }
		}

		protected void GetStaticRoutes(IWanConfig aWanConfig)
		{
			foreach (IStaticRoute route in aWanConfig.StaticRoutes) { StaticRoutes.Add(new StaticRouteConfiguration(route)); }
		}
	}
}
