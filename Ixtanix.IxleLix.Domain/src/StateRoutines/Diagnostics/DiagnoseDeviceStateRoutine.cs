/*
 * Runs the device's diagnostic command over the Telnet connection and saves its text output to a
 * file in DiagnosticFilesDirectory. It plugs into AsyncDeviceOperationStateRoutine through two
 * overrides: PrepareProgressItems adds a single progress item, and DoWorkload does the work and
 * completes. Telnet and device-command failures are traced and logged but do not fail the routine.
 */
using System.Diagnostics;
using System.IO;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.StateRoutines;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Diagnostics
{
    public class DiagnoseDeviceStateRoutine : AsyncDeviceOperationStateRoutine
    {
        #region ----- Private Atributes and Properties -----
            /// <summary>
            /// Fixed name, so a repeated run into the same directory overwrites the earlier output.
            /// </summary>
            private const string cDeviceDiagnosticFileName = "DeviceDiagnosticCommandsResult.txt";

            private string _DiagnosticFilesDirectory;
            public string DiagnosticFilesDirectory
            {
                get { return _DiagnosticFilesDirectory; }
                set { _DiagnosticFilesDirectory = value; }
            }
        #endregion // ----- Private Atributes and Properties -----

        #region ----- Protected Methodes -----

            /// <summary>
            /// Keeps the item in the ProgressItem property, because DoWorkload later marks that
            /// same item Succeeded.
            /// </summary>
            protected override void PrepareProgressItems()
            {
                // setup progress data
                ProgressItem = new ProgressItem()
                {
                    Id = System.Guid.NewGuid(),
                    Status = ProgressItemStatusEnum.Executing,
                    Text = Localizable.UIProgressDiagDeviceDiagnosticsItemText
                };

                if ( Progress != null )
                {
                    Progress.ProgressItems.Add( ProgressItem );
                }
            }
        #endregion // ----- Protected Methods -----

        #region --- Protected Methodes ---

            protected override void DoWorkload()
            {
                // Result starts as Failed, so an exception not caught below, such as an I/O error
                // while writing, leaves it Failed and skips NotifyCompleted.
                Result = StateRoutineCommonResultEnum.Failed.ToString();
                try
                {
                    var diagnoseDeviceCommand = (TelnetCommand)CommandFactory.CreateCommand( "DIAGNOSTIC_INFO" );
                    diagnoseDeviceCommand.TelnetClient = TelnetClient;
                    diagnoseDeviceCommand.Execute();
                    string diagnoseCommandOutput = diagnoseDeviceCommand.Output;

                    string diagnosticFilePath = System.IO.Path.Combine( DiagnosticFilesDirectory, cDeviceDiagnosticFileName );
                    // The file is opened only after Execute returns, so when one of the caught
                    // exceptions occurs no file is written. FileMode.Create replaces an existing
                    // file.
                    using (FileStream fs = new FileStream( diagnosticFilePath, FileMode.Create ))
                    {
                        using (StreamWriter sw = new StreamWriter( fs ))
                        {
                            sw.Write( diagnoseCommandOutput );
                            sw.Flush();
                        }
                    }
                }
                catch (TelnetLineCommandTimeOutException ex)
                {
                    Trace.WriteLine( ex.Message );
                    ExceptionHandlingPolicy.LogException( ex );
                }
                catch (TelnetClientException ex)
                {
                    Trace.WriteLine( ex.Message );
                    ExceptionHandlingPolicy.LogException( ex );
                }
                catch (DeviceCommandingException ex)
                {
                    Trace.WriteLine( ex.Message );
                    ExceptionHandlingPolicy.LogException( ex );
                }

                // Reached after success and after any of the three caught exceptions alike, so in
                // both cases the item ends Succeeded and the result is Successful.
                ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                Result = StateRoutineCommonResultEnum.Successful.ToString();
                NotifyCompleted();
            }
        #endregion // --- Protected Methodes ---
    }
}
