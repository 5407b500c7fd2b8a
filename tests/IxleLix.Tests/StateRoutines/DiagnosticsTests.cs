/*
 * Runs the step that prepares a temporary diagnostics folder, then the device diagnosis. It checks
 * that the router's reply to DIAGNOSTIC_INFO is written to DeviceDiagnosticCommandsResult.txt in
 * that folder. The finally block deletes the folder even when an assert fails.
 */
using System.IO;
using IxleLix.Tests.TestDoubles;
using Ixtanix.IxleLix.Domain.StateRoutines.Diagnostics;
using Xunit;

namespace IxleLix.Tests.StateRoutines
{
    public class DiagnosticsTests
    {
        [Fact]
        public void DeviceDiagnosticsLandInAFreshFolder()
        {
            var lPrepare = new PrepareDiagnoseFilesDirectory();
            Assert.Equal("Successful", RoutineRunner.Result(lPrepare));
            string lFolder = lPrepare.OutDiagnosticFilesTemporaryDirectory;
            try
            {
                // Every line sent gets the same reply, which is the exact text expected in the
                // file.
                var lRouter = new FakeTelnetClient { Reply = aLine => "uptime 5 days" };
                Assert.Equal("Successful", RoutineRunner.Result(new DiagnoseDeviceStateRoutine
                    { DiagnosticFilesDirectory = lFolder, TelnetClient = lRouter, CommandFactory = CommandFactoryBuilder.Build("DIAGNOSTIC_INFO") }));

                Assert.Equal("uptime 5 days", File.ReadAllText(Path.Combine(lFolder, "DeviceDiagnosticCommandsResult.txt")));
            }
            finally
            {
                Directory.Delete(lFolder, true);
            }
        }
    }
}
