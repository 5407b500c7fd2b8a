/*
 * Checks how a command made from a factory spec turns values into the line sent over the fake
 * telnet client. Input converters map values before sending, sensitive values are masked only in
 * the log, and the reply is matched and passed through an output converter. BuildFactory sets up
 * one prototype with these converters. Each test asks the factory for a copy, fills it, executes
 * it, and inspects what the fake client sent and logged.
 */
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using IxleLix.Tests.TestDoubles;
using Xunit;

namespace IxleLix.Tests.InfoBase
{
    public class TelnetCommandTests
    {
        /// <summary>
        /// The part after "=&gt;" is a regular expression whose named group STATE receives the
        /// matched reply text. aIsModeConverterPartial decides whether values missing from the
        /// ModeIn table may pass.
        /// </summary>
        private static CommandFactory BuildFactory(bool aIsModeConverterPartial)
        {
            var lFactory = CommandFactoryBuilder.Build(@"SET_MODE set {MODE} {PASSWORD} => state=(?<STATE>\w+)");
            IFirmwareCommand lPrototype = lFactory.Commands["SET_MODE"];
            var lModeConverter = new ValueConverter { Name = "ModeIn", IsPartial = aIsModeConverterPartial };
            lModeConverter.Values.Add("On", "1");
            var lStateConverter = new ValueConverter { Name = "StateOut" };
            lStateConverter.Values.Add("1", "On");
            lPrototype.Variables["MODE"].InputConverter = lModeConverter;
            lPrototype.Variables["STATE"].OutputConverter = lStateConverter;
            lPrototype.Variables["PASSWORD"].HasSensitiveValue = true;
            return lFactory;
        }

        [Fact]
        public void CreatedCommandSendsConvertedValuesMasksSecretsInLogAndReadsReply()
        {
            CommandFactory lFactory = BuildFactory(false);
            var lClient = new FakeTelnetClient { Reply = aLine => "ok\r\nstate=1\r\n" };
            var lCommand = (ITelnetCommand)lFactory.CreateCommand("SET_MODE");
            lCommand.TelnetClient = lClient;
            lCommand["MODE"] = "On";
            lCommand["PASSWORD"] = "secret";

            lCommand.Execute();

            // Traced: "On" goes through ModeIn to "1", so the sent line carries 1. The log holds
            // the same line with the password replaced. The reply "state=1" gives STATE "1", which
            // StateOut turns back into "On".
            Assert.Equal(new[] { "SET_MODE set 1 secret" }, lClient.Sent);
            Assert.Equal(new[] { "SET_MODE set 1 #HIDDEN-VALUE#" }, lClient.Logged);
            Assert.Equal("On", lCommand["STATE"]);
            Assert.Equal("ok\r\nstate=1\r\n", lCommand.Output);
            // The command is a copy: the factory's prototype keeps no values.
            Assert.Null(lFactory.Commands["SET_MODE"]["PASSWORD"]);
        }

        [Theory]
        [InlineData(true, "SET_MODE set Off x")]
        [InlineData(false, null)]
        public void UnlistedValuePassesAPartialConverterAndStopsAFullOne(bool aIsPartial, string aExpectedSent)
        {
            var lClient = new FakeTelnetClient();
            var lCommand = (ITelnetCommand)BuildFactory(aIsPartial).CreateCommand("SET_MODE");
            lCommand.TelnetClient = lClient;
            lCommand["MODE"] = "Off";
            lCommand["PASSWORD"] = "x";

            if (aExpectedSent == null)
            {
                Assert.Throws<DeviceCommandingException>(() => lCommand.Execute());
                Assert.Empty(lClient.Sent);
            }
            else
            {
                lCommand.Execute();
                Assert.Equal(new[] { aExpectedSent }, lClient.Sent);
            }
        }
    }
}
