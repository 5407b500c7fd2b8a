/*
 * Wraps one DNS server IP address for the WAN configuration. The address comes either from a
 * provider IDnsServer, which must not be null, or from a raw string, which is stored without
 * checks, null included.
 */
using System;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan
{
    public class DnsServerConfiguration 
    {
        private String mIpAddress;

        public DnsServerConfiguration(IDnsServer aDnsServer)
        {
            if (aDnsServer == null)
            {
                throw new ArgumentNullException("aDnsServer");
            }

            this.IpAddress = aDnsServer.IpAddress;
        }

        public DnsServerConfiguration(String aDnsServerAddress)
        {
            this.IpAddress = aDnsServerAddress;
        }


        public String IpAddress
        {
            get { return mIpAddress; }
            set
            {
                mIpAddress = value;
            }
        }
    }
}
