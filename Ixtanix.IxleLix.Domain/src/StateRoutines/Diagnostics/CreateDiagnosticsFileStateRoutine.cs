/*
 * Collects diagnostic files and packs them into one package file at TargetDiagnosticFilePath.
 * BeginExecution runs four steps in a fixed order, each shown as a progress item: write a
 * system-information XML file into DiagnosticFilesDirectory, copy known log files from the
 * application base directory into it, pack that directory's files together with the application's
 * Logs folder, then delete the directory. Both properties must be set before execution and the
 * directory must already exist. A step that throws stops the run before NotifyCompleted, so later
 * progress items are never added and the current one stays Executing.
 */
using System.IO;
using System.Threading;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.Packaging;
using Ixtanix.IxleLix.Domain.Services.Packaging.PackageCreator;
using Ixtanix.IxleLix.Domain.Services.SysInfo;
using Ixtanix.IxleLix.Domain.StateRoutines;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Diagnostics
{
    [StateRoutineResults(typeof (StateRoutineCommonResultEnum))]
    public class CreateDiagnosticsFileStateRoutine : StateRoutineBase
    {
        /// <summary>
        /// Working directory filled by the first two steps and packed by the third; the last step
        /// deletes it with everything inside.
        /// </summary>
        private string _DiagnosticFilesDirectory;
        public string DiagnosticFilesDirectory
        {
            get { return _DiagnosticFilesDirectory; }
            set { _DiagnosticFilesDirectory = value; }
        }

        private string _TargetDiagnosticFilePath;
        /// <summary>
        /// Package output path; an existing file there is replaced, because CreatePackage is given
        /// FileMode.Create.
        /// </summary>
        public string TargetDiagnosticFilePath
        {
            get { return _TargetDiagnosticFilePath; }
            set { _TargetDiagnosticFilePath = value; }
        }


        #region --- public constants ---
        private const string cPreviousStartsLogsDirectory = "Logs";
        #endregion // --- public constants ---

        /// <summary>
        /// Looked up in the application base directory. Names missing there are skipped, and copies
        /// overwrite files of the same name in the working directory.
        /// </summary>
        private static readonly string[] ApplicationDirLogFiles =
            new string[] {
                "logads.txt", 
                "IxleLixTrace.log", 
                "AllEventsTrace.xml", 
                "TelnetTrace.log",
                "result.ini"
            };
        
        private const string cSysInfoFileName = "SystemInformation.xml";

        #region ----- Public Methodes -----

        /// <summary>
        /// Progress is optional: with no Progress object the steps still run, and the status
        /// changes go only to items nobody sees.
        /// </summary>
        public override void BeginExecution()
        {
            ProgressItem sysInfoItem = new ProgressItem()
            {
                Id = System.Guid.NewGuid(),
                Status = ProgressItemStatusEnum.Executing,
                Text = Localizable.UIProgressGatheringSystemInformationItemText,
            };

            if ( Progress != null )
            {
                Progress.StartProgress();
                Progress.ProgressItems.Add( sysInfoItem );
            }

            // The system-information file is written first, so it is among the files packed in the
            // third step.
            CreateSysInfoFile();
            sysInfoItem.Status = ProgressItemStatusEnum.Succeeded;

            ProgressItem applicationDirLogInfoItem = new ProgressItem()
            {
                Id = System.Guid.NewGuid(),
                Status = ProgressItemStatusEnum.Executing,
                Text = Localizable.UIProgressGatheringApplicationLogInformationItemText,
            };

            if ( Progress != null )
            {
                Progress.ProgressItems.Add( applicationDirLogInfoItem );
            }

            CopyApplicationDirLogFiles();
            applicationDirLogInfoItem.Status = ProgressItemStatusEnum.Succeeded;

            ProgressItem packDisgnosticFileItem = new ProgressItem()
            {
                Id = System.Guid.NewGuid(),
                Status = ProgressItemStatusEnum.Executing,
                Text = Localizable.UIProgressDiagSavingDiagnosticFileItemText,
            };

            if ( Progress != null )
            {
                Progress.ProgressItems.Add(packDisgnosticFileItem);
            }

            PackDiagnosticFile();
            packDisgnosticFileItem.Status = ProgressItemStatusEnum.Succeeded;

            ProgressItem finalizeDiagnosticItem = new ProgressItem()
            {
                Id = System.Guid.NewGuid(),
                Status = ProgressItemStatusEnum.Executing,
                Text = Localizable.UIProgressDiagFinalizingDiagnosticItemText,
            };

            if ( Progress != null )
            {
                Progress.ProgressItems.Add(finalizeDiagnosticItem);
            }

            DeleteDiagnosticFilesDirectory();
            // Completion is held back 1.5 seconds, with the final item still Executing and the
            // directory already gone.
            Thread.Sleep(1500);
            finalizeDiagnosticItem.Status = ProgressItemStatusEnum.Succeeded;

            NotifyCompleted(StateRoutineCommonResultEnum.Successful);
        }

        private void CreateSysInfoFile()
        {
            SysInfoXmlGenerator generator = new SysInfoXmlGenerator();
            // The file name is fixed, so running twice into the same directory overwrites the
            // earlier file.
            generator.SaveToFile( Path.Combine( DiagnosticFilesDirectory, cSysInfoFileName ) );
        }

        private void CopyApplicationDirLogFiles()
        {
            foreach ( string fileName in ApplicationDirLogFiles )
            {
                string appDirLogFilePath = Path.Combine( System.AppDomain.CurrentDomain.BaseDirectory, fileName );
                if ( File.Exists( appDirLogFilePath ) )
                {
                    File.Copy( appDirLogFilePath, Path.Combine( DiagnosticFilesDirectory, fileName ), true );
                }
            }
        }

        private void PackDiagnosticFile()
        {
            var packageCreator = new ZipPackageCreator();

            // Only top-level files are packed; subdirectories of the working directory are not
            // included.
            string[] sourceFilesPathes = Directory.GetFiles( DiagnosticFilesDirectory );
            foreach ( string filePath in sourceFilesPathes )
            {
                packageCreator.PackageRoot.Files.Add( filePath );
            }

            // If the Logs folder exists, its own files go under PreviousStartsLogs in the package,
            // and each immediate subfolder becomes a subfolder of the same name there; this method
            // adds only that one level of subfolders itself.
            string oldStartedAppsLogsDirPath = Path.Combine( System.AppDomain.CurrentDomain.BaseDirectory, cPreviousStartsLogsDirectory );
            if ( Directory.Exists( oldStartedAppsLogsDirPath ) )
            {
                PackageDirectory oldStartedAppsLogsAtRoot = new PackageDirectory( "PreviousStartsLogs" );
                oldStartedAppsLogsAtRoot.AddFilesFromDirectoryPath( oldStartedAppsLogsDirPath );

                string[] oldLogsDirectories = Directory.GetDirectories( oldStartedAppsLogsDirPath );
                foreach ( string startedAppsLogsDirPath in oldLogsDirectories )
                {
                    PackageDirectory startedAppsLogsDir = new PackageDirectory( Path.GetFileName( startedAppsLogsDirPath ) );
                    startedAppsLogsDir.AddFilesFromDirectoryPath( startedAppsLogsDirPath );
                    oldStartedAppsLogsAtRoot.SubDirectories.Add( startedAppsLogsDir );
                }

                packageCreator.PackageRoot.SubDirectories.Add( oldStartedAppsLogsAtRoot );
            }

            packageCreator.CreatePackage( TargetDiagnosticFilePath, FileMode.Create );
        }


        private void DeleteDiagnosticFilesDirectory()
        {
            // The recursive flag deletes the directory even when it is not empty.
            Directory.Delete( DiagnosticFilesDirectory, true );
        }
        #endregion // ----- Public Methodes -----
    }
}
