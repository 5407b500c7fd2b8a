using System;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Downloading
{
    /// <summary>
    /// Represents updatable file, which is referred from <see cref="Update"/> instance.
    /// </summary>
    public interface IDownloadableFile
    {
        /// <summary>
        /// File to download, with progress fields that raise change events.
        /// </summary>
        string FileName { get;}
        string FilePath { get; }
        Uri DownloadUri { get; }
        int BytesDownloaded { get; set; }
        int Size { get; set; }
        string Checksum { get; set; }

        /// <summary>
        /// Raised when Size or BytesDownloaded changes, so progress displays can update.
        /// </summary>
        event EventHandler<ValueChangedEventArgs> SizeChanged;
        event EventHandler<ValueChangedEventArgs> BytesDownloadedChanged;
    }
}
