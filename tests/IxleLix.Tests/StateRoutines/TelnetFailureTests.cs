/*
 * Checks that four telnet-driven state routines each end with a single error result when the
 * router connection fails. A FakeTelnetClient whose Connect throws a TelnetClientException with
 * NO_CONNECTION stands in for the router. CommandFactoryBuilder supplies two commands, and
 * RoutineRunner.Run executes the routine and returns the results it collected.
 */
using IxleLix.Tests.TestDoubles;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.StateRoutines;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan;
using Ixtanix.IxleLix.Domain.StateRoutines.Homeplug;
using Ixtanix.IxleLix.Domain.Telnet;
using Xunit;

namespace IxleLix.Tests.StateRoutines
{
    public class TelnetFailureTests
    {
        /// <summary>
        /// When the router cannot be reached, each routine reports its own error result, and only
        /// once: the workflow takes the first response and a second one fails.
        /// </summary>
        [Theory]
        [InlineData("ExecuteTelnetCommands", "ErrTelnetConnectionLost")]
        [InlineData("GetHomePlugBaseParameters", "ErrDeviceConnectionLost")]
        [InlineData("GetGatewayIp", "TelnetClientError")]
        [InlineData("CheckInternetConnectionTroughEthernetWan", "TelnetClientError")]
        public void UnreachableRouterEndsInOneErrorResult(string aRoutine, string aExpectedResult)
        {
            // Connect throws this same exception on every call, so no line is ever recorded in
            // Sent.
            var lRouter = new FakeTelnetClient { ConnectError = new TelnetClientException("No route", TelnetClientResult.NO_CONNECTION) };
            // Neither spec has a " => " part, so each command is one telnet line equal to its name
            // and carries no variables.
            var lFactory = CommandFactoryBuilder.Build("GET_HOMEPLUG_ON_STATUS", "GET_HOMEPLUG_NMK");
            DeviceOperationStateRoutine lRoutine;
            switch (aRoutine)
            {
                // This routine is given an empty command array.
                case "ExecuteTelnetCommands": lRoutine = new ExecuteTelnetCommandsStateRoutine { TelnetCommandsToExecute = new ITelnetCommand[0] }; break;
                case "GetHomePlugBaseParameters": lRoutine = new GetHomePlugBaseParametersStateRoutine(); break;
                case "GetGatewayIp": lRoutine = new GetGatewayIpStateRoutine(); break;
                // The default arm covers CheckInternetConnectionTroughEthernetWan, the only
                // InlineData name not matched above.
                default: lRoutine = new CheckInternetConnectionTroughEthernetWanStateRoutine(); break;
            }
            lRoutine.TelnetClient = lRouter;
            lRoutine.CommandFactory = lFactory;

            // The expected array holds exactly one element, so either no result or a second result
            // fails the assertion.
            Assert.Equal(new[] { aExpectedResult }, RoutineRunner.Run(lRoutine, 300));
        }
    }
}
