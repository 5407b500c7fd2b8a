/*
 * Installs a firmware by copying the downloaded file into a fixed folder under its own file name.
 * The result is reported only through InstallationCompleted, which is raised synchronously, so the
 * caller must subscribe before calling InstallAsync.
 */
using System;
using System.IO;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Installs a downloaded firmware: copies its file into the firmwares folder, where
    /// <see cref="FirmwareUpdating.FirmwareVersionFilesManager"/> finds it by its checksum.
    /// </summary>
    public class InstallFirmwareAction : IInstallAction
    {
        public InstallFirmwareAction(string aFirmwaresInstallFolder)
        {
            // A null folder and an empty folder are both rejected with the same exception.
            if (String.IsNullOrEmpty(aFirmwaresInstallFolder))
            {
                throw new ArgumentNullException("aFirmwaresInstallFolder", "Папка прошивок не задана.");
            }

            this.FirmwaresInstallFolder = aFirmwaresInstallFolder;
        }

        public string FirmwaresInstallFolder { get; private set; }

        public bool CloseForRestart
        {
            // The application keeps running after a firmware install.
            get { return false; }
        }

        public event EventHandler<InstallActionCompletedEventArgs> InstallationCompleted;

        public bool CanInstall(Update aUpdate)
        {
            // The only check is that the downloaded file exists; its checksum is not verified
            // here.
            return File.Exists(aUpdate.FilePath);
        }

        /// <summary>
        /// Copies the file and raises <see cref="InstallationCompleted"/> before it returns.
        /// </summary>
        public void InstallAsync(Update aUpdate)
        {
            InstallActionCompletedEventArgs lEventArgs;
            try
            {
                // The overwrite flag replaces any earlier copy with the same name. A missing
                // destination folder makes the copy throw.
                File.Copy(aUpdate.FilePath, Path.Combine(this.FirmwaresInstallFolder, aUpdate.FileName), true);
                lEventArgs = new InstallActionCompletedEventArgs(InstallActionResult.Succeeded, aUpdate, null);
            }
            catch (Exception lException)
            {
                // Any exception from the copy is turned into an Error result instead of
                // propagating to the caller.
                lEventArgs = new InstallActionCompletedEventArgs(InstallActionResult.Error, aUpdate, lException);
            }

            // The handler is copied to a local first, so an unsubscribe on another thread cannot
            // null it between the check and the call.
            EventHandler<InstallActionCompletedEventArgs> lHandler = this.InstallationCompleted;
            if (lHandler != null)
            {
                lHandler(this, lEventArgs);
            }
        }
    }
}
