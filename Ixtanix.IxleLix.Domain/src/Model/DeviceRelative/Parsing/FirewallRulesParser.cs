/*
 * Turns text that lists firewall rules into FirewallRule objects, using a regular expression the
 * caller supplies with named groups. The constructor compiles the pattern and throws
 * ArgumentException if any of the six required group names is not declared, then sets the active
 * marker to "yes". Parse runs the expression over the whole text and hands each match to
 * ParseFromMatch, which returns null for a record it cannot use. Those records are traced and
 * dropped, so the result may hold fewer rules than there were matches, or none.
 * RuleActiveTrueString can be changed after construction and is read again for every match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing
{
    public class FirewallRulesParser
    {
        /// <summary>
        /// Indicates for rule, that the rule is active.
        /// </summary>
        private string mRuleActiveTrueString;

        /// <summary>
        /// Regular expression for parsing rule entries.
        /// </summary>
        private readonly Regex mEntryRegex;

        /// <summary>
        /// Default value indicating that a rule is active
        /// </summary>
        private const string cDefaultRuleActiveTrueString = "yes";

        private const string cEntryActionGroup = "ACTION";
        private const string cEntryActiveGroup = "ACTIVE";
        private const string cEntryDestinationGroup = "DESTINATION";
        private const string cEntryIndexGroup = "INDEX";
        private const string cEntryNameGroup = "NAME";
        private const string cEntryProtocolGroup = "PROTOCOL";

        public FirewallRulesParser(string aRegExPattern)
        {
            Debug.Assert(!string.IsNullOrEmpty(aRegExPattern));

            // ExplicitCapture makes only named groups capture, so plain parentheses in the pattern
            // add no groups. IgnoreCase affects matching only, not the group names.
            var lRegex =
                new Regex(aRegExPattern,
                    RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture);

            // The check runs before the field is set, so a pattern missing groups throws and no
            // parser is created.
            AssertRequiredRegexGroupsExist(lRegex);

            mEntryRegex = lRegex;

            // Compared ignoring case, so the default "yes" also accepts "YES" or "Yes".
            RuleActiveTrueString = cDefaultRuleActiveTrueString;
        }

        /// <summary>
        /// Indicates for rule, that the rule is active.
        /// </summary>
        public string RuleActiveTrueString
        {
            get { return mRuleActiveTrueString; }
            set { mRuleActiveTrueString = value; }
        }

        public IList<FirewallRule> Parse(string aText)
        {
            Debug.Assert(!string.IsNullOrEmpty(aText));

            var lMatches = mEntryRegex.Matches(aText);
            var lRules = new List<FirewallRule>();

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

        private void AssertRequiredRegexGroupsExist(Regex aRegex)
        {
            // The pattern must declare all six names. DESTINATION may still fail to match in a
            // given record, because that case is handled when the match is read.
            var lRequiredGroups = new[]
                                  {
                                      cEntryIndexGroup, cEntryNameGroup, cEntryActiveGroup, cEntryActionGroup,
                                      cEntryProtocolGroup, cEntryDestinationGroup
                                  };

            var lExistedGroups = aRegex.GetGroupNames();

            var lWantedGroups = lRequiredGroups;
            if (lExistedGroups != null)
                lWantedGroups = lRequiredGroups.Except(lExistedGroups).ToArray();

            if ((lWantedGroups.Length > 0))
            {
                // The message lists the missing names joined by commas, for example
                // "PROTOCOL,DESTINATION".
                throw new ArgumentException(
                                            string.Format("Required groups for FirewallRulesParser not found: '{0}'",
                                                          string.Join(",", lWantedGroups)), "aRegex");
            }
        }

        private FirewallRule ParseFromMatch(Match aMatch)
        {
            Debug.Assert((aMatch != null) && (aMatch.Success));

            // A group that did not take part in the match has an empty Value, so this also catches
            // a record with no index.
            var lIndexString = aMatch.Groups[cEntryIndexGroup].Value;
            if (string.IsNullOrEmpty(lIndexString))
            {
                Trace.WriteLine("FirewallRulesParser. Failed to parse incorrect record");
                return null;
            }

            int lRuleIndex;
            // The index is trimmed before parsing, so " 12 " gives 12, while "12a" or a number
            // beyond the int range drops the record.
            if (!int.TryParse(lIndexString.Trim(), out lRuleIndex))
            {
                Trace.WriteLine("FirewallRulesParser. Failed to parse index in record");
                return null;
            }

            var lRuleActive = aMatch.Groups[cEntryActiveGroup].Value.Trim() ?? string.Empty;
            // Active is true only when the trimmed ACTIVE text equals RuleActiveTrueString
            // ignoring case. With the default, "Yes" gives true, and a missing group gives "" and
            // so false.
            var lActiveBool = string.Compare(lRuleActive, RuleActiveTrueString, StringComparison.OrdinalIgnoreCase) == 0;

            var lItem = new FirewallRule()
                        {
                            Index = lRuleIndex,
                            Name = aMatch.Groups[cEntryNameGroup].Value.Trim() ?? string.Empty,
                            Action = aMatch.Groups[cEntryActionGroup].Value.Trim() ?? string.Empty,
                            Protocol = aMatch.Groups[cEntryProtocolGroup].Value.Trim() ?? string.Empty,
                            Active = lActiveBool
                        };

            // Success tells an absent group from one that matched empty text. An absent group
            // leaves Destination null, and an empty match stores "".
            if (aMatch.Groups[cEntryDestinationGroup].Success) //Group for destination could be skipped.       
            {
                lItem.Destination = aMatch.Groups[cEntryDestinationGroup].Value.Trim() ?? string.Empty;
            }
            else
            {
                lItem.Destination = null;
            }

            // FirewallRule decides validity itself. A rule that fails the check is traced and
            // returned as null, so Parse drops it.
            if (lItem.IsValid())
            {
                return lItem;
            }

            Trace.WriteLine("FirewallRulesParser. Failed to parse entry. Parsed, but record is invalid.");
            return null;
        }
    }
}
