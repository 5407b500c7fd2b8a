namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Represents the result of running the install action.
    /// </summary>
    public enum InstallActionResult
    {
        /// <summary>
        /// ResumeAfterRestart means the program has to close and finish installing on next launch.
        /// </summary>
        ResumeAfterRestart,
        Error,
        Canceled,
        Succeeded
    }
}
