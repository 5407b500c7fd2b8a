/*
 * Turns text that lists NAT rules into NATRule objects, using a regular expression the caller
 * supplies with named groups. The constructor compiles the pattern and requires only four group
 * names: INDEX, INCOMING_PORT_START, INCOMING_PORT_FINISH and DESTINATION_IP. NAME, PROTOCOL,
 * ACTIVE, the destination-port groups and INCOMING_PORTS_DEFAULT may be left out, and then read as
 * empty or unmatched. Parse sends each match through ParseFromMatch. A rule is kept only with a
 * parseable index and IP address, plus either an incoming-ports-default marker or a valid numeric
 * incoming range. Rejected records are written to Trace and left out of the list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing
{
    public class NATRulesParser
    {
        /// <summary>
        /// Indicates for rule, that the rule is active.
        /// </summary>
        private string _ruleActiveTrueString;

        /// <summary>
        /// Indicates for rule, that the rule range value used default.
        /// </summary>
        private string _rulePortsDefaultString;

        /// <summary>
        /// Regular expression for parsing rule entries.
        /// </summary>
        private readonly Regex _entryRegex;

        /// <summary>
        /// Default value indicating that a rule is active
        /// </summary>
        private const string DEFAULT_RULE_ACTIVE_TRUE_STRING = "YES";

        /// <summary>
        /// Indicates for rule, that the rule range value used default.
        /// </summary>
        private const string DEFAULT_RULE_PORTS_DEFAULT_TRUE_STRING = "default";

        private const string ENTRY_ACTIVE_GROUP = "ACTIVE";
        private const string ENTRY_DESTINATION_IP_GROUP = "DESTINATION_IP";
        private const string ENTRY_DESTINATION_PORT_FINISH_GROUP = "DESTINATION_PORT_FINISH";
        private const string ENTRY_DESTINATION_PORT_START_GROUP = "DESTINATION_PORT_START";
        private const string ENTRY_INCOMING_PORTS_DEFAULT_GROUP = "INCOMING_PORTS_DEFAULT";
        private const string ENTRY_INCOMING_PORT_FINISH_GROUP = "INCOMING_PORT_FINISH";
        private const string ENTRY_INCOMING_PORT_START_GROUP = "INCOMING_PORT_START";
        private const string ENTRY_INDEX_GROUP = "INDEX";
        private const string ENTRY_NAME_GROUP = "NAME";
        private const string ENTRY_PROTOCOL_GROUP = "PROTOCOL";

        /// <summary>
        /// A null pattern makes the Regex constructor throw ArgumentNullException. A pattern
        /// missing required groups makes AssertRequiredRegexGroupsExist throw ArgumentException, so
        /// no parser is created either way.
        /// </summary>
        public NATRulesParser(string regExPattern)
        {
            var lRegex =
                new Regex(regExPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture);

            AssertRequiredRegexGroupsExist(lRegex);

            _entryRegex = lRegex;

            // Compared ignoring case, so "yes" also counts as active with this default.
            RuleActiveTrueString = DEFAULT_RULE_ACTIVE_TRUE_STRING;
            RulePortsDefaultString = DEFAULT_RULE_PORTS_DEFAULT_TRUE_STRING;
        }

        /// <summary>
        /// Indicates for rule, that the rule is active.
        /// </summary>
        public string RuleActiveTrueString
        {
            get { return _ruleActiveTrueString; }
            set { _ruleActiveTrueString = value; }
        }

        /// <summary>
        /// Indicates for rule, that the rule range value used default.
        /// </summary>
        public string RulePortsDefaultString
        {
            get { return _rulePortsDefaultString; }
            set { _rulePortsDefaultString = value; }
        }

        public IList<NATRule> Parse(string text)
        {
            var lMatches = _entryRegex.Matches(text);
            var lRules = new List<NATRule>();

            foreach (Match lMatch in lMatches)
            {
                var lRule = ParseFromMatch(lMatch);
                if (lRule != null)
                {
                    lRules.Add(lRule);
                }
            }

            return lRules;
        }

        private void AssertRequiredRegexGroupsExist(Regex regex)
        {
            // Any other group name used in ParseFromMatch may be absent from the pattern. Looking
            // it up then gives a group with Success false and an empty Value.
            var lRequiredGroups = new[]
                                  {
                                      ENTRY_INDEX_GROUP
                                      , ENTRY_INCOMING_PORT_START_GROUP, ENTRY_INCOMING_PORT_FINISH_GROUP
                                      , ENTRY_DESTINATION_IP_GROUP
                                  };

            var lExistedGroups = regex.GetGroupNames();

            var lWantedGroups = lRequiredGroups;
            if (lExistedGroups != null)
                lWantedGroups = lRequiredGroups.Except(lExistedGroups).ToArray();

            if ((lWantedGroups.Length > 0))
            {
                throw new ArgumentException(
                                            string.Format("Required groups for NATRulesParser not found: '{0}'",
                                                          string.Join(",", lWantedGroups)), "regex");
            }
        }

        private NATRule ParseFromMatch(Match match)
        {
            Debug.Assert((match != null) && (match.Success));

            // Trimming comes before the empty check, so an index made only of whitespace is
            // rejected here.
            var indexString = match.Groups[ENTRY_INDEX_GROUP].Value.Trim();
            if (string.IsNullOrEmpty(indexString))
            {
                Trace.WriteLine("NATRulesParser. Failed to parse incorrect record");
                return null;
            }

            int ruleIndex;
            // A value such as "7" parses, while "7b" or a number beyond the int range drops the
            // record.
            if (!int.TryParse(indexString, out ruleIndex))
            {
                Trace.WriteLine("NATRulesParser. Failed to parse index in record");
                return null;
            }

            var destinationIp = match.Groups[ENTRY_DESTINATION_IP_GROUP].Value.Trim();
            IPAddress ruleDestinationIp;
            if (!IPAddress.TryParse(destinationIp, out ruleDestinationIp))
            {
                Trace.WriteLine("NATRulesParser. Failed to parse DestinationIP in record");
                return null;
            }

            var ruleActive = match.Groups[ENTRY_ACTIVE_GROUP].Value.Trim() ?? string.Empty;
            // Active is true only when the trimmed ACTIVE text equals RuleActiveTrueString
            // ignoring case. A missing group gives "" and so false.
            var activeBool = string.Compare(ruleActive, RuleActiveTrueString, StringComparison.OrdinalIgnoreCase) == 0;

            var rule = new NATRule
                {
                    Index = ruleIndex,
                    Active = activeBool,
                    Name = match.Groups[ENTRY_NAME_GROUP].Value.Trim() ?? string.Empty,
                    Protocol = match.Groups[ENTRY_PROTOCOL_GROUP].Value.Trim() ?? string.Empty,
                    DestinationIP = ruleDestinationIp
                };

            // When the default-ports group matched, none of the numeric port groups are read, so
            // IncomingPorts and DestinationPorts are left unset on this path.
            if (match.Groups[ENTRY_INCOMING_PORTS_DEFAULT_GROUP].Success)
            {
                // The text is compared with the constant "default", ignoring case. "Default" gives
                // true, and any other matched text gives false.
                if (string.Compare(match.Groups[ENTRY_INCOMING_PORTS_DEFAULT_GROUP].Value.Trim(),
                                   DEFAULT_RULE_PORTS_DEFAULT_TRUE_STRING, ignoreCase: true) == 0)
                {
                    rule.IncomingPortsDefault = true;
                }
                else
                {
                    rule.IncomingPortsDefault = false;
                }
            }
            else
            {
                int incomingStart;
                var incomingPortsStart = match.Groups[ENTRY_INCOMING_PORT_START_GROUP].Value.Trim();
                // Both ends must be present and numeric, for example "8080" and "8090". If either
                // is missing the record is dropped, not left with a partial range.
                if (string.IsNullOrEmpty(incomingPortsStart)
                    || (!int.TryParse(incomingPortsStart, out incomingStart)))
                {
                    Trace.WriteLine("NATRulesParser. Failed to parse IncomingPorts in record");
                    return null;
                }

                int incomingFinish;
                var incomingPortsFinish = match.Groups[ENTRY_INCOMING_PORT_FINISH_GROUP].Value.Trim();
                if (string.IsNullOrEmpty(incomingPortsFinish)
                    || (!int.TryParse(incomingPortsFinish, out incomingFinish)))
                {
                    Trace.WriteLine("NATRulesParser. Failed to parse IncomingPorts in record");
                    return null;
                }

                try
                {
                    // Any ArgumentException from Int32Range, such as for ends it rejects, is
                    // turned into a dropped record instead of leaving the parser.
                    rule.IncomingPorts = new Int32Range(incomingStart, incomingFinish);
                }
                catch (ArgumentException)
                {
                    Trace.WriteLine("NATRulesParser. Failed to parse : Incorrect IncomingPorts range");
                    return null;
                }

                // Destination ports are read only when both the start and the finish group
                // matched. If either is missing, DestinationPorts stays unset and the rule still
                // passes.
                if (null != match.Groups[ENTRY_DESTINATION_PORT_START_GROUP]
                    && null != match.Groups[ENTRY_DESTINATION_PORT_FINISH_GROUP]
                    && match.Groups[ENTRY_DESTINATION_PORT_START_GROUP].Success
                    && match.Groups[ENTRY_DESTINATION_PORT_FINISH_GROUP].Success)
                {
                    int destinationStart;

                    //optional if missing - is to all Incoming PORTIndex
                    var destinationPortsStart = match.Groups[ENTRY_DESTINATION_PORT_START_GROUP].Value.Trim();
                    if (string.IsNullOrEmpty(destinationPortsStart)
                        || (!int.TryParse(destinationPortsStart, out destinationStart)))
                    {
                        Trace.WriteLine("NATRulesParser. Failed to parse DestinationPorts in record");
                        return null;
                    }

                    int destinationFinish;
                    var destinationPortsFinish = match.Groups[ENTRY_DESTINATION_PORT_FINISH_GROUP].Value.Trim();
                    if (string.IsNullOrEmpty(destinationPortsFinish)
                        || (!int.TryParse(destinationPortsFinish, out destinationFinish)))
                    {
                        Trace.WriteLine("NATRulesParser. Failed to parse DestinationPorts in record");
                        return null;
                    }

                    try
                    {
                        var ruleDestinationPorts = new Int32Range(destinationStart, destinationFinish);
                        // && binds tighter than ||, so DestinationPorts is cleared in three cases:
                        // the range is 0-0, its start equals the incoming start, or its finish
                        // equals the incoming finish. With incoming 8080-8090, destination
                        // 8080-8100 is cleared, while 80-90 is stored. IncomingPorts was assigned
                        // just above, so Value has a value here.
                        if (ruleDestinationPorts.Start == 0
                            && ruleDestinationPorts.Finish == 0
                            || rule.IncomingPorts.Value.Start == ruleDestinationPorts.Start
                            || rule.IncomingPorts.Value.Finish == ruleDestinationPorts.Finish)
                            rule.DestinationPorts = null;
                        else
                        {
                            rule.DestinationPorts = ruleDestinationPorts;
                        }
                    }
                    catch (ArgumentException)
                    {
                        Trace.WriteLine("NATRulesParser. Failed to parse : Incorrect DestinationPorts range");
                        return null;
                    }
                }
            }

            // NATRule decides validity itself. A rule that fails the check is traced and returned
            // as null, so Parse leaves it out.
            if (rule.IsValid())
            {
                return rule;
            }

            Trace.WriteLine("NATRulesParser. Failed to parse entry. Parsed, but record is invalid.");
            return null;
        }
    }
}
