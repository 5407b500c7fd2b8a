using System;

namespace Ixtanix.IxleLix.Domain.Services.Updating
{
    /// <summary>
    /// A class that contains the IxleLix update service settings.
    /// </summary>
    public class UpdateServiceSettings
    {
        #region Properties

        /// <summary>
        /// Gets/Sets the update check service URL.
        /// </summary>
        public Uri UpdateCheckServiceUrl { get; set; }

        /// <summary>
        /// Gets/Sets the download server product downloads URL.
        /// </summary>
        public Uri DownloadServerProductDownloadsUrl { get; set; }

        /// <summary>
        /// Gets/Sets the firmwares install folder.
        /// </summary>
        public String FirmwaresInstallFolder { get; set; }

        /// <summary>
        /// Gets/Sets the download folder.
        /// </summary>
        public String DownloadFolder { get; set; }

        /// <summary>
        /// Gets/Sets the cached update serve data file path.
        /// </summary>
        public String CachedUpdateServeDataFilePath { get; set; }

        #endregion
    }
}
