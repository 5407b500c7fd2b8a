/*
 * Keeps the list of updates loaded from a repository, downloads chosen updates through a file
 * downloader, and installs downloaded ones with named install actions. The constructor loads the
 * persisted updates and repairs their states. Adding an update to Updates subscribes to its
 * state-change events, so each state change saves the whole list back to the repository. A
 * download run maps each update to a DownloadingFileInfo, attaches to the downloader's events for
 * that run and detaches when the all-completed event arrives. InstallUpdates runs actions one at a
 * time, blocking on an AutoResetEvent that the action's completion handler signals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Ixtanix.IxleLix.Domain.Services.Extensions;
using Ixtanix.IxleLix.Domain.Services.Updating.Downloading;


namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    public sealed class UpdateManager
    {
        #region [ Fields ]

        /// <summary>
        /// Starts unsignalled and auto-resets, so each Set releases exactly one WaitOne in
        /// InstallUpdate; OnInstallationCompleted is the only place that sets it.
        /// </summary>
        private readonly AutoResetEvent mInstallEvent = new AutoResetEvent(false);
        /// <summary>
        /// Install actions keyed by the name that Update.ActionName refers to; filled only by
        /// RegisterAction.
        /// </summary>
        private Dictionary<String, IInstallAction> mActions;
        private ObservableCollection<Update> mUpdates;


        #endregion [ Fields ]

        #region [ Construct and Destruct ]

        /// <summary>
        /// All three arguments are required. The folder is checked with IsNullOrEmpty, so an empty
        /// string is rejected as well as null.
        /// </summary>
        public UpdateManager(IUpdateInfoRepository aPersistence, IFilesDownloader aDownloader, String aDownloadFolder)
        {
            if (aPersistence == null)
            {
                throw new ArgumentNullException("aPersistence", "Хранилище информации об обновлениях не задано.");
            }
            if (aDownloader == null)
            {
                throw new ArgumentNullException("aDownloader", "Загрузчик обновлений не задан.");
            }
            if (String.IsNullOrEmpty(aDownloadFolder))
            {
                throw new ArgumentNullException("aDownloadFolder", "Папка для загрузок не задан.");
            }

            this.Persistence = aPersistence;
            this.DownloadFolder = aDownloadFolder;
            this.Downloader = aDownloader;

            // Runs last because loading needs Persistence and DownloadFolder, both assigned just
            // above.
            this.LoadUpdatesFromStore();
        }

        #endregion [ Construct and Destruct ]

        #region [ Properties ]

        public String DownloadFolder { get; private set; }

        /// <summary>
        /// Created lazily, with the change handler attached exactly once. Every Add or Remove
        /// therefore passes through OnUpdatesCollectionChanged and saves the whole collection.
        /// </summary>
        public ObservableCollection<Update> Updates
        {
            get
            {
                if (this.mUpdates == null)
                {
                    this.mUpdates = new ObservableCollection<Update>();
                    this.mUpdates.CollectionChanged += this.OnUpdatesCollectionChanged;
                }

                return this.mUpdates;
            }
        }

        private IFilesDownloader Downloader { get; set; }
        private Dictionary<String, IInstallAction> InstallActions
        {
            get
            {
                if (this.mActions == null)
                {
                    this.mActions = new Dictionary<String, IInstallAction>();
                }

                return this.mActions;
            }
        }
        private IUpdateInfoRepository Persistence { get; set; }

        #endregion [ Properties ]


        #region [ Backing Fields ]

        private Update CurrentInstallingUpdate { get; set; }
        /// <summary>
        /// Maps each update of the current download run to its tracking info. It is replaced at the
        /// start of every run and set to null when the run completes, so downloader events outside
        /// a run have no map to look in.
        /// </summary>
        private Dictionary<IDownloadableFile, DownloadingFileInfo> DownloadingFiles { get; set; }
        private InstallActionCompletedEventArgs LastInstallResult { get; set; }
        /// <summary>
        /// Counts downloads that finished without error in the current run. Together with
        /// UpdatesToDownloadCount it is copied into every event sent to subscribers.
        /// </summary>
        private Int32 UpdatesDownloadedCount { get; set; }
        private Int32 UpdatesToDownloadCount { get; set; }

        #endregion [ Backing Fields ]



        #region [ Methods ]

        /// <summary>
        /// Returns false when the file is missing. Otherwise it compares the computed checksum with
        /// the stored one, ignoring case, so hex digits in either case match.
        /// </summary>
        private Boolean CheckChecksum(Update aUpdate)
        {
            if (!this.IsUpdateExistsOnDrive(aUpdate))
            {
                return false;
            }

            var checksumHelper = new ChecksumHelper();
            var localChecksum = checksumHelper.CalculateFileChecksum(aUpdate.FilePath);
            var checksumOk = String.Equals(localChecksum, aUpdate.Checksum,
                StringComparison.OrdinalIgnoreCase);
            return checksumOk;
        }

        /// <summary>
        /// Runs one update synchronously on top of an asynchronous action. It subscribes to the
        /// action's completion, starts the install, blocks until OnInstallationCompleted signals,
        /// and then maps the result to an install state. An unknown action name, or an action that
        /// refuses the update, throws before any state is changed.
        /// </summary>
        private InstallActionResult InstallUpdate(Update aUpdate)
        {
            IInstallAction action;
            if (!this.InstallActions.TryGetValue(aUpdate.ActionName, out action))
            {
                throw new InvalidOperationException(
                    String.Format("Не удаётся найти действие {0} для установки обновления.", aUpdate.ActionName));
            }

            if (!action.CanInstall(aUpdate))
            {
                throw new InvalidOperationException("InstallAction can not install this update");
            }

            action.InstallationCompleted += this.OnInstallationCompleted;
            // Reset comes before InstallAsync, so a completion raised during InstallAsync still
            // leaves the event set and WaitOne returns at once.
            this.mInstallEvent.Reset();
            this.LastInstallResult = null;

            // An update that was waiting for a restart is marked ResumedAfterRestart rather than
            // Installing. If the process dies here, the next load turns either state into
            // InstallError.
            aUpdate.InstallState = aUpdate.InstallState == UpdateInstallState.ResumeAfterRestart
                ? UpdateInstallState.ResumedAfterRestart
                : UpdateInstallState.Installing;
            // Assigned before starting so that OnInstallationCompleted can match the completion's
            // UserState against this update.
            this.CurrentInstallingUpdate = aUpdate;
            action.InstallAsync(aUpdate);

            // Blocks the calling thread with no timeout. An action that never raises
            // InstallationCompleted for this update leaves the caller waiting forever.
            this.mInstallEvent.WaitOne();

            switch (this.LastInstallResult.InstallActionResult)
            {
                case InstallActionResult.Canceled:
                    aUpdate.InstallState = UpdateInstallState.InstallCanceled;
                    break;
                case InstallActionResult.Error:
                    aUpdate.InstallState = UpdateInstallState.InstallError;
                    break;
                case InstallActionResult.ResumeAfterRestart:
                    // The state is assigned before a possible process exit, so the update is
                    // pending with ResumeAfterRestart and GetNextUpdateToInstall picks it first
                    // next time.
                    aUpdate.InstallState = UpdateInstallState.ResumeAfterRestart;
                    if (action.CloseForRestart)
                    {
                        //Ensure updater ends his job before system restart
                        Environment.Exit(0);
                    }
                    break;
                case InstallActionResult.Succeeded:
                    aUpdate.InstallState = UpdateInstallState.Installed;
                    break;
                default:
                    throw new InvalidOperationException("Unknown install action result");
            }
            return this.LastInstallResult.InstallActionResult;
        }

        private Boolean IsUpdateExistsOnDrive(Update aUpdate)
        {
            var fileExist = File.Exists(aUpdate.FilePath);
            return fileExist;
        }

        /// <summary>
        /// Repairs states before adding the updates to Updates, because the collection handlers are
        /// not yet attached to them and the repair is saved in a single call. Each Add afterwards
        /// also saves the collection once.
        /// </summary>
        private void LoadUpdatesFromStore()
        {
            var persistedUpdates = this.Persistence.Load().ToList();
            this.EnsureAllPersistentUpdatesInCorrectState(persistedUpdates);
            foreach (Update update in persistedUpdates)
            {
                this.Updates.Add(update);
            }
        }

        /// <summary>
        /// Normalises states left by an interrupted run. An install that was in progress becomes
        /// InstallError, so it becomes pending again. Any download state other than Idle is
        /// rechecked against the file on disk; for example, a Downloading update whose file exists
        /// and matches its checksum becomes Downloaded, and one without such a file becomes
        /// DownloadError.
        /// </summary>
        private void EnsureAllPersistentUpdatesInCorrectState(IList<Update> aPersistedUpdates)
        {
            var correctionCompleted = false;
            foreach (Update update in aPersistedUpdates)
            {
                // Set first, presumably because the update's FilePath used by the disk checks
                // below depends on it.
                update.DownloadFolder = DownloadFolder;

                var updateCorrected = false;

                if (update.InstallState == UpdateInstallState.Installing ||
                    update.InstallState == UpdateInstallState.ResumedAfterRestart)
                {
                    update.InstallState = UpdateInstallState.InstallError;
                    updateCorrected = true;
                }

                if (update.DownloadState != UpdateDownloadState.Idle)
                {
                    var validFileOnDisk = IsUpdateExistsOnDrive(update) && CheckChecksum(update);
                    update.DownloadState = validFileOnDisk
                        ? UpdateDownloadState.Downloaded
                        : UpdateDownloadState.DownloadError;
                    updateCorrected = true;
                }

                correctionCompleted |= updateCorrected;
            }
            // The repository is written only when at least one update was changed.
            if (correctionCompleted)
            {
                this.Persistence.Save(aPersistedUpdates);
            }
        }

        #endregion [ Methods ]


        #region [ Event Handlers ]

        #region [ Explicit Event Declaration ]

        /// <summary>
        /// Starts as an empty lambda, so the field is never null and can be invoked without a check
        /// even when no one has subscribed.
        /// </summary>
        private EventHandler<UpdatesDownloadEventArgs> mHandler_UpdateDownloaded = (sender, e) => { };

        public event EventHandler<UpdatesDownloadEventArgs> UpdateDownloaded
        {
            // Synchronized locks the instance for add and remove, so concurrent subscriptions do
            // not lose each other's delegates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mHandler_UpdateDownloaded += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mHandler_UpdateDownloaded -=  value;
            }
        }


        private EventHandler<UpdatesDownloadEventArgs> mHandler_ProgressChanged = (sender, e) => { };

        public event EventHandler<UpdatesDownloadEventArgs> DownloadProgress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mHandler_ProgressChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mHandler_ProgressChanged -= value;
            }
        }

        #endregion [ Explicit Event Declaration ]


        /// <summary>
        /// Installs pending updates in order until none are left. It stops at the first cancelled,
        /// failed or restart-requiring install, which stays pending for the next call.
        /// </summary>
        public void InstallUpdates()
        {
            while (true)
            {
                // Takes the next update again on each pass, because the previous install changed
                // the states that the pending query filters on.
                Update update = this.GetNextUpdateToInstall();
                if (update == null)
                {
                    return;
                }

                InstallActionResult result = this.InstallUpdate(update);
                if (result == InstallActionResult.Canceled || result == InstallActionResult.Error)
                {
                    var sb = new StringBuilder();
                    sb.AppendFormat("Обновление не было установлено: {0}", result).AppendLine();
                    sb.AppendFormat("{0} {1} {2}", update.FileName, update.DownloadUri, update.Checksum).AppendLine();
                    // Failures are only written to the verbose log; the caller gets no return
                    // value or exception for them.
                    sb.ToString().WriteVerbose();
                    return;
                }
                if (result == InstallActionResult.ResumeAfterRestart)
                {
                    // The update continues only after a restart, so it is not installed again here.
                    return;
                }
            }
        }

        #region [ Register action ]

        /// <summary>
        /// Регистрирует функцию установки
        /// </summary>
        public void RegisterAction(String aName, IInstallAction aAction)
        {
            if (String.IsNullOrEmpty(aName))
            {
                throw new ArgumentNullException("aName");
            }
            if (aAction == null)
            {
                throw new ArgumentNullException("aAction");
            }

            if (this.InstallActions.ContainsValue(aAction))
            {
                throw new ArgumentException("Action is already registered", "aAction");
            }

            this.InstallActions.Add(aName, aAction);
        }

        #endregion [ Register action ]

        #region [ Start Install/Download Updates ]

        /// <summary>
        /// Возвращает список обновлений, доступных для загрузки
        /// </summary>
        public IEnumerable<Update> GetAvailableDownloads()
        {
            // The query is deferred, so it reflects the states at the time it is enumerated, not
            // when this method is called.
            var availableDownloads = from aUpdate in this.Updates
                                     where
                                         aUpdate.DownloadState == UpdateDownloadState.Idle ||
                                         aUpdate.DownloadState == UpdateDownloadState.DownloadError
                                     select aUpdate;
            return availableDownloads;
        }

        /// <summary>
        /// Возвращает список обновлений, ожидающих установки
        /// </summary>
        public IEnumerable<Update> GetPendingInstallUpdates()
        {
            // Only updates whose file has been downloaded qualify. For example, a Downloaded
            // update in InstallError qualifies, but one in Installed or Installing does not.
            var installableUpdates = from aUpdate in this.Updates
                                     where aUpdate.DownloadState == UpdateDownloadState.Downloaded && (
                                         aUpdate.InstallState == UpdateInstallState.NotInstalled ||
                                         aUpdate.InstallState == UpdateInstallState.InstallCanceled ||
                                         aUpdate.InstallState == UpdateInstallState.InstallError ||
                                         aUpdate.InstallState == UpdateInstallState.ResumeAfterRestart)
                                     select aUpdate;
            return installableUpdates;
        }

        public void StartDownloadUpdatesAsync(IEnumerable<Update> aUpdates)
        {
            if (aUpdates == null)
            {
                throw new ArgumentNullException("aUpdates");
            }

            // Resets the per-run state. Each update in the argument is added as its own
            // downloadable-file key, so passing the same update twice makes Add throw
            // ArgumentException.
            this.DownloadingFiles = new Dictionary<IDownloadableFile, DownloadingFileInfo>();
            this.UpdatesDownloadedCount = 0;
            this.UpdatesToDownloadCount = 0;

            foreach (Update update in aUpdates)
            {
                var fileInfo = new DownloadingFileInfo(update);
                this.DownloadingFiles.Add(update, fileInfo);
                ++this.UpdatesToDownloadCount;

                // ставим статус "Идёт загрузка"
                update.DownloadState = UpdateDownloadState.Downloading;
            }

            var downloadableFiles = this.DownloadingFiles.Keys.ToList();

            // Handlers are attached before the start so that events raised immediately are not
            // missed. On a failed start they are detached, so they do not stack up with the next
            // run's subscriptions.
            this.AttachDownloaderEvents();
            try
            {
                this.Downloader.DownloadFilesAsync(downloadableFiles);
            }
            catch
            {
                this.DetachDownloaderEvents();
                throw;
            }
        }

        #endregion [ Start Install/Download Updates ]

        private Update GetNextUpdateToInstall()
        {
            // An update waiting for a restart has priority over all others; otherwise the first
            // pending one in collection order is taken. If more than one update is in
            // ResumeAfterRestart, SingleOrDefault throws InvalidOperationException.
            Update nextUpdate = this.GetPendingInstallUpdates()
                .SingleOrDefault(aItem => aItem.InstallState == UpdateInstallState.ResumeAfterRestart)
                ?? this.GetPendingInstallUpdates().FirstOrDefault();

            return nextUpdate;
        }

        private void OnInstallationCompleted(Object sender, InstallActionCompletedEventArgs e)
        {
            // The handler stays subscribed to an action until its matching completion arrives.
            // Completions for any other update are ignored so they cannot release the wait.
            if (e.UserState != this.CurrentInstallingUpdate)
            {
                // Событие отписки от ранее создавшейся установки
                return;
            }

            // Unsubscribes from the sender before signalling, so the next InstallUpdate call,
            // which subscribes again, does not receive this completion twice.
            var installAction = (IInstallAction)sender;
            installAction.InstallationCompleted -= this.OnInstallationCompleted;

            this.LastInstallResult = e;
            this.mInstallEvent.Set();
        }

        private void AttachDownloaderEvents()
        {
            this.Downloader.DownloadProgress += this.OnDownloadProgress;
            this.Downloader.AllDownloadsCompleted += this.OnAllDownloadsCompleted;
            this.Downloader.FileDownloadCompleted += this.OnFileDownloadCompleted;
            this.Downloader.FileDownloadStarted += this.OnFileDownloadStarted;
        }

        private void DetachDownloaderEvents()
        {
            this.Downloader.DownloadProgress -= this.OnDownloadProgress;
            this.Downloader.AllDownloadsCompleted -= this.OnAllDownloadsCompleted;
            this.Downloader.FileDownloadCompleted -= this.OnFileDownloadCompleted;
            this.Downloader.FileDownloadStarted -= this.OnFileDownloadStarted;
        }

        /// <summary>
        /// 4.1 сверяет контрольную сумму файла обновления, ставит соответствующий статус обновления
        /// </summary>
        private void OnUpdateDownloaded(Object aSender, UpdatesDownloadEventArgs aEventArgs)
        {
            // The completed notification ends the run: the map is cleared and the downloader
            // handlers are removed. Any other notification sets the state of one update, and a
            // download without error still fails if its checksum does not match.
            if (aEventArgs.IsCompleted)
            {
                this.DownloadingFiles = null;
                this.DetachDownloaderEvents();
            }
            else
            {
                Update update = aEventArgs.CurrentUpdate;
                if (aEventArgs.Error != null)
                {
                    update.DownloadState = UpdateDownloadState.DownloadError;
                }
                else
                {
                    update.DownloadState = this.CheckChecksum(update)
                        ? UpdateDownloadState.Downloaded
                        : UpdateDownloadState.DownloadError;
                }
            }

            // Subscribers are notified after the state has been set, so they see the updated
            // DownloadState.
            this.mHandler_UpdateDownloaded(aSender, aEventArgs);
        }

        /// <summary>
        /// Saves the entire collection on every download or install state change, not only the
        /// update that changed.
        /// </summary>
        private void OnUpdateStateChanged(Object aSender, EventArgs aEventArgs)
        {
            this.Persistence.Save(this.Updates);
        }

        private void OnUpdatesCollectionChanged(Object aSender, NotifyCollectionChangedEventArgs aEventArgs)
        {
            switch (aEventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.OnUpdatesAdded(aEventArgs.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    this.OnUpdatesRemoved(aEventArgs.OldItems);
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Reset:
                    this.OnUpdatesRemoved(aEventArgs.OldItems);
                    this.OnUpdatesAdded(aEventArgs.NewItems);
                    break;
            }

            // Saved after every kind of collection change, including ones not handled by the
            // switch above.
            this.Persistence.Save(this.Updates);
        }

        private void OnUpdatesAdded(IEnumerable aUpdates)
        {
            if (aUpdates == null)
            {
                return;
            }

            foreach (Update update in aUpdates.Cast<Update>())
            {
                // Every added update gets the manager's folder, overriding any folder it already
                // had.
                update.DownloadFolder = this.DownloadFolder;
                update.DownloadStateChanged += this.OnUpdateStateChanged;
                update.InstallStateChanged += this.OnUpdateStateChanged;
            }
        }

        private void OnUpdatesRemoved(IEnumerable aUpdates)
        {
            if (aUpdates == null)
            {
                return;
            }

            foreach (Update update in aUpdates.Cast<Update>())
            {
                update.DownloadStateChanged -= this.OnUpdateStateChanged;
                update.InstallStateChanged -= this.OnUpdateStateChanged;
            }
        }

        private void OnFileDownloadStarted(Object aSender, FilesDownloadEventArgs aEventArgs)
        {
            Trace.WriteLine(String.Format("File download started: {0}", aEventArgs.CurrentFile.FileName));
        }

        /// <summary>
        /// Marks the file's tracking info as downloaded. An error is reported to subscribers
        /// straight away. A success is counted only when no entry in the map still pairs this
        /// update with IsDownloaded false, and only then is it reported.
        /// </summary>
        private void OnFileDownloadCompleted(Object aSender, FilesDownloadEventArgs aEventArgs)
        {
            if (aEventArgs.Cancelled)
            {
                throw new NotSupportedException("IFilesDownloader cancelable downloads are not supported by UpdateManager");
            }
            // The indexer throws KeyNotFoundException for a file that is not part of the current
            // run.
            DownloadingFileInfo fileInfo = this.DownloadingFiles[aEventArgs.CurrentFile];
            Update update = fileInfo.Update;
            fileInfo.IsDownloaded = true;

            UpdatesDownloadEventArgs eventArgs;
            if (aEventArgs.Error != null || aEventArgs.Cancelled)
            {
                eventArgs = new UpdatesDownloadEventArgs(aEventArgs.BytesDownloaded, aEventArgs.TotalBytesToDownload,
                    this.UpdatesDownloadedCount, this.UpdatesToDownloadCount, update, false, aEventArgs.Error);
                this.OnUpdateDownloaded(this, eventArgs);
            }
            else
            {
                var testInfo = new DownloadingFileInfo(update);
                if (!this.DownloadingFiles.ContainsValue(testInfo))
                {
                    ++this.UpdatesDownloadedCount;

                    eventArgs = new UpdatesDownloadEventArgs(aEventArgs.BytesDownloaded, aEventArgs.TotalBytesToDownload,
                        this.UpdatesDownloadedCount, this.UpdatesToDownloadCount, update, false, aEventArgs.Error);
                    this.OnUpdateDownloaded(this, eventArgs);
                }
            }
        }

        /// <summary>
        /// Progress is forwarded with the current run counters. Error is always null and
        /// IsCompleted is always false.
        /// </summary>
        private void OnDownloadProgress(Object aSender, FilesDownloadEventArgs aEventArgs)
        {
            Update update = this.DownloadingFiles[aEventArgs.CurrentFile].Update;
            var eventArg = new UpdatesDownloadEventArgs(aEventArgs.BytesDownloaded, aEventArgs.TotalBytesToDownload,
                this.UpdatesDownloadedCount, this.UpdatesToDownloadCount, update, false, null);
            this.mHandler_ProgressChanged(this, eventArg);
        }

        /// <summary>
        /// Passes IsCompleted true, which makes OnUpdateDownloaded end the run. It still looks up
        /// CurrentFile in the map, so this event must name a file of the current run.
        /// </summary>
        private void OnAllDownloadsCompleted(Object aSender, FilesDownloadEventArgs aEventArgs)
        {
            Update update = this.DownloadingFiles[aEventArgs.CurrentFile].Update;
            var eventArg = new UpdatesDownloadEventArgs(aEventArgs.BytesDownloaded, aEventArgs.TotalBytesToDownload,
                this.UpdatesDownloadedCount, this.UpdatesToDownloadCount, update, true, aEventArgs.Error);
            this.OnUpdateDownloaded(this, eventArg);
        }

        #endregion [ Event Handlers ]



        #region [ Nested Types ]

        /// <summary>
        /// Tracking info for one update in a download run. It is stored as a dictionary value, not
        /// a key, so changing IsDownloaded does not affect map lookups.
        /// </summary>
        private sealed class DownloadingFileInfo
        {
            public DownloadingFileInfo(Update aUpdate)
            {
                if (aUpdate == null)
                {
                    throw new ArgumentNullException("aUpdate", "Обновление не задано.");
                }

                this.Update = aUpdate;
                this.IsDownloaded = false;
            }


            public Boolean IsDownloaded { get; set; }
            public Update Update { get; private set; }



            /// <summary>
            /// Value equality: two infos are equal when they hold equal updates and the same
            /// IsDownloaded flag. This is what lets ContainsValue find a matching entry through a
            /// freshly built instance.
            /// </summary>
            public override Boolean Equals(Object aAnother)
            {
                Boolean isEqual;
                if (Object.ReferenceEquals(aAnother, this))
                {
                    isEqual = true;
                }
                else
                {
                    var anotherInfo = aAnother as DownloadingFileInfo;
                    isEqual = anotherInfo != null &&
                        this.IsDownloaded == anotherInfo.IsDownloaded &&
                        this.Update.Equals(anotherInfo.Update);
                }
                return isEqual;
            }

            public override Int32 GetHashCode()
            {
                // Combines the same two fields that Equals compares, so equal infos produce equal
                // hash codes.
                var hashCode = this.Update.GetHashCode() ^ this.IsDownloaded.GetHashCode();
                return hashCode;
            }
        }

        #endregion [ Nested Types ]
    }
}
