using System;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Step that installs a downloaded update.
    /// </summary>
    public interface IInstallAction
    {
        /// <summary>
        /// Gets the value indicating whether 
        /// IxleLix have to close for the install action to be completed.
        /// </summary>
        bool CloseForRestart { get; }

        /// <summary>
        /// Call before InstallAsync to check the action fits this update.
        /// </summary>
        bool CanInstall(Update aUpdate);
        void InstallAsync(Update aUpdate);

        /// <summary>
        /// Raised once InstallAsync ends, carrying the InstallActionResult.
        /// </summary>
        event EventHandler<InstallActionCompletedEventArgs> InstallationCompleted;
    }
}
