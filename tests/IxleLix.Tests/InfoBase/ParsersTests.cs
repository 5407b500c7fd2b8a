/*
 * Tests the router-output parsers. Each one takes a regex with named groups and turns every
 * matching line of text into one record. The test expectations show that lines which do not match,
 * or which hold values the parser rejects, are left out rather than causing an error. Each
 * constructor throws ArgumentException for a regex that lacks the groups the parser needs.
 */
using System;
using System.Linq;
using System.Net;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing;
using Xunit;

namespace IxleLix.Tests.InfoBase
{
    public class ParsersTests
    {
        [Fact]
        public void NatParserReadsRulesAndDropsInvalidOnes()
        {
            // Incoming ports are either the word "default" or a start-finish range. The
            // destination port range is an optional group at the end of the line.
            var lParser = new NATRulesParser(@"^[ ]*(?<INDEX>\d+)[ ]+(?<ACTIVE>\w+)[ ]+(?<NAME>\w+)[ ]+(?<PROTOCOL>\w+)[ ]+" +
                @"((?<INCOMING_PORTS_DEFAULT>default)|(?<INCOMING_PORT_START>\d+)-(?<INCOMING_PORT_FINISH>\d+))[ ]+(?<DESTINATION_IP>[\d.]+)" +
                @"([ ]+(?<DESTINATION_PORT_START>\d+)-(?<DESTINATION_PORT_FINISH>\d+))?");

            // The header line has no leading digits, so the regex never matches it. The test
            // expects row 4 to be dropped. Unlike row 1, which maps 10 ports to 10, row 4's ranges
            // differ in size: 11 incoming ports against 6 destination ports.
            var lRules = lParser.Parse(
                "#  Active Name Proto Ports     Server\r\n" +
                " 1 Yes    Web  TCP   8080-8089 192.168.1.10 80-89\r\n" +
                " 2 No     Ftp  TCP   21-21     192.168.1.11\r\n" +
                " 3 Yes    All  ANY   default   192.168.1.12\r\n" +
                " 4 Yes    Odd  TCP   100-110   192.168.1.13 200-205\r\n");

            // Only rows 1 to 3 remain, in input order.
            Assert.Equal(new[] { 1, 2, 3 }, lRules.Select(aRule => aRule.Index));
            Assert.True(lRules[0].Active);
            Assert.Equal(new Int32Range(8080, 8089), lRules[0].IncomingPorts);
            Assert.Equal(new Int32Range(80, 89), lRules[0].DestinationPorts);
            Assert.Equal(IPAddress.Parse("192.168.1.10"), lRules[0].DestinationIP);
            Assert.False(lRules[1].Active);
            // Row 2 has no destination range, so DestinationPorts is null rather than an empty
            // range.
            Assert.Null(lRules[1].DestinationPorts);
            Assert.True(lRules[2].IncomingPortsDefault);
            // "default" sets IncomingPortsDefault and leaves IncomingPorts null.
            Assert.Null(lRules[2].IncomingPorts);
        }

        [Fact]
        public void FirewallParserReadsRulesAndCustomServices()
        {
            // The destination group is optional: the first rule has one, and the second is
            // expected to give null.
            var lRules = new FirewallRulesParser(@"^(?<INDEX>\d+) (?<NAME>\w+) (?<ACTIVE>\w+) (?<ACTION>\w+) (?<PROTOCOL>\w+)( (?<DESTINATION>\S+))?$")
                .Parse("1 Mail yes block TCP 10.0.0.5\n2 Any no permit ANY\n");
            // Only "Game" is expected back. The "Zero" service with ports 0 to 10 is dropped.
            var lServices = new FirewallCustomServicesParser(@"^(?<INDEX>\d+) (?<NAME>\w+) (?<TYPE>\w+) (?<STARTPORT>\d+) (?<ENDPORT>\d+)$")
                .Parse("1 Game UDP 27000 27015\n2 Zero TCP 0 10\n");

            Assert.Equal(2, lRules.Count);
            Assert.True(lRules[0].Active);
            Assert.Equal("block", lRules[0].Action);
            Assert.Equal("10.0.0.5", lRules[0].Destination);
            Assert.False(lRules[1].Active);
            Assert.Null(lRules[1].Destination);
            var lService = Assert.Single(lServices);
            Assert.Equal("Game", lService.Name);
            Assert.Equal(new Int32Range(27000, 27015), lService.Ports);
        }

        [Fact]
        public void StaticDhcpParserReadsEitherMacNotationAndDropsIndexZero()
        {
            // The MAC group accepts colons or dashes and both cases of hex digit. The index-0 row
            // is expected to be dropped.
            var lEntries = new StaticDHCPTableParser(@"^ (?<INDEX>\d+) (?<MAC>[0-9a-f:-]+) (?<IPADDRESS>[\d.]+)")
                .Parse(" 1 00:1a:2b:3c:4d:5e 192.168.1.20\n 2 00-1A-2B-3C-4D-5F 192.168.1.21\n 0 00-1A-2B-3C-4D-60 192.168.1.23\n");

            // Both notations come back the same way: twelve uppercase hex digits with no
            // separators.
            Assert.Equal(new[] { "001A2B3C4D5E", "001A2B3C4D5F" }, lEntries.Select(aEntry => aEntry.MAC.ToString()));
            Assert.Equal(IPAddress.Parse("192.168.1.21"), lEntries[1].IPAddress);
        }

        [Fact]
        public void ParsersRefuseARegexWithoutTheirRequiredGroups()
        {
            // A regex with only an INDEX group lacks the other groups that each parser needs, so
            // all three constructors throw.
            Assert.Throws<ArgumentException>(() => new NATRulesParser(@"(?<INDEX>\d+)"));
            Assert.Throws<ArgumentException>(() => new FirewallRulesParser(@"(?<INDEX>\d+)"));
            Assert.Throws<ArgumentException>(() => new StaticDHCPTableParser(@"(?<INDEX>\d+)"));
        }
    }
}
