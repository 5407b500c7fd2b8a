/*
 * Fetches the file named rom-0 from the device over FTP into the diagnostics folder. It reports
 * Successful or Failed through NotifyCompleted. IPAddress, Login, Password and
 * DiagnosticFilesDirectory must be set before BeginExecution. A progress item shows the step when
 * Progress is set.
 */
using System;
using System.IO;
using System.Net;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Diagnostics
{
    /// <summary>
    /// Downloads the device's ROM file over FTP into DiagnosticFilesDirectory, the folder made by
    /// PrepareDiagnoseFilesDirectory.
    /// </summary>
    [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
    public class DiagnoseDownloadDeviceRomFilesStateRoutine : StateRoutineBase
    {
        private const string cRomFileName = "rom-0";

        public string DiagnosticFilesDirectory { get; set; }

        public IPAddress IPAddress { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public override void BeginExecution()
        {
            ExecuteWithExceptionNotification(DownloadRomFiles);
        }

        private void DownloadRomFiles()
        {
            ProgressItem lProgressItem = new ProgressItem
            {
                Id = Guid.NewGuid(),
                Status = ProgressItemStatusEnum.Executing,
                Text = Localizable.UIProgressDiagDeviceDownloadingDeviceConfigurationItemText
            };
            // Progress is optional. The item is still updated locally even when it was never added
            // to a list.
            if (Progress != null)
            {
                Progress.ProgressItems.Add(lProgressItem);
            }

            // The credentials travel in the URI, and port 21 is fixed. A null IPAddress throws
            // here, before any connection is attempted.
            var lUriBuilder = new UriBuilder("ftp", IPAddress.ToString(), 21) { UserName = Login, Password = Password };
            DeviceFtpClient lFtpClient = new DeviceFtpClient(lUriBuilder.Uri);
            try
            {
                lFtpClient.Connect();
                // The remote name and the local name are both rom-0, so an earlier copy in the
                // folder is overwritten or clashes depending on the client.
                lFtpClient.DownloadFile(cRomFileName, Path.Combine(DiagnosticFilesDirectory, cRomFileName));
            }
            catch (DeviceFtpClientException exception)
            {
                // The diagnostics package is still made without the ROM file.
                ExceptionHandlingPolicy.LogException(exception);
                // Only DeviceFtpClientException is handled. Any other exception passes through the
                // finally block to the caller.
                lProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
                NotifyCompleted(StateRoutineCommonResultEnum.Failed);
                return;
            }
            finally
            {
                // The finally block runs on the failure return too, so the client is always
                // disconnected and disposed. Disconnect must come before Dispose.
                lFtpClient.Disconnect();
                lFtpClient.Dispose();
            }

            // This point is reached only when both the connect and the download succeeded.
            lProgressItem.Status = ProgressItemStatusEnum.Succeeded;
            NotifyCompleted(StateRoutineCommonResultEnum.Successful);
        }
    }
}
