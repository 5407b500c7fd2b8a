/*
 * Holds one parsed NAT rule: name, protocol, an incoming port range or a default-ports flag, and a
 * destination address with an optional destination port range. Properties assign without checks,
 * so IsValid must be called after filling them to enforce the rules between fields.
 */
using System;
using System.Linq;

using System.Net;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing
{
	public class NATRule
	{
		private int ruleIndex;

		private string ruleName;

		private bool isActive;

		private string protocol;

		private bool incomingPortsDefault;

		private Int32Range? incomingPorts;

		private Int32Range? destPorts;

		private IPAddress ip;



		public int Index
		{
			get
			{
				return ruleIndex;
			}
			set
			{
				ruleIndex = value;
			}
		}

		public string Name
		{
			get { return ruleName; }
			set { ruleName = value; }
		}

		public bool Active
		{
			get { return isActive; }
			set { isActive = value; }
		}

		public string Protocol
		{
			get { return protocol; }
			set { protocol = value; }
		}

		public bool IncomingPortsDefault
		{
			get { return incomingPortsDefault; }
			set { incomingPortsDefault = value; }
		}

        public Int32Range? IncomingPorts
        {
            get { return incomingPorts; }
            set { incomingPorts = value; }
        }

		public Int32Range? DestinationPorts
		{
			get { return destPorts; }
			set { destPorts = value; }
		}

		public IPAddress DestinationIP
		{
			get { return ip; }
			set { ip = value; }
		}



		/// <summary>
		/// With the default-ports flag false and IncomingPorts null, a new rule fails IsValid until
		/// one of them is set.
		/// </summary>
		public NATRule()
		{
			IncomingPortsDefault = false;
			Active = false;
		}

		public bool IsValid()
		{
			// Exactly one of the two must be used: the default flag with null ports, or explicit
			// ports with the flag cleared.
			if (!IncomingPortsDefault && IncomingPorts == null)
			{
				return false;
			}
			if (IncomingPortsDefault && IncomingPorts != null)
			{
				return false;
			}
			if (string.IsNullOrEmpty(Name))
			{
				return false;
			}
			// Rejects a missing destination and the IPv4 Any, Broadcast and None addresses.
			if (DestinationIP == null || DestinationIP.Equals(IPAddress.Any) || DestinationIP.Equals(IPAddress.Broadcast) || DestinationIP.Equals(IPAddress.None))
			{
				return false;
			}
			// A destination range needs an explicit incoming range of equal span: incoming
			// 8000-8010 with destination 80-90 passes (10 each), while destination 80-85 fails.
			if (DestinationPorts != null)
			{
				if (IncomingPorts == null)
				{
					return false;
				}
				if ((IncomingPorts.Value.Finish - IncomingPorts.Value.Start) != (DestinationPorts.Value.Finish - DestinationPorts.Value.Start))
				{
					return false;
				}
			}
			return true;
		}
	}
}
