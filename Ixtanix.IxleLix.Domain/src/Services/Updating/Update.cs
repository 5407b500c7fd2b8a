/*
 * Holds one update's download address, file name, checksum, install action name and custom data,
 * together with its download and install progress. The four state properties share one pattern:
 * the setter stores the new value first, then OnChanged raises the matching event with the old and
 * new values. FilePath joins DownloadFolder and FileName, so both must be set before it is read.
 */
using System;
using System.IO;
using Ixtanix.IxleLix.Domain.Services.Updating.Downloading;
using Ixtanix.IxleLix.Domain.Services.Updating.Updates;

namespace Ixtanix.IxleLix.Domain.Services.Updating
{
    /// <summary>
    /// An update: the file to download, the action that installs it, and its download and install states.
    /// </summary>
    public class Update : IDownloadableFile
    {
        #region Fields

        private int mSize;
        private int mBytesDownloaded;
        private UpdateDownloadState mDownloadState;
        private UpdateInstallState mInstallState;

        #endregion

        #region Properties

        public string Checksum { get; set; }

        public string DescriptionHTML { get; set; }

        public Uri DownloadUri { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Download folder; set by the update manager.
        /// </summary>
        public string DownloadFolder { get; set; }

        /// <summary>
        /// Name of the install action (<see cref="UpdateService.InstallActions"/>).
        /// </summary>
        public string ActionName { get; set; }

        /// <summary>
        /// Device model for a firmware, or the IxleLix version.
        /// </summary>
        public object CustomData { get; set; }

        /// <summary>
        /// Path of the downloaded file.
        /// </summary>
        public string FilePath
        {
            // Path.Combine throws ArgumentNullException when DownloadFolder or FileName is null,
            // and returns FileName alone when FileName is an absolute path.
            get { return Path.Combine(this.DownloadFolder, this.FileName); }
        }

        public int Size
        {
            get { return mSize; }
            set
            {
                // The field is written before the event is raised, so a handler that reads Size
                // already sees the new value.
                int lOldValue = mSize;
                mSize = value;
                OnChanged(SizeChanged, lOldValue, value);
            }
        }

        public int BytesDownloaded
        {
            get { return mBytesDownloaded; }
            set
            {
                int lOldValue = mBytesDownloaded;
                mBytesDownloaded = value;
                OnChanged(BytesDownloadedChanged, lOldValue, value);
            }
        }

        public UpdateDownloadState DownloadState
        {
            get { return mDownloadState; }
            set
            {
                UpdateDownloadState lOldValue = mDownloadState;
                mDownloadState = value;
                OnChanged(DownloadStateChanged, lOldValue, value);
            }
        }

        public UpdateInstallState InstallState
        {
            get { return mInstallState; }
            set
            {
                UpdateInstallState lOldValue = mInstallState;
                mInstallState = value;
                OnChanged(InstallStateChanged, lOldValue, value);
            }
        }

        #endregion

        #region Events

        public event EventHandler<ValueChangedEventArgs> SizeChanged;
        public event EventHandler<ValueChangedEventArgs> BytesDownloadedChanged;
        public event EventHandler<ValueChangedEventArgs> DownloadStateChanged;
        public event EventHandler<ValueChangedEventArgs> InstallStateChanged;

        private void OnChanged(EventHandler<ValueChangedEventArgs> aHandler, object aOldValue, object aNewValue)
        {
            // Equals(object, object) compares the boxed values, so assigning the current value
            // raises nothing. For example, setting BytesDownloaded from 100 to 100 is silent,
            // while setting it from 100 to 250 raises BytesDownloadedChanged with 100 and 250.
            if (aHandler != null && !Equals(aOldValue, aNewValue))
            {
                // Handlers run synchronously on the thread that called the setter, before the
                // setter returns.
                aHandler(this, new ValueChangedEventArgs(aOldValue, aNewValue));
            }
        }

        #endregion
    }
}
