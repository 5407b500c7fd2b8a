/*
 * Reads static DHCP reservations from device output. StaticDHCPEntry pairs an index with a MAC and
 * an IP address, and StaticDHCPTableParser builds these entries from text using a regular
 * expression the caller supplies. At construction the parser checks that the pattern names the
 * INDEX, MAC and IPADDRESS groups. Parse then converts each match and keeps only the entries that
 * both parse and pass IsValid, skipping the rest.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing
{
    public class StaticDHCPEntry
    {
        public int Index { get; set; }
        public PhysicalAddress MAC { get; set; }
        public IPAddress IPAddress { get; set; }

        public bool IsValid()
        {
            if (this.Index < 1)
                return false;

            if (this.MAC == null)
                return false;

            if (this.IPAddress.Equals(IPAddress.Any) || this.IPAddress.Equals(IPAddress.Broadcast) || this.IPAddress.Equals(IPAddress.None) || this.IPAddress.Equals(IPAddress.Loopback))
                return false;

            return true;
        }
    }

    public class StaticDHCPTableParser
    {
        private const string ENTRY_INDEX_GROUP = "INDEX";
        private const string ENTRY_IPADDRESS_GROUP = "IPADDRESS";
        private const string ENTRY_MAC_GROUP = "MAC";

        private readonly Regex _entryRegex;

        public StaticDHCPTableParser(string regExPattern)
        {
            // ExplicitCapture means only named groups capture. Multiline makes ^ and $ match at
            // each line, so a pattern can take one reservation per line.
            var regex = new Regex(regExPattern, RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
            AssertRequiredRegexGroupsExist(regex);
            _entryRegex = regex;
        }

        /// <summary>
        /// Each match yields at most one entry, kept in match order. No matches gives an empty
        /// list.
        /// </summary>
        public IList<StaticDHCPEntry> Parse(string text)
        {
            var matches = _entryRegex.Matches(text);
            var result = new List<StaticDHCPEntry>();

            foreach (Match match in matches)
            {
                var entry = ParseFromMatch(match);
                if (entry != null)
                {
                    result.Add(entry);
                }
            }

            return result;
        }

        private void AssertRequiredRegexGroupsExist(Regex regex)
        {
            var requiredGroups = new[]
                                     {
                                         ENTRY_INDEX_GROUP,
                                         ENTRY_MAC_GROUP,
                                         ENTRY_IPADDRESS_GROUP
                                     };

            string[] groups = regex.GetGroupNames();
            string[] nonexistentGroups = requiredGroups;
            // Required names must match the pattern's group names exactly, including case, because
            // Except uses default string equality.
            if (groups != null) nonexistentGroups = requiredGroups.Except(groups).ToArray();
            if (nonexistentGroups.Length > 0)
            {
                throw new ArgumentException(string.Format("Required groups for StaticDHCPTableParser not found: '{0}'", string.Join(",", nonexistentGroups)), "regex");
            }
        }

        private StaticDHCPEntry ParseFromMatch(Match match)
        {
            var rawIndex = match.Groups[ENTRY_INDEX_GROUP].Value.Trim();
            var rawMac = match.Groups[ENTRY_MAC_GROUP].Value.Trim();
            var rawIP = match.Groups[ENTRY_IPADDRESS_GROUP].Value.Trim();

            // Values are trimmed first, so a group that captured only whitespace is treated as
            // missing here.
            if (string.IsNullOrEmpty(rawIndex) || string.IsNullOrEmpty(rawMac) || string.IsNullOrEmpty(rawIP))
            {
                Trace.WriteLine("StaticDHCPTableParser. Failed to parse invalid record, some values in record are null or empty");
                return null;
            }

            int index;
            if (!int.TryParse(rawIndex.Trim(), out index))
            {
                Trace.WriteLine("StaticDHCPTableParser. Failed to parse index in record");
                return null;
            }

            PhysicalAddress macAddress;
            try
            {
                // Colons are rewritten as hyphens and letters uppercased, so "aa:bb:cc:dd:ee:ff"
                // reaches Parse as "AA-BB-CC-DD-EE-FF". A value Parse rejects throws
                // FormatException, and the record is dropped.
                macAddress = PhysicalAddress.Parse(rawMac.Replace(":", "-").ToUpper());
            }
            catch (FormatException)
            {
                Trace.WriteLine("StaticDHCPTableParser. Failed to parse MAC address");
                return null;
            }

            IPAddress iPAddress;
            if (!IPAddress.TryParse(rawIP, out iPAddress))
            {
                Trace.WriteLine("StaticDHCPTableParser. Failed to parse IPAddress address");
                return null;
            }

            var entry = new StaticDHCPEntry { Index = index, MAC = macAddress, IPAddress = iPAddress };

            // An entry rejected by IsValid is dropped without a trace message, unlike the parse
            // failures above.
            return entry.IsValid() ? entry : null;
        }
    }
}
