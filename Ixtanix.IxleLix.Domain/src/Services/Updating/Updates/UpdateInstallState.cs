namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Represents the progress status of the update installation.
    /// </summary>
    public enum UpdateInstallState
    {
        /// <summary>
        /// ResumeAfterRestart is set before closing; ResumedAfterRestart after the next launch.
        /// </summary>
        NotInstalled,
        Installing,
        ResumeAfterRestart,
        ResumedAfterRestart,
        InstallError,
        InstallCanceled,
        Installed
    }
}
