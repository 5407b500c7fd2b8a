namespace Ixtanix.IxleLix.Domain.Services.Updating
{
    /// <summary>
    /// Describes general state of available updates.
    /// </summary>
    public enum UpdateServiceUpdateStatus
    {
        /// <summary>
        /// Undefined means no update check has finished yet.
        /// </summary>
        Undefined,
        NoUpdates,
        PendingDownload,
        PendingInstall
    }
}
