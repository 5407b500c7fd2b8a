/*
 * Turns device text listing firewall custom services into FirewallCustomService objects, using a
 * regular expression the caller supplies. The constructor compiles the pattern and rejects it
 * unless it defines all five named groups. Parse then runs the pattern over the text and hands
 * each match to ParseFromMatch, which converts the group values and returns null for any record it
 * cannot use. Rejected records are written to Trace and skipped, so the returned list holds only
 * accepted records, in match order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;


namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing
{
    public class FirewallCustomServicesParser
    {
        private const string cEntryEndportGroup = "ENDPORT";
        private const string cEntryIndexGroup = "INDEX";
        private const string cEntryNameGroup = "NAME";
        private const string cEntryStartportGroup = "STARTPORT";
        private const string cEntryTypeGroup = "TYPE";

        private readonly Regex mEntryRegex;

        public FirewallCustomServicesParser(string aRegExPattern)
        {
            // ExplicitCapture keeps unnamed parentheses from capturing, so only named groups carry
            // values. Multiline lets ^ and $ anchor on each line of a multi-line listing.
            var lRegex = new Regex(aRegExPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture);
            AssertRequiredRegexGroupsExist(lRegex);
            mEntryRegex = lRegex;
        }

        /// <summary>
        /// Empty text, or text with no matches, gives an empty list rather than null. A single bad
        /// record never fails the whole call.
        /// </summary>
        public IList<FirewallCustomService> Parse(string aText)
        {
            var lMatches = mEntryRegex.Matches(aText);
            var lResult = new List<FirewallCustomService>();

            foreach (Match lMatch in lMatches)
            {
                var lEntry = ParseFromMatch(lMatch);
                if (lEntry != null)
                {
                    lResult.Add(lEntry);
                }
            }

            return lResult;
        }

        private void AssertRequiredRegexGroupsExist(Regex aRegex)
        {
            string[] requiredGroups = {cEntryIndexGroup, cEntryNameGroup, cEntryTypeGroup, cEntryStartportGroup, cEntryEndportGroup};

            var groups = aRegex.GetGroupNames();
            var nonexistentGroups = requiredGroups;
            // GetGroupNames always includes the implicit group "0". Except uses default string
            // equality, so a pattern naming a group "Index" instead of "INDEX" is rejected here.
            if (groups != null) nonexistentGroups = requiredGroups.Except(groups).ToArray();
            if (nonexistentGroups.Length > 0)
            {
                throw new ArgumentException(string.Format("Required groups for FirewallCustomServicesParser not found: '{0}'", string.Join(",", nonexistentGroups)), "aRegex");
            }
        }

        private FirewallCustomService ParseFromMatch(Match aMatch)
        {
            string rawStartPort = aMatch.Groups[cEntryStartportGroup].Value;
            string rawEndPort = aMatch.Groups[cEntryEndportGroup].Value;
            string rawIndex = aMatch.Groups[cEntryIndexGroup].Value;


            // A group defined in the pattern but not taking part in this match yields an empty
            // Value and lands here. Name and Type are not checked, so they may end up empty.
            if (string.IsNullOrEmpty(rawStartPort) || string.IsNullOrEmpty(rawEndPort) || string.IsNullOrEmpty(rawIndex))
            {
                Trace.WriteLine("FirewallCustomServicesParser. Failed to parse incorrect custom service record");
                return null;
            }

            int startPort;
            if (!int.TryParse(rawStartPort.Trim(), out startPort))
            {
                Trace.WriteLine("FirewallCustomServicesParser. Failed to parse StartPort in custom service record");
                return null;
            }

            int endPort;
            if (!int.TryParse(rawEndPort.Trim(), out endPort))
            {
                Trace.WriteLine("FirewallCustomServicesParser. Failed to parse EndPort in custom service record");
                return null;
            }

            int index;
            if (!int.TryParse(rawIndex.Trim(), out index))
            {
                Trace.WriteLine("FirewallCustomServicesParser. Failed to parse Index in custom service record");
                return null;
            }



            var customService = new FirewallCustomService { Name = aMatch.Groups[cEntryNameGroup].Value.Trim() ?? string.Empty, Type = aMatch.Groups[cEntryTypeGroup].Value.Trim() ?? string.Empty };
            try
            {
                // Start and end are passed as parsed: STARTPORT " 8080 " and ENDPORT "8090" give
                // the range 8080 to 8090. If the range constructor throws ArgumentException, the
                // record is dropped.
                Int32Range portRange = new Int32Range(startPort, endPort);
                customService.Ports = portRange;
            }
            catch (ArgumentException)
            {
                Trace.WriteLine("FirewallCustomServicesParser. Invalid ports range");
                return null;
            }

            customService.Index = index;

            // The final acceptance rule belongs to FirewallCustomService.IsValid, which is checked
            // only after Index and Ports are set.
            if (customService.IsValid())
            {
                return customService;
            }
            else
            {
                Trace.WriteLine("FirewallCustomServicesParser. Failed to parse FirewallCustomService. Parsed, but record is invalid.");
                return null;
            }
        }
    }
}
