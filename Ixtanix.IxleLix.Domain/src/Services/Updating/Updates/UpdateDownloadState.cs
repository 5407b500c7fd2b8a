namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Represents the downloading progress status of an <see cref="Update"/> instance.
    /// </summary>
    public enum UpdateDownloadState
    {
        /// <summary>
        /// Idle is the state before any download attempt.
        /// </summary>
        Idle,
        Downloading,
        DownloadError,
        Downloaded
    }
}
