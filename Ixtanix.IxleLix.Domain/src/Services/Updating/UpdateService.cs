/*
 * Keeps the list of pending updates, for device firmware and for IxleLix itself, in step with the
 * update server, then drives their download and installation through an UpdateManager.
 * CheckForUpdates gathers the resolved devices and the local firmware checksums into a request,
 * turns server data into file links, and reconciles those links with the cached updates by
 * checksum; ContinueDownload and ContinueInstall then act on that list. Status is recomputed after
 * each of these steps and gates the next call: downloading needs PendingDownload and installing
 * needs PendingInstall. Download byte counts are kept as running totals fed by per-update change
 * events, and the manager's progress and completion events are re-raised with those totals.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using StructureMap;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Extensions;
using Ixtanix.IxleLix.Domain.Services.FirmwareUpdating;
using Ixtanix.IxleLix.Domain.Services.Updating.Downloading;
using Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer;
using Ixtanix.IxleLix.Domain.Services.Updating.Updates;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache;
using IOPath = System.IO.Path;

namespace Ixtanix.IxleLix.Domain.Services.Updating
{
    /// <summary>
    /// Представляет сервис обновлений.
    /// </summary>
    public sealed class UpdateService
    {
        #region Public constants

        /// <summary>
        /// Представляет константы, определяющие действия для установщика обновлений.
        /// </summary>
        public static class InstallActions
        {
            /// <summary>
            /// Представляет действие для установки прошивки.
            /// </summary>
            public static readonly String InstallFirmware = "InstallFirmware";

            /// <summary>
            /// Представляет действие для установки IxleLix.
            /// </summary>
            public static readonly String InstallIxleLix = "InstallIxleLix";
        }

        #endregion

        #region Public constructor

        /// <summary>
        /// Инициализирует объект <see cref="UpdateService"/>.
        /// </summary>
        /// <param name="aSettings">Параметры сервиса обновлений.</param>
        /// <exception cref="ArgumentNullException">Параметры сервиса обновлений не заданы.</exception>
        public UpdateService(UpdateServiceSettings aSettings)
        {
            // Both folders are created if absent, the manager is built over the XML cache, and
            // UpdateStatus runs last. Status therefore starts from whatever updates the cache
            // already holds and does not stay Undefined.
            if (aSettings == null)
            {
                String lMessage = "Параметры сервиса обновлений не заданы.";
                throw new ArgumentNullException("aSettings", lMessage);
            }
            this.Status = UpdateServiceUpdateStatus.Undefined;
            this.Settings = aSettings;

            // ..\updates
            if (!System.IO.Directory.Exists(aSettings.DownloadFolder))
            {
                System.IO.Directory.CreateDirectory(aSettings.DownloadFolder);
            }
            // ..\firmwares
            if (!System.IO.Directory.Exists(aSettings.FirmwaresInstallFolder))
            {
                System.IO.Directory.CreateDirectory(aSettings.FirmwaresInstallFolder);
            }

            // Update state is kept in CurrentUpdates.xml under the download folder, and
            // WebFilesDownloader fetches files into that same folder.
            XmlFileUpdateInfoRepository lRepository = new XmlFileUpdateInfoRepository(
                IOPath.Combine(aSettings.DownloadFolder, CurrentUpdatesCacheFileName));
            UpdateManager = new UpdateManager(lRepository, new WebFilesDownloader(), aSettings.DownloadFolder);

            // Actions are registered under the InstallActions names. BuildSingleFileUpdate writes
            // the same names into Update.ActionName, so the two must match for an update to find
            // its action.
            UpdateManager.RegisterAction(InstallActions.InstallFirmware, new InstallFirmwareAction(aSettings.FirmwaresInstallFolder));
            UpdateManager.RegisterAction(InstallActions.InstallIxleLix, new InstallIxleLixAction());

            // These handlers are subscribed once for the service's lifetime and turn manager
            // events into the service's own DownloadProgress and DownloadCompleted.
            this.UpdateManager.DownloadProgress += OnDownloadProgress;
            this.UpdateManager.UpdateDownloaded += UpdateManagerUpdateDownloaded;

            UpdateStatus();
        }

        #endregion

        #region Public properties
        /// <summary>
        /// Представляет параметры сервиса обновлений.
        /// </summary>
        public UpdateServiceSettings Settings
        {
            get;
            private set;
        }

        /// <summary>
        /// Представляет состояние обновлений.
        /// </summary>
        public UpdateServiceUpdateStatus Status
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the manager's own collection, not a copy, including updates that are already
        /// downloaded or installed.
        /// </summary>
        public IEnumerable<Update> PendingUpdates
        {
            get { return this.UpdateManager.Updates; }
        }

        public IEnumerable<Update> PendingDownloads
        {
            // This is empty until CheckForUpdates actually queries the server or a download starts.
            get { return this.UpdatesToDownload; }
        }
        #endregion

        #region Public events
        /// <summary>
        /// Представляет событие, происходящее в процессе загрузки обновлений.
        /// </summary>
        public event EventHandler<UpdatesDownloadEventArgs> DownloadProgress;

        /// <summary>
        /// Представляет событие, происходящее по завершении процесса загрузки обновлений.
        /// </summary>
        public event EventHandler<UpdatesDownloadEventArgs> DownloadCompleted;
        #endregion

        #region Public methods
        /// <summary>
        /// Выполняет проверку обновлений на сервере обновлений.
        /// </summary>
        /// <exception cref="UpdatingException">
        /// Ошибка при проверке обновлений.
        /// </exception>
        public void CheckForUpdates()
        {
            // The request is rebuilt from the device cache and the firmware folder on every call,
            // so devices resolved since the last check are included.
            UpdateCheckRequest lUpdateCheckRequest = this.CreateUpdateCheckRequest();
            this.RequestUpdateInfo(lUpdateCheckRequest);
        }

        /// <summary>
        /// This is valid only when Status is PendingDownload and no download is running.
        /// IsDownloadingStarted is cleared only when the manager reports completion, so a second
        /// call before then throws.
        /// </summary>
        public void ContinueDownload()
        {
            if (this.Status != UpdateServiceUpdateStatus.PendingDownload)
            {
                throw new UpdatingException("Invalid status to continue download");
            }
            if (IsDownloadingStarted)
            {
                throw new InvalidOperationException("Download already in process");
            }
            IsDownloadingStarted = true;
            // The list is refilled from the manager, so the handlers attach to the same Update
            // objects that the manager will download.
            this.UpdatesToDownload.Clear();
            this.UpdatesToDownload.AddRange(this.UpdateManager.GetAvailableDownloads());
            // The manager gets its own copy, so when a later check clears UpdatesToDownload, the
            // list being downloaded is not affected.
            List<Update> lUpdatesToDownload = new List<Update>(this.UpdatesToDownload);
            // The totals are seeded before the handlers attach. From then on, each BytesDownloaded
            // or Size change adjusts them by its delta instead of rescanning.
            this.CalculateDownloadSize();
            foreach (Update lUpdate in this.UpdatesToDownload)
            {
                this.AttachUpdateHandlers(lUpdate);
            }
            this.UpdateManager.StartDownloadUpdatesAsync(lUpdatesToDownload);
        }

        /// <summary>
        /// If every update reports Installed afterwards, the list is cleared and Status becomes
        /// NoUpdates. Otherwise Status stays PendingInstall and the whole list is logged.
        /// </summary>
        public void ContinueInstall()
        {
            if (this.Status != UpdateServiceUpdateStatus.PendingInstall)
            {
                throw new InvalidOperationException("Нет неустановленных обновлений.");
            }
            UpdateManager.InstallUpdates();

            // For example, 3 updates with 2 Installed give 2 against 3, so nothing is cleared. An
            // empty list counts as all installed, 0 of 0.
            Int32 lInstalledCount = UpdateManager.Updates.Count(aUpdate => aUpdate.InstallState == UpdateInstallState.Installed);
            Boolean lAllInstalled = UpdateManager.Updates.Count == lInstalledCount;
            if (lAllInstalled)
            {
                UpdateManager.Updates.Clear();
                this.Status = UpdateServiceUpdateStatus.NoUpdates;
            }
            else
            {
                this.LogNotInstalledUpdates();
            }
        }

        /// <summary>
        /// Status is not recomputed here, so it keeps its previous value until the next call that
        /// runs UpdateStatus.
        /// </summary>
        public void ClearUpdates()
        {
            this.UpdateManager.Updates.Clear();
        }
        #endregion

        #region Update checking around
        /// <summary>
        /// The server is consulted only when downloads are still outstanding or nothing is cached.
        /// If every cached update is already downloaded and waiting to be installed, the list is
        /// left as it is and only Status is refreshed.
        /// </summary>
        private void RequestUpdateInfo(UpdateCheckRequest aUpdateCheckRequest)
        {
            // UpdatesToDownload is emptied on every check, so it stays empty after a check that
            // skips the server.
            UpdatesToDownload.Clear();
            IEnumerable<Update> lPendingDownloads = UpdateManager.GetAvailableDownloads();
            if (lPendingDownloads.Any() || UpdateManager.Updates.Count == 0)
            {
                ActualizeUpdates(aUpdateCheckRequest);
                lPendingDownloads = UpdateManager.GetAvailableDownloads();
                UpdatesToDownload.AddRange(lPendingDownloads);
            }
            UpdateStatus();
        }

        /// <summary>
        /// Метод обновляет список доступных для загрузки файлов в соответствии с полученной ссылкой из сервера обновлений.
        /// </summary>
        private void ActualizeUpdates(UpdateCheckRequest aUpdateCheckRequest)
        {
            // Links are reconciled with cached updates by checksum, ignoring case. A cached update
            // that matches a link is kept unchanged, one with no matching link is removed, and a
            // link with no cached match becomes a new update. Removals and additions wait until
            // the loop ends, so the collection being searched does not change during the loop.
            IEnumerable<CustomFileLink> lNotInstalledFileLinks = GetNotInstalledFileLinks(aUpdateCheckRequest);
            List<Update> lNotActualUpdates = new List<Update>(UpdateManager.Updates);
            List<Update> lFreshUpdates = new List<Update>();

            foreach (CustomFileLink lFileLink in lNotInstalledFileLinks)
            {
                // SingleOrDefault throws if two cached updates share this checksum.
                Update lUpdate = UpdateManager.Updates.SingleOrDefault(aUpdate => String.Equals(aUpdate.Checksum, lFileLink.Checksum, StringComparison.OrdinalIgnoreCase));
                if (lUpdate != null)
                {
                    lNotActualUpdates.Remove(lUpdate);
                }
                else
                {
                    // Only UpdatingException is logged and skipped here. A link whose product has
                    // no download on the server yields null and is skipped without logging.
                    try
                    {
                        Update lNewUpdate = BuildSingleFileUpdate(lFileLink);
                        if (lNewUpdate == null)
                        {
                            continue;
                        }
                        lFreshUpdates.Add(lNewUpdate);
                    }
                    catch (UpdatingException lEx)
                    {
                        ExceptionHandlingPolicy.LogException(lEx);
                    }
                }
            }

            // удаление устаревших обновлений
            foreach (Update lUpdate in lNotActualUpdates)
            {
                UpdateManager.Updates.Remove(lUpdate);
            }

            // добавление новых обновлений
            foreach (Update lUpdate in lFreshUpdates)
            {
                UpdateManager.Updates.Add(lUpdate);
            }
        }

        /// <summary>
        /// Метод приводит в соответствие состояние обновлений статус сервиса обновлений. 
        /// </summary>
        private void UpdateStatus()
        {
            // наличие неисполненных загрузок
            Boolean lHasPendingUpdates = UpdateManager.GetAvailableDownloads().Any();
            // A pending download outranks a pending install, so Status reads PendingDownload while
            // any file remains to be fetched, even if others are waiting to be installed.
            if (lHasPendingUpdates)
            {
                this.Status = UpdateServiceUpdateStatus.PendingDownload;

                return;
            }

            // наличие не установленных загрузок
            lHasPendingUpdates = UpdateManager.GetPendingInstallUpdates().Any();
            this.Status = lHasPendingUpdates ? UpdateServiceUpdateStatus.PendingInstall : UpdateServiceUpdateStatus.NoUpdates;
        }

        /// <summary>
        /// Метод возвращает список ссылок на не установленные файлы в соответствии с полученными устройствами.
        /// </summary>
        private IEnumerable<CustomFileLink> GetNotInstalledFileLinks(UpdateCheckRequest aUpdateCheckRequest)
        {
            // One firmware link is made for each device whose reported firmware differs from the
            // server's latest for its model and whose file is not already in the firmware folder.
            // A single IxleLix link is added if any device's firmware info names a later IxleLix
            // than the running one. Devices with no firmware info on the server are only logged.
            List<CustomFileLink> lFileLinks = new List<CustomFileLink>();
            ISoftwareComponentsVersionRepository lRepository = ObjectFactory.GetInstance<ISoftwareComponentsVersionRepository>();

            Boolean lHaveFreshIxleLixVersion = false;

            foreach (DeviceInfo lDeviceInfo in aUpdateCheckRequest.Devices)
            {
                ActualFirmwareInfo lFirmwareInfo = lRepository.GetLatestFirmwareInfoForDevice(lDeviceInfo.ProductModel);
                if (lFirmwareInfo != null)
                {
                    // проверка наличия обновленной IxleLix
                    if (lFirmwareInfo.ActualIxleLixVersion.CompareTo(aUpdateCheckRequest.IxleLixVersion) > 0)
                    {
                        // For example, a request carrying 2.0 and firmware info naming 2.1 make
                        // CompareTo positive. The IxleLix link is then added once after the loop,
                        // however many devices agree.
                        lHaveFreshIxleLixVersion = true;
                    }

                    // проверка наличия обновленной прошивки
                    if (String.Equals(lDeviceInfo.FirmwareVersion, lFirmwareInfo.VersionString, StringComparison.OrdinalIgnoreCase))
                    {
                        // Versions are compared as strings, ignoring case, so "1.5" and "1.50"
                        // count as different and produce a link.
                        continue;
                    }
                    // The link takes the server's ProductId and checksum. Its constructor throws
                    // for a non-positive id or a malformed checksum, and that exception ends the
                    // whole check.
                    CustomFileLink lFileLink = new CustomFileLink(lFirmwareInfo.ProductId, lFirmwareInfo.Checksum, CustomFileLink.FirmwareFileType);

                    // если файл прошивки для устройства присутствует в папке "..\Firmwares"
                    // - ссылка на него не включается в список ссылок на файлы для скачивания.
                    // Файл будет распознан IxleLix при заливке прошивки на устройство благодаря контролю по контрольной сумме, приходящей в данных о прошивке.
                    FirmwareVersionFilesManager lFilesManager = ObjectFactory.GetInstance<FirmwareVersionFilesManager>();
                    Boolean lIsFileExists = lFilesManager.IsFirmwareVersionExists(lFirmwareInfo.Checksum);
                    if (!lIsFileExists)
                    {
                        // For firmware the device model string is stored here, and for IxleLix
                        // the latest version. It becomes Update.CustomData.
                        lFileLink.ProductIdOrIxleLixVersion = lDeviceInfo.ProductModel;
                        lFileLinks.Add(lFileLink);
                    }
                }
                else
                {
                    LoggerExtensions.WriteVerbose(String.Format(
                        "UpdateService.GetNotInstalledFileLinks. Информация об актуальной прошивке для устройства {0} не найдена на сервере обновлений.", lDeviceInfo.ProductModel));
                }
            }

            // наличие обновленной версии IxleLix
            if (lHaveFreshIxleLixVersion)
            {
                // This link is built from repository-level IxleLix data, not from any single
                // device's firmware info.
                CustomFileLink lFileLink = new CustomFileLink(lRepository.IxleLixProductId, lRepository.IxleLixChecksum, CustomFileLink.IxleLixFileType);
                lFileLink.ProductIdOrIxleLixVersion = lRepository.LatestIxleLixVersion;
                // Inserting at index 0 puts the IxleLix update ahead of all firmware links.
                lFileLinks.Insert(0, lFileLink);
            }

            return lFileLinks;
        }

        /// <summary>
        /// Метод создает объект описывающий загрузку в соответствии с полученными ссылками.
        /// </summary>
        /// <param name="aFileLink">Ссылка на файл для скачивания.</param>
        /// <returns>Метод возвращает объект описывающий скачивание файлов или значение <b>Null</b>,
        /// если устройство с соответствующим <see cref="CustomFileLink.ProductId">идентификатором</see> не обнаружено.</returns>
        /// <exception cref="NotSupportedException">Ошибка в работе сервера обновлений.</exception>
        private Update BuildSingleFileUpdate(CustomFileLink aFileLink)
        {
            // Null means the server has no download for this product, and the caller skips the
            // link.
            ISoftwareComponentsVersionRepository lRepository = ObjectFactory.GetInstance<ISoftwareComponentsVersionRepository>();
            Update lUpdate = lRepository.GetProductDownload(
                aFileLink.ProductId, aFileLink.Checksum, aFileLink.FileType);
            if (lUpdate == null)
            {
                return null; // Устройство c соответствующим идентификатором не зарегистрировано на сервере.
            }
            String lActionName;
            // FileType selects which registered action installs the file. Any type other than the
            // two CustomFileLink constants throws NotSupportedException.
            switch (aFileLink.FileType)
            {
                case CustomFileLink.IxleLixFileType:
                    lActionName = InstallActions.InstallIxleLix;
                    break;

                case CustomFileLink.FirmwareFileType:
                    lActionName = InstallActions.InstallFirmware;
                    break;

                default:
                    throw new NotSupportedException();
            }

            // Each new update starts at zero bytes in the manager's download folder and carries
            // the device model or IxleLix version as CustomData.
            lUpdate.DownloadFolder = UpdateManager.DownloadFolder;
            lUpdate.ActionName = lActionName;
            lUpdate.CustomData = aFileLink.ProductIdOrIxleLixVersion;
            lUpdate.BytesDownloaded = 0;

            return lUpdate;
        }

        /// <summary>
        /// BytesDownloaded and Size are summed over every update the manager holds, not just those
        /// about to download. For example, updates at 400/400 and 0/600 give 400 of 1000.
        /// </summary>
        private void CalculateDownloadSize()
        {
            DownloadedSize = 0;
            TotalDownloadSize = 0;
            foreach (Update lUpdate in UpdateManager.Updates)
            {
                DownloadedSize += lUpdate.BytesDownloaded;
                TotalDownloadSize += lUpdate.Size;
            }
        }

        /// <summary>
        /// Handlers are attached when a download starts and detached on completion, so the totals
        /// follow changes only while a download runs.
        /// </summary>
        private void AttachUpdateHandlers(Update aUpdate)
        {
            aUpdate.BytesDownloadedChanged += OnBytesDownloadedChanged;
            aUpdate.SizeChanged += OnSizeChanged;
        }

        private void DetachUpdateHandlers(Update aUpdate)
        {
            aUpdate.BytesDownloadedChanged -= OnBytesDownloadedChanged;
            aUpdate.SizeChanged -= OnSizeChanged;
        }

        private void OnSizeChanged(Object aSender, ValueChangedEventArgs aEventArgs)
        {
            // The change is applied as a delta: a total of 1000, with one update's size going from
            // 200 to 500, becomes 1300. OldValue and NewValue must be boxed Int32, and checked
            // makes an overflow throw OverflowException instead of wrapping.
            TotalDownloadSize = checked(TotalDownloadSize - (Int32)aEventArgs.OldValue + (Int32)aEventArgs.NewValue);
        }

        private void OnBytesDownloadedChanged(Object aSender, ValueChangedEventArgs aEventArgs)
        {
            // The same delta rule applies to downloaded bytes: 300, with one update going from 100
            // to 250, becomes 450.
            DownloadedSize = checked(DownloadedSize - (Int32)aEventArgs.OldValue + (Int32)aEventArgs.NewValue);
        }

        /// <summary>
        /// Intermediate notifications are ignored. Only the final one detaches the handlers, clears
        /// the running flag and recomputes Status. This happens even with no subscriber, and before
        /// subscribers are told.
        /// </summary>
        private void UpdateManagerUpdateDownloaded(Object aSender, UpdatesDownloadEventArgs aEventArgs)
        {
            if (!aEventArgs.IsCompleted)
            {
                return;
            }
            foreach (Update lUpdate in UpdatesToDownload)
            {
                DetachUpdateHandlers(lUpdate);
            }
            IsDownloadingStarted = false;
            UpdateStatus();
            if (DownloadCompleted != null)
            {
                // An error from the manager is passed on unchanged. Only when there is none is
                // each update checked; every one not in the Downloaded state is logged, and the
                // last such exception is reported.
                Exception lError = aEventArgs.Error;
                if (lError == null)
                {
                    foreach (Update lUpdateToDownload in UpdatesToDownload)
                    {
                        if (lUpdateToDownload.DownloadState != UpdateDownloadState.Downloaded)
                        {
                            lError = new UpdatingException("Some update has not been correctly downloaded.");
                            ExceptionHandlingPolicy.LogException(lError);
                        }
                    }
                }
                // The done count adds updates outside the manager's batch to those it finished.
                // With 5 to download, a batch of 3 and 2 of them finished, it reports 5 - 3 + 2 =
                // 4 of 5.
                UpdatesDownloadEventArgs lArgs =
                    new UpdatesDownloadEventArgs(
                        DownloadedSize,
                        TotalDownloadSize,
                        UpdatesToDownload.Count - aEventArgs.UpdatesCount + aEventArgs.UpdatesDownloaded,
                        UpdatesToDownload.Count,
                        aEventArgs.CurrentUpdate,
                        aEventArgs.IsCompleted,
                        lError);
                DownloadCompleted(this, lArgs);
            }
        }

        private void OnDownloadProgress(Object aSender, UpdatesDownloadEventArgs aEventArgs)
        {
            if (DownloadProgress != null)
            {
                // Progress is re-raised with the service's own byte totals and the same done-count
                // formula used at completion. The manager's current update, completion flag and
                // error are kept.
                UpdatesDownloadEventArgs lArgs = new UpdatesDownloadEventArgs(DownloadedSize, TotalDownloadSize,
                    UpdatesToDownload.Count - aEventArgs.UpdatesCount + aEventArgs.UpdatesDownloaded,
                    UpdatesToDownload.Count, aEventArgs.CurrentUpdate, aEventArgs.IsCompleted, aEventArgs.Error);
                DownloadProgress(this, lArgs);
            }
        }

        private UpdateManager UpdateManager
        {
            get;
            set;
        }

        /// <summary>
        /// The list is created on first use, so this never returns null.
        /// </summary>
        private List<Update> UpdatesToDownload
        {
            get
            {
                if (mUpdatesToDownload == null)
                {
                    mUpdatesToDownload = new List<Update>();
                }
                return mUpdatesToDownload;
            }
        }

        /// <summary>
        /// Running totals in bytes, held as Int32, are set by CalculateDownloadSize and then
        /// adjusted by the change handlers.
        /// </summary>
        private Int32 DownloadedSize
        {
            get;
            set;
        }

        /// <summary>
        /// ContinueDownload sets this flag and only the completion handler clears it.
        /// </summary>
        private Boolean IsDownloadingStarted
        {
            get;
            set;
        }

        private Int32 TotalDownloadSize
        {
            get;
            set;
        }
        #endregion

        #region Private methodes
        /// <summary>
        /// The IxleLix version is read from the assembly that holds this code. Only resolved
        /// devices are included, and DeviceInfo throws for an empty model or firmware version,
        /// which ends the check.
        /// </summary>
        private UpdateCheckRequest CreateUpdateCheckRequest()
        {
            UpdateCheckRequest lUpdateCheckRequest = new UpdateCheckRequest(Assembly.GetExecutingAssembly().GetName().Version);

            IDeviceCache lDeviceCache = ObjectFactory.GetInstance<IDeviceCache>();
            foreach (NetworkDevice lDevice in lDeviceCache.Devices.Where(aDevice => aDevice.IsResolved))
            {
                DeviceInfo lDeviceInfo = new DeviceInfo(lDevice.ProductModel, lDevice.FirmwareVersion);
                lUpdateCheckRequest.Devices.Add(lDeviceInfo);
            }

            // подсчет контрольной суммы для файлов прошивок
            ChecksumHelper lChecksumHelper = new ChecksumHelper();
            // Directory.GetFiles without a search option lists only the folder's top level, so
            // files in subfolders are not checksummed.
            String[] lFilesNames = System.IO.Directory.GetFiles(this.Settings.FirmwaresInstallFolder);
            foreach (String lFileName in lFilesNames)
            {
                String lFileChecksum = lChecksumHelper.CalculateFileChecksum(lFileName);
                lUpdateCheckRequest.PresentFirmwareFilesChecksums.Add(lFileChecksum);
            }

            return lUpdateCheckRequest;
        }

        /// <summary>
        /// Every update is written, not only the uninstalled ones, as one verbose message. A null
        /// CustomData prints as {NULL}.
        /// </summary>
        private void LogNotInstalledUpdates()
        {
            StringBuilder lMessage = new StringBuilder();
            lMessage.AppendLine("Some updates have not been installed");
            foreach (Update lUpdate in UpdateManager.Updates)
            {
                lMessage
                    .AppendLine("================");
                lMessage
                    .AppendFormat("ActionName: {0}", lUpdate.ActionName)
                    .AppendLine();
                lMessage
                    .AppendFormat("DownloadState: {0}", lUpdate.DownloadState)
                    .AppendLine();
                lMessage
                    .AppendFormat("InstallState: {0}", lUpdate.InstallState)
                    .AppendLine();
                String lUpdateCustomData = lUpdate.CustomData == null ? "{NULL}" : lUpdate.CustomData.ToString();
                lMessage
                    .AppendFormat("CustomDate: {0}", lUpdateCustomData)
                    .AppendLine();
                lMessage
                    .AppendFormat("Downloaded {0}/{1}", lUpdate.BytesDownloaded, lUpdate.Size)
                    .AppendLine();
                lMessage
                    .AppendFormat("File uri: {0}", lUpdate.DownloadUri)
                    .AppendLine();
                lMessage
                    .AppendFormat("File checksum: {0}", lUpdate.Checksum)
                    .AppendLine();
                lMessage
                    .AppendFormat("File name: {0}", lUpdate.FileName)
                    .AppendLine();
                lMessage
                    .AppendFormat("File BytesDownloaded: {0}", lUpdate.BytesDownloaded)
                    .AppendLine();
                lMessage
                    .AppendFormat("File Size: {0}", lUpdate.Size)
                    .AppendLine();
            }
            LoggerExtensions.WriteVerbose(lMessage.ToString());
        }
        #endregion

        #region Private constants
        /// <summary>
        /// Name of the update cache file, placed under the download folder.
        /// </summary>
        private const String CurrentUpdatesCacheFileName = "CurrentUpdates.xml";
        #endregion

        #region Private fields
        private List<Update> mUpdatesToDownload;

        /// <summary>
        /// Представляет ссылки на файлы для скачивания.
        /// </summary>
        private sealed class CustomFileLink
        {
            #region Public constants

            /// <summary>
            /// These strings are passed to GetProductDownload as file types and also select the
            /// install action in BuildSingleFileUpdate.
            /// </summary>
            public const String IxleLixFileType = "software";
            public const String FirmwareFileType = "firmware";

            #endregion

            #region Public constructors
            /// <summary>
            /// Rejects a non-positive product id, an empty checksum, a checksum that ChecksumHelper
            /// judges malformed, and an empty file type. Any link that exists therefore has all
            /// three values set.
            /// </summary>
            public CustomFileLink(Int32 aProductId, String aChecksum, String aFileType)
            {
                if (aProductId <= 0)
                {
                    String lMessage = "Модель продукта должна быть представлена целым положительным числом.";
                    throw new ArgumentOutOfRangeException("aProductId", lMessage);
                }
                if (String.IsNullOrEmpty(aChecksum))
                {
                    throw new ArgumentNullException("aChecksum", "Контрольная сумма не задана.");
                }
                ChecksumHelper lChecksumHelper = new ChecksumHelper();
                Boolean lIsChecksumCorrect = lChecksumHelper.ValidateChecksumString(aChecksum);
                if (!lIsChecksumCorrect)
                {
                    String lMessage = "Неправильный формат контрольной суммы. Длинна контрольной суммы должна быть равна 32 и состоять только из шестнадцатеричных цифр.";
                    throw new ArgumentException(lMessage);
                }
                if (String.IsNullOrEmpty(aFileType))
                {
                    throw new ArgumentNullException("aFileType", "Тип загружаемого файла не указан.");
                }

                this.ProductId = aProductId;
                this.Checksum = aChecksum;
                this.FileType = aFileType;
            }
            #endregion

            #region Public properties
            public Int32 ProductId { get; private set; }

            public String Checksum { get; private set; }

            public String FileType { get; private set; }

            /// <summary>
            /// This holds the device model string for firmware or the IxleLix version. It is
            /// copied into Update.CustomData.
            /// </summary>
            public Object ProductIdOrIxleLixVersion { get; set; }
            #endregion
        }

        /// <summary>
        /// Представляет данные об устройстве.
        /// </summary>
        /// <seealso cref="UpdateCheckRequest"/>
        private class DeviceInfo
        {
            #region Public constructor
            /// <summary>
            /// Both values must be non-empty. The firmware version is later compared as a string
            /// with the server's latest version.
            /// </summary>
            public DeviceInfo(String aProductModel, String aFirmwareVersion)
            {
                if (String.IsNullOrEmpty(aProductModel))
                {
                    throw new ArgumentNullException("aProductModel", "Модель устройства не задана.");
                }
                if (String.IsNullOrEmpty(aFirmwareVersion))
                {
                    throw new ArgumentNullException("aFirmwareVersion", "Версия прошивки устройства не задана.");
                }

                this.ProductModel = aProductModel;
                this.FirmwareVersion = aFirmwareVersion;
            }
            #endregion

            #region Public properties
            /// <summary>
            /// Модель устройства.
            /// </summary>
            public String ProductModel { get; private set; }

            /// <summary>
            /// Версия прошивки устройства.
            /// </summary>
            public String FirmwareVersion { get; private set; }
            #endregion
        }

        /// <summary>
        /// Представляет информацию о состоянии на клиенте.
        /// </summary>
        /// <seealso cref="DeviceInfo"/>
        private class UpdateCheckRequest
        {
            #region Public constructor
            /// <summary>
            /// Requires the running IxleLix version. Devices and firmware checksums are added
            /// afterwards through the collections, which are created on first use.
            /// </summary>
            public UpdateCheckRequest(Version aIxleLixVersion)
            {
                if (aIxleLixVersion == null)
                {
                    String lMessage = "Текущая версия IxleLix не задана.";
                    throw new ArgumentNullException("aIxleLixVersion", lMessage);
                }
                this.IxleLixVersion = aIxleLixVersion;
            }
            #endregion

            #region Public properties
            /// <summary>
            /// Версия IxleLix.
            /// </summary>
            public Version IxleLixVersion { get; private set; }

            /// <summary>
            /// Устройства зарегистрированные в IxleLix.
            /// </summary>
            public Collection<DeviceInfo> Devices
            {
                get
                {
                    if (mDevices == null)
                    {
                        mDevices = new Collection<DeviceInfo>();
                    }
                    return mDevices;
                }
            }

            /// <summary>
            /// Holds the checksums of the files found in the firmware folder when the request was
            /// built.
            /// </summary>
            public Collection<String> PresentFirmwareFilesChecksums
            {
                get
                {
                    if (mFirmwareFileChecksums == null)
                    {
                        mFirmwareFileChecksums = new Collection<string>();
                    }
                    return mFirmwareFileChecksums;
                }
            }
            #endregion

            #region Private fields

            private Collection<DeviceInfo> mDevices;
            private Collection<String> mFirmwareFileChecksums;

            #endregion
        }
        #endregion
    }
}
