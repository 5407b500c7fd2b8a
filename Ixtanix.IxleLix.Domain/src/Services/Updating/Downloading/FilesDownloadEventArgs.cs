using System;
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Downloading
{
    /// <summary>
    /// Arguments of the <see cref="IFilesDownloader"/> events: the current file and the byte counts of the whole list.
    /// </summary>
    public class FilesDownloadEventArgs : AsyncCompletedEventArgs
    {
        public FilesDownloadEventArgs(IDownloadableFile aCurrentFile, int aBytesDownloaded, int aTotalBytesToDownload, Exception aError)
            : base(aError, false, aCurrentFile)
        {
            this.CurrentFile = aCurrentFile;
            this.BytesDownloaded = aBytesDownloaded;
            this.TotalBytesToDownload = aTotalBytesToDownload;
        }

        public IDownloadableFile CurrentFile { get; private set; }

        public int BytesDownloaded { get; private set; }

        public int TotalBytesToDownload { get; private set; }
    }
}
