/*
 * Contract for downloading a list of files asynchronously; the call returns nothing, so callers
 * learn of each file's start, progress and completion, and the end of the whole batch, through the
 * events.
 */
using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Downloading
{
    /// <summary>
    /// Asynchronously downloads multiple files.
    /// </summary>
    public interface IFilesDownloader
    {
        event EventHandler<FilesDownloadEventArgs> FileDownloadStarted;
        event EventHandler<FilesDownloadEventArgs> DownloadProgress;
        event EventHandler<FilesDownloadEventArgs> FileDownloadCompleted;
        event EventHandler<FilesDownloadEventArgs> AllDownloadsCompleted;
        
        void DownloadFilesAsync(IList<IDownloadableFile> aFilesToDownload);
    }
}
