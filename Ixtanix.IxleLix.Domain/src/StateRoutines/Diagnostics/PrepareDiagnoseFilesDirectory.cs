/*
 * Creates a fresh, uniquely named temporary directory for a diagnostics run and exposes its path
 * through OutDiagnosticFilesTemporaryDirectory, which is set before NotifyCompleted. When
 * completion goes through StateRoutineService.SendResponse, the path comes back in the response
 * only if the caller named this property among the start parameters, since exactly those names are
 * read back.
 */
using System.IO;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.StateRoutines;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Diagnostics
{
    public class PrepareDiagnoseFilesDirectory : StateRoutineBase
    {
        #region --- public constants and static methodes ---
         #region --- results ---
            /// <summary>
            /// Result strings for this routine; only Successful is assigned in this class.
            /// </summary>
            public static class RoutineResult
            {
                public static readonly string Failed = "Failed";
                public static readonly string Successful = "Successful";
            }
         #endregion // --- results ---
        #endregion // --- public constants and static methodes ---

        #region ----- Private Atributes and Properties -----
            private string _OutDiagnosticFilesTemporaryDirectory;
            public string OutDiagnosticFilesTemporaryDirectory
            {
                get { return _OutDiagnosticFilesTemporaryDirectory; }
                set { _OutDiagnosticFilesTemporaryDirectory = value; }
            }
        #endregion // ----- Private Atributes and Properties -----
        #region ----- Public Methodes -----

            /// <summary>
            /// PrepareDirectory runs before the result is set, so an exception there leaves the
            /// routine without calling NotifyCompleted and its item stays Executing.
            /// </summary>
            public override void BeginExecution()
            {
                ProgressItem prepareDirectoryItem = new ProgressItem()
                {
                    Id = System.Guid.NewGuid(),
                    Status = ProgressItemStatusEnum.Executing,
                    Text = Localizable.UIProgressDiagPreparingForDiagnosticsItemsText,
                };

                if ( Progress != null )
                {
                    Progress.ProgressItems.Add( prepareDirectoryItem );
                    Progress.StartProgress();
                }

                PrepareDirectory();
                prepareDirectoryItem.Status = ProgressItemStatusEnum.Succeeded;
                Result = RoutineResult.Successful;
                NotifyCompleted();
            }
        #endregion // ----- Public Methodes -----
        #region ----- Private Methodes -----
            private void PrepareDirectory()
            {
                string temporaryFolderPath = Path.GetTempPath();
                // Example: with a temp path of C:\Temp\, the result is C:\Temp\IxleLixDiag
                // followed by a new GUID in its default 36-character hyphenated form, so each run
                // gets its own directory.
                string diagnosticFilesDirectory = Path.Combine( temporaryFolderPath, "IxleLixDiag" + System.Guid.NewGuid() );
                // CreateDirectory does not fail if the directory already exists, and it also
                // creates any missing parent folders.
                Directory.CreateDirectory( diagnosticFilesDirectory );
                OutDiagnosticFilesTemporaryDirectory = diagnosticFilesDirectory;
            }
        #endregion // ----- Private Methodes -----
    }
}
