/*
 * Downloads a list of files in order on one background thread, streaming each response into its
 * file path. It raises started, progress and completed events for each file, plus one final event.
 * Each file's BytesDownloaded and Size are updated as it streams, and every event reports the sums
 * over the whole list. A failing file is reported in its completed event and the next file still
 * starts. All events are raised on the download thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Downloading
{
    /// <summary>
    /// Downloads the files one after another over HTTP on a background thread into their <see cref="IDownloadableFile.FilePath"/>.
    /// </summary>
    public class WebFilesDownloader : IFilesDownloader
    {
        private const int cBufferSize = 8192;

        public event EventHandler<FilesDownloadEventArgs> FileDownloadStarted;
        public event EventHandler<FilesDownloadEventArgs> DownloadProgress;
        public event EventHandler<FilesDownloadEventArgs> FileDownloadCompleted;
        public event EventHandler<FilesDownloadEventArgs> AllDownloadsCompleted;

        public void DownloadFilesAsync(IList<IDownloadableFile> aFilesToDownload)
        {
            if (aFilesToDownload == null)
            {
                throw new ArgumentNullException("aFilesToDownload");
            }

            // The list is copied so that the caller changing its own list during the download
            // cannot disturb the loop.
            List<IDownloadableFile> lFiles = aFilesToDownload.ToList();
            Thread lThread = new Thread(() => this.DownloadFiles(lFiles));
            // A background thread does not keep the process alive, so closing the application ends
            // an unfinished download.
            lThread.IsBackground = true;
            lThread.Start();
        }

        private void DownloadFiles(IList<IDownloadableFile> aFiles)
        {
            // On an empty list this stays null, and the final event carries a null file.
            IDownloadableFile lLastFile = null;
            foreach (IDownloadableFile lFile in aFiles)
            {
                lLastFile = lFile;
                this.Raise(this.FileDownloadStarted, lFile, aFiles, null);
                Exception lError = null;
                try
                {
                    this.DownloadFile(lFile, aFiles);
                }
                catch (Exception lException)
                {
                    lError = lException;
                }
                this.Raise(this.FileDownloadCompleted, lFile, aFiles, lError);
            }
            // The last file goes with the final event.
            this.Raise(this.AllDownloadsCompleted, lLastFile, aFiles, null);
        }

        private void DownloadFile(IDownloadableFile aFile, IList<IDownloadableFile> aFiles)
        {
            // Resetting to zero makes a file that is passed again count from zero in the list
            // totals.
            aFile.BytesDownloaded = 0;
            WebRequest lRequest = WebRequest.Create(aFile.DownloadUri);
            using (WebResponse lResponse = lRequest.GetResponse())
            using (Stream lInput = lResponse.GetResponseStream())
            using (Stream lOutput = File.Create(aFile.FilePath))
            {
                // ContentLength is -1 when the server sends no length; Size then keeps its earlier
                // value.
                if (lResponse.ContentLength >= 0)
                {
                    aFile.Size = (int)lResponse.ContentLength;
                }

                byte[] lBuffer = new byte[cBufferSize];
                int lRead;
                while ((lRead = lInput.Read(lBuffer, 0, lBuffer.Length)) > 0)
                {
                    lOutput.Write(lBuffer, 0, lRead);
                    aFile.BytesDownloaded += lRead;
                    this.Raise(this.DownloadProgress, aFile, aFiles, null);
                }
            }
        }

        /// <summary>
        /// The byte counts are those of the whole list.
        /// </summary>
        private void Raise(EventHandler<FilesDownloadEventArgs> aHandler, IDownloadableFile aFile, IList<IDownloadableFile> aFiles, Exception aError)
        {
            if (aHandler != null)
            {
                int lBytesDownloaded = aFiles.Sum(aItem => aItem.BytesDownloaded);
                // Max keeps the total at least the bytes received, so 5000 bytes read against
                // Sizes that sum to 4096 gives a total of 5000.
                int lTotalBytes = Math.Max(lBytesDownloaded, aFiles.Sum(aItem => aItem.Size));
                aHandler(this, new FilesDownloadEventArgs(aFile, lBytesDownloaded, lTotalBytes, aError));
            }
        }
    }
}
