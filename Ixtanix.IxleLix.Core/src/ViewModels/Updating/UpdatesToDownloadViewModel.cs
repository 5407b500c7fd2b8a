/*
 * This view model lists pending updates and shows their combined HTML description. It downloads
 * them through the update service while reporting byte counts and a percentage. The constructor
 * derives the starting progress from pending updates versus pending downloads. The start command
 * subscribes to the service's progress and completion events, then asks the service to continue
 * downloading. On completion the handlers are detached, and a success or error response goes to
 * the state machine through SendResponse. That response is sent only if this view model is still
 * the workflow page shown in the main window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using StructureMap;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.Updating;
using Ixtanix.IxleLix.Domain.Services.Updating.Updates;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.ViewModels.Updating 
{
    /// <summary>
    /// View model of the updates to download view.
    /// </summary>
    public class UpdatesToDownloadViewModel : ViewModelBase, IUIResponseSender 
    {
    
    		
        #region IUIResponseSender Members

        /// <summary>
        /// RaiseUIError raises this event to pass download success or failure to the state machine
        /// as an error info name.
        /// </summary>
        public event EventHandler<UIResponseEventArgs> SendResponse;

        #endregion
    
     
        #region Instance variables ------------------------------------------------


        #region Updates

        /// <summary>
        /// The constructor fills this list once, with one item per pending update; it is not
        /// refreshed afterwards.
        /// </summary>
        IList<UpdateViewModel> mUpdates;

        public IList<UpdateViewModel> Updates 
        {
            get 
            {
                return mUpdates;
            }
            private set 
            {
             mUpdates = value;
            }
        }

        #endregion Updates

        #region BytesDownloaded

        private int mBytesDownloaded;

        public int BytesDownloaded 
        {
            get 
            {
                return mBytesDownloaded;
            }
            set 
            {
                if (mBytesDownloaded == value) return;
                mBytesDownloaded = value;
                OnPropertyValueChanged("BytesDownloaded");
            }
        }

        #endregion BytesDownloaded

        #region BytesTotal

        /// <summary>
        /// The constructor creates this progress item and wraps it in DownloadingProgressItem. The
        /// download handlers then write its Text and Status.
        /// </summary>
        private readonly ProgressItem mProgressItem;

        private int mBytesTotal;

        public int BytesTotal 
        {
            get 
            {
                return mBytesTotal;
            }
            set 
            {
                if (mBytesTotal == value) return;
                mBytesTotal = value;
                OnPropertyValueChanged("BytesTotal");
            }
        }

        #endregion BytesTotal

        #region DescriptionHTML

        public string DescriptionHTML 
        {
            get 
            {
                // The description is rebuilt from PendingUpdates on every read. Each update's HTML
                // is followed by a rule, including the last one. With no pending updates, the body
                // holds an empty div.
                string description = "<html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8'></head><body><font face='Verdana' size='-1'><div>";
                foreach (Update update in UpdateService.PendingUpdates) 
                {
                    description += update.DescriptionHTML;
                    description += "<hr width='33%' align='left'>";
                }
                description += "</div></font></body></html>";
                return description;
            }
        }

        #endregion DescriptionHTML

        #region IsDownloadInProgress

        private bool mIsDownloadInProgress;

        /// <summary>
        /// Gets if donwload of updates is in progress.
        /// </summary>
        public bool IsDownloadInProgress 
        {
            get 
            {
                return mIsDownloadInProgress;
            }
            set 
            {
                if (mIsDownloadInProgress != value) 
                {
                    mIsDownloadInProgress = value;
                    OnPropertyValueChanged("IsDownloadInProgress");
                }
            }
        }

        #endregion IsDownloadInProgress

        #region DownloadProgressPercents

        private int mDownloadProgressPercents;

        /// <summary>
        /// Gets the progess of download from 0% to 100%.
        /// </summary>
        public int DownloadProgressPercents 
        {
            get 
            {
                return mDownloadProgressPercents;
            }
            set 
            {
                if (mDownloadProgressPercents != value) 
                {
                    mDownloadProgressPercents = value;
                    OnPropertyValueChanged("DownloadProgressPercents");
                }
            }
        }

        #endregion DownloadProgressPercents

        #region ShowProgressImage

        private bool mShowProgressImage;

        public bool ShowProgressImage 
        {
            get 
            {
                return mShowProgressImage;
            }
            private set 
            {
                if (mShowProgressImage != value) 
                {
                    mShowProgressImage = value;
                    OnPropertyValueChanged("ShowProgressImage");
                }
            }
        }

        #endregion ShowProgressImage

        #region DownloadingProgressItem

        /// <summary>
        /// Gets the service download progress item.
        /// </summary>
        public ProgressItemViewModel DownloadingProgressItem 
        {
            get;
            private set;
        }

        #endregion DownloadingProgressItem

        #region StartDownloadCommand

        public ICommand StartDownloadCommand 
        {
            get;
            private set;
        }

        #endregion StartDownloadCommand

        #region UpdateService

        private UpdateService UpdateService 
        {
            get;
            set;
        }

        #endregion UpdateService

        #endregion Instance variables ----------------------------------------------

        #region Constructor -----------------------------------------------------
        
        public UpdatesToDownloadViewModel(UpdateService aService) 
        {

            // Add the updates to Updates collection
            UpdateService = aService;

            // Bytes still listed in PendingDownloads are subtracted from the total to get the
            // bytes already downloaded. For example, updates of 300 and 200 bytes give a total of
            // 500. If only the 200-byte one is still pending download, 300 are downloaded.
            int bytesDownloaded = aService.PendingUpdates.Sum(aUpdate => aUpdate.Size);
            this.BytesTotal = bytesDownloaded;
            foreach (Update aUpdate in aService.PendingDownloads) 
            {
                bytesDownloaded -= aUpdate.Size;
            }
            this.BytesDownloaded = bytesDownloaded;

            // A zero total yields 0 instead of dividing by zero. Floor rounds down, so 300 of 500
            // gives 60 and 1 of 3 gives 33.
            DownloadProgressPercents = 
                (this.BytesTotal == 0) ? 0 : (int) Math.Floor(100.0 * this.BytesDownloaded / this.BytesTotal);

            Updates = new List<UpdateViewModel>();
            foreach (Update aUpdate in UpdateService.PendingUpdates) 
            {
                Updates.Add(new UpdateViewModel(aUpdate));
            }

            // Initializations of commands
            StartDownloadCommand = new RelayCommand(
                aCommand => this.CommandStartDownload(), 
                aCommand => !mIsDownloadInProgress
                );

            // Service download progress item
            mProgressItem = new ProgressItem();
            // The progress item must exist before UpdateProgressText runs, because that method
            // writes its Text.
            DownloadingProgressItem = new ProgressItemViewModel(mProgressItem);
            // This sets the initial caption from the values computed above.
            this.UpdateProgressText();
            // The field already starts false, so this raises no notification. StartDownloadCommand
            // can execute only while the field is false.
            IsDownloadInProgress = false;
        }

        #endregion

        #region Helper methods ----------------------------------------------------

        /// <summary>
        /// Updates progress bar caption.
        /// </summary>
        private void UpdateProgressText() 
        {
            // Both localized formats are joined with two spaces. The first takes the percentage,
            // and the second takes the downloaded and total byte counts.
            mProgressItem.Text = 
                // "Download progress:"
                String.Format(Localizable.UIUpdatesToDownloadProgress,DownloadProgressPercents) + 
                "  " +
                // "{0} of {1} bytes downloaded"
                String.Format(Localizable.UIUpdatesToDownloadDownloadedAndTotal, BytesDownloaded, BytesTotal);

        }

        #endregion Helper methods

        #region Downloading --------------------------------------------------------

        /// <summary>
        /// Starts the download of pending updates.
        /// </summary>
        private void CommandStartDownload() 
        {
            // Rquest download and continue with state machine
            IsDownloadInProgress = true;
            // Handlers are attached before ContinueDownload so that early events are not missed.
            // They are detached first so that each start holds only one subscription.
            UpdateService.DownloadProgress -= OnDownloadProgress;
            UpdateService.DownloadCompleted -= OnDownloadCompleted;
            UpdateService.DownloadProgress += OnDownloadProgress;
            UpdateService.DownloadCompleted += OnDownloadCompleted;

            // The service carries on with its pending downloads. Progress and completion arrive
            // through the handlers attached above.
            UpdateService.ContinueDownload();

            // The item is marked Executing and the progress image is shown after the service call
            // returns.
            mProgressItem.Status = ProgressItemStatusEnum.Executing;
            this.ShowProgressImage = true;
        }

        /// <summary>
        /// Handles the event of download complete.
        /// </summary>
        void OnDownloadCompleted(object aSender, UpdatesDownloadEventArgs aEventArgs) 
        {
            // Detaching here stops later events from the service from reaching this instance after
            // the download ends.
            UpdateService.DownloadProgress -= OnDownloadProgress;
            UpdateService.DownloadCompleted -= OnDownloadCompleted;
            IViewHostManager hostManager = ObjectFactory.GetInstance<IViewHostManager>();
            // The direct cast throws if the main window's current view model is some other type; a
            // null result passes through.
            WorkflowPageHostViewModel currentHostViewModel = (WorkflowPageHostViewModel)hostManager.GetCurrentViewModelInMainWindow();
            // The status and the response to the state machine are skipped if the user has moved
            // to another page. Only the in-progress flag is then reset.
            if (currentHostViewModel != null && currentHostViewModel.WorkflowViewModel == this) 
            {
                if (aEventArgs.Error != null) 
                {
                    mProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
                    // "Unable to download update."
                    this.RaiseUIError("DownloadError");
                } 
                else 
                {
                    mProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                    // "Update successfuly downloaded. Please click 'Next' button to continue."
                    this.RaiseUIError("DownloadSuccessful");
                }
            }

            // The flag is reset whether or not the download succeeded, which lets
            // StartDownloadCommand execute again.
            IsDownloadInProgress = false;
        }

        /// <summary>
        /// Handles the event of download progress.
        /// </summary>
        void OnDownloadProgress(object aSender, UpdatesDownloadEventArgs aEventArgs) 
        {
            // These values are taken from the event as reported; the percentage is not recomputed
            // from the byte counts.
            this.BytesDownloaded = aEventArgs.BytesDownloaded;
            this.BytesTotal = aEventArgs.TotalBytesToDownload;
            this.DownloadProgressPercents = aEventArgs.ProgressPercentage;
            this.UpdateProgressText();
        }

        /// <summary>
        /// Raises the event to notify the STM about specified error.
        /// </summary>
        /// <param name="aError">The error to send to the state machine.</param>
        private void RaiseUIError(string aError) 
        {
            UIResponse uiResponse = new UIResponse(new ErrorInfo(aError));
            UIResponseEventArgs eventArgs = new UIResponseEventArgs(uiResponse);
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot make the invocation fail.
            var tmp = SendResponse;
            if (tmp != null) 
            {
                tmp(this, eventArgs);
            }
        }
        #endregion Downloading
    }
}
