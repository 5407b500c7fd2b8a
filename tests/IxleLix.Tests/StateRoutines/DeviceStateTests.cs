/*
 * Drives single state routines against a scripted router double and checks the command lines they
 * send and the values or result strings they report. Each test builds a command factory from text
 * templates. Braces mark values filled in from routine properties, and text after => is a regular
 * expression whose named groups become read values. Replies are scripted per command line through
 * the double's Reply function, and results come back through RoutineRunner, except in the last
 * test, which probes a real loopback listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using IxleLix.Tests.TestDoubles;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan;
using Ixtanix.IxleLix.Domain.StateRoutines.Homeplug;
using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL;
using Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
using Xunit;

namespace IxleLix.Tests.StateRoutines
{
    /// <summary>
    /// Routines that read the router's state or write single settings, against the router double.
    /// </summary>
    public class DeviceStateTests
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so every test starts with an empty Sent list
        /// and no scripted error.
        /// </summary>
        private readonly FakeTelnetClient mRouter = new FakeTelnetClient();

        [Fact]
        public void HomePlugWriteThenRead()
        {
            var lFactory = CommandFactoryBuilder.Build("SET_HOMEPLUG_ON_STATUS {STATUS_ON}", "SET_HOMEPLUG_NMK {NMK}",
                "GET_HOMEPLUG_ON_STATUS => on=(?<STATUS_ON>\\w+)", "GET_HOMEPLUG_NMK => nmk=(?<NMK>\\w+)");

            Assert.Equal("Successful", RoutineRunner.Result(new SetHomePlugBaseParametersStateRoutine
                { HomePlugIsTurnedOn = true, HomePlugNMK = "Key1", TelnetClient = mRouter, CommandFactory = lFactory }));
            // The true flag is sent as TRUE, and the on-status command goes out before the key.
            Assert.Equal(new[] { "SET_HOMEPLUG_ON_STATUS TRUE", "SET_HOMEPLUG_NMK Key1" }, mRouter.Sent);

            // Replies depend on the command line, so each named group is matched against its own
            // command's output.
            mRouter.Reply = aLine => aLine == "GET_HOMEPLUG_ON_STATUS" ? "on=True" : "nmk=Key1";
            var lRead = new GetHomePlugBaseParametersStateRoutine { TelnetClient = mRouter, CommandFactory = lFactory };
            Assert.Equal("Successful", RoutineRunner.Result(lRead));
            Assert.True(lRead.OutHomePlugIsTurnedOn);
            Assert.Equal("Key1", lRead.OutHomePlugNMK);
        }

        [Fact]
        public void WiFiHotSpotReadThenConfigure()
        {
            var lFactory = CommandFactoryBuilder.Build(
                "GetWiFiHotSpotConfiguration => (?<IsActive>\\w+) (?<IsAuthenticationRequired>\\w+) (?<HotSpotMode>\\w+) (?<HotSpotName>\\w+) (?<Channel>\\d+) (?<PresharedKey>\\w+)",
                "ConfigureWpa2PskHotSpotMode {HotSpotName} {Channel} {AccessKey}");
            lFactory.Constants["GetWiFiHotSpotConfigurationStrategy"] = "wlan";
            // Every command gets the same six-token reply, mapped in order onto the named groups
            // of the read template.
            mRouter.Reply = aLine => "True True wpa2psk Home 11 Secret123";
            var lConfiguration = new WiFiHotSpotConfiguration(new FakeDevicePart());

            Assert.Equal("Success", RoutineRunner.Result(new GetWiFiHotSpotConfigurationStateRoutine
                { WiFiHotSpotConfiguration = lConfiguration, TelnetClient = mRouter, CommandFactory = lFactory }));
            // The lower-case token wpa2psk has to map onto the Wpa2Psk enum value.
            Assert.Equal(HotSpotMode.Wpa2Psk, lConfiguration.HotSpotMode);

            lConfiguration.Channel = 3;
            Assert.Equal("Success", RoutineRunner.Result(new ConfigureWiFiHotSpotStateRoutine
                { WiFiHotSpotConfiguration = lConfiguration, TelnetClient = mRouter, CommandFactory = lFactory }));
            // Index 1 because the same double also logged the read command at index 0; name and
            // key come from the earlier read and only the channel reflects the change.
            Assert.Equal("ConfigureWpa2PskHotSpotMode Home 3 Secret123", mRouter.Sent[1]);
        }

        [Theory]
        [InlineData("line=DOWN", "AdslDown")]
        [InlineData("line=UP", "AdslNotDown")]
        public void AdslLineStatus(string aReply, string aExpectedResult)
        {
            // The reply ignores the command line, so the captured LINE_STATUS alone decides
            // between the two results.
            mRouter.Reply = aLine => aReply;

            Assert.Equal(aExpectedResult, RoutineRunner.Result(new GetADSLLineStatusStateRoutine
                { TelnetClient = mRouter, CommandFactory = CommandFactoryBuilder.Build("GET_ADSL_LINE_STATUS => line=(?<LINE_STATUS>\\w+)") }));
        }

        /// <summary>
        /// Runs through the routine's own retries, three waits of 20 s, before the connection counts as lost.
        /// </summary>
        [Fact]
        public void AdslLineStatusCanBeCheckedAgainAfterTheConnectionIsLost()
        {
            mRouter.ConnectError = new TelnetClientException("No route", TelnetClientResult.NO_CONNECTION);
            var lRoutine = new GetADSLLineStatusStateRoutine
                { TelnetClient = mRouter, CommandFactory = CommandFactoryBuilder.Build("GET_ADSL_LINE_STATUS => line=(?<LINE_STATUS>\\w+)") };
            // The 90 s timeout leaves room for the full retry cycle, and exactly one completion
            // must arrive.
            Assert.Equal(new[] { "ErrTelnetConnectionLost" }, RoutineRunner.Run(lRoutine, 0, 90000));

            // Reuses the same routine instance, showing that a lost connection does not leave it
            // unable to run again.
            mRouter.ConnectError = null;
            mRouter.Reply = aLine => "line=UP";
            Assert.Equal("AdslNotDown", RoutineRunner.Result(lRoutine));
        }

        [Fact]
        public void GatewayIpIsStoredBeforeCompletionIsAnnounced()
        {
            mRouter.Reply = aLine => "gw=192.168.0.1";
            var lConfiguration = new EthernetWanConfiguration(new FakeDevicePart());
            var lRoutine = new GetGatewayIpStateRoutine
                { EthernetWanConfiguration = lConfiguration, TelnetClient = mRouter, CommandFactory = CommandFactoryBuilder.Build("GetGatewayIp => gw=(?<GatewayIp>[\\d.]+)") };
            string lGatewayIpOnCompletion = null;
            // Reads the configuration inside the completion handler, so the check fails if the
            // gateway IP is stored only after the event fires.
            lRoutine.ExecutionCompleted += (aSender, aArgs) => lGatewayIpOnCompletion = lConfiguration.GatewayIp;

            Assert.Equal("Success", RoutineRunner.Result(lRoutine));
            Assert.Equal("192.168.0.1", lGatewayIpOnCompletion);
        }

        [Fact]
        public void BestWiFiChannelLooksPastTheBusyOnes()
        {
            var lFactory = CommandFactoryBuilder.Build("ScanWiFiChannels");
            // The scan output is parsed with this constant pattern rather than with a =>
            // expression on the command template.
            lFactory.Constants["ScanWiFiChannelsOutputRegexPattern"] = "ch(?<Channel>\\d+) (?<Signal>\\d+)";
            mRouter.Reply = aLine => "ch1 90\nch6 90";
            var lPart = new FakeDevicePart();
            lPart.Parameters["SupportsWlanScan"] = "1";
            var lConfiguration = new WiFiHotSpotConfiguration(lPart);

            Assert.Equal("Success", RoutineRunner.Result(new GetBestWiFiChannelStateRoutine
                { WiFiHotSpotConfiguration = lConfiguration, TelnetClient = mRouter, CommandFactory = lFactory }));

            // With channels 1 and 6 both reported at signal 90, the routine recommends 10, not
            // either scanned channel.
            Assert.Equal(10, lConfiguration.RecommendedChannel);
        }

        [Fact]
        public void DeviceAvailabilityIsCheckedOnTheGivenPort()
        {
            // Port 0 lets the operating system pick a free port, read back from LocalEndpoint
            // below.
            var lDevice = new TcpListener(IPAddress.Loopback, 0);
            lDevice.Start();
            try
            {
                Assert.True(NetworkUtils.CheckConnectionSync(TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(1), IPAddress.Loopback,
                    ((IPEndPoint)lDevice.LocalEndpoint).Port));
            }
            finally
            {
                lDevice.Stop();
            }
        }
    }
}
