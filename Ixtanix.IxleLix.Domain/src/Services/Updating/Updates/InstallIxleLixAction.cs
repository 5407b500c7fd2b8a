using System;
using System.Diagnostics;
using System.IO;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Installs a new IxleLix version: starts SetupStarter, which waits until IxleLix has closed
    /// (its mutex released and its process ended) and then starts the downloaded installer.
    /// </summary>
    public class InstallIxleLixAction : IInstallAction
    {
        /// <summary>
        /// Name of the mutex that the running IxleLix holds.
        /// </summary>
        public const string IxleLixMutexName = "Ixtanix.IxleLix.Running";

        /// <summary>
        /// Process name of IxleLix.
        /// </summary>
        public const string IxleLixProcessName = "IxleLix";

        private const string cSetupStarterFileName = "Ixtanix.IxleLix.SetupStarter.exe";
        private const string cInstallerArguments = "";

        /// <summary>
        /// IxleLix closes so that the installer can replace it.
        /// </summary>
        public bool CloseForRestart
        {
            get { return true; }
        }

        public event EventHandler<InstallActionCompletedEventArgs> InstallationCompleted;

        public bool CanInstall(Update aUpdate)
        {
            return File.Exists(aUpdate.FilePath);
        }

        /// <summary>
        /// Starts SetupStarter from the program folder and raises <see cref="InstallationCompleted"/>
        /// with <see cref="InstallActionResult.ResumeAfterRestart"/> before it returns. An update
        /// resumed after the restart has been installed already and succeeds without starting anything.
        /// </summary>
        public void InstallAsync(Update aUpdate)
        {
            InstallActionCompletedEventArgs lEventArgs;
            try
            {
                if (aUpdate.InstallState == UpdateInstallState.ResumedAfterRestart)
                {
                    lEventArgs = new InstallActionCompletedEventArgs(InstallActionResult.Succeeded, aUpdate, null);
                }
                else
                {
                    ProcessStartInfo lStartInfo = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cSetupStarterFileName));
                    lStartInfo.UseShellExecute = false;
                    lStartInfo.EnvironmentVariables["NF2SetupStarter_START_FILE"] = aUpdate.FilePath;
                    lStartInfo.EnvironmentVariables["NF2SetupStarter_START_FILE_ARGUMENTS"] = cInstallerArguments;
                    lStartInfo.EnvironmentVariables["NF2SetupStarter_CHECK_MUTEX"] = IxleLixMutexName;
                    lStartInfo.EnvironmentVariables["NF2SetupStarter_CHECK_PROCESSNAME"] = IxleLixProcessName;
                    Process.Start(lStartInfo);
                    lEventArgs = new InstallActionCompletedEventArgs(InstallActionResult.ResumeAfterRestart, aUpdate, null);
                }
            }
            catch (Exception lException)
            {
                lEventArgs = new InstallActionCompletedEventArgs(InstallActionResult.Error, aUpdate, lException);
            }

            EventHandler<InstallActionCompletedEventArgs> lHandler = this.InstallationCompleted;
            if (lHandler != null)
            {
                lHandler(this, lEventArgs);
            }
        }
    }
}
