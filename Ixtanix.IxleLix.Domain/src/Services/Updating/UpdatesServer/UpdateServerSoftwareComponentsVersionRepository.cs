/*
 * Supplies the latest application version and per-device firmware data, read from an update-server
 * XML document kept in a local cache file. Every public query first calls GetData. GetData
 * downloads a fresh copy into the file when the copy is older than CacheLifetime and the server
 * host answers, then re-parses the file into Data. The cache file is therefore the only source the
 * parser reads, and a stale copy is still used when the server cannot be reached. Product
 * downloads take a separate path: a query URL is built, fetched directly and handed to
 * DownloadServerDataParser without caching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Extensions;
using Ixtanix.IxleLix.Domain.Services.Networking;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    /// <summary>
    /// Construction only validates and stores settings, and no network or file access happens until
    /// a query is made.
    /// </summary>
    public class UpdateServerSoftwareComponentsVersionRepository : ISoftwareComponentsVersionRepository
    {
        private const int WebRequestTimeout = 10000; //milliseconds

        /// <summary>
        /// One hour, since the four-argument TimeSpan constructor takes days, hours, minutes and
        /// seconds. Setting it to TimeSpan.Zero refreshes whenever the file's age is above zero.
        /// </summary>
        private TimeSpan mCacheLifetime = new TimeSpan(0, 1, 0, 0);
        
        public UpdateServerSoftwareComponentsVersionRepository(
            UpdateServiceSettings aUpdateServiceSettings)
        {
            if (aUpdateServiceSettings == null)
            {
                throw new ArgumentNullException(
                    "aUpdateServiceSettings",
                    "Настройки сервиса обновлений не заданы.");
            }

            if (string.IsNullOrEmpty(
                aUpdateServiceSettings.CachedUpdateServeDataFilePath))
            {
                throw new ArgumentException(
                    "Путь к файлу кэшированных данных не задан в настройках сервиса обновлений.",
                    "aUpdateServiceSettings");
            }

            // Only the path's shape is checked here. The file itself may not exist yet and is
            // created by the first successful download.
            if (!CheckPathToFile(
                aUpdateServiceSettings.CachedUpdateServeDataFilePath))
            {
                throw new ArgumentException(
                    "Неправильный путь к файлу кэшированных данных в настройках сервиса обновлений.",
                    "aUpdateServiceSettings");
            }

            if (aUpdateServiceSettings.UpdateCheckServiceUrl == null)
            {
                throw new ArgumentException(
                    "Не задан URL web-сервиса сервера обновлений.", 
                    "aUpdateServiceSettings");
            }

            if (aUpdateServiceSettings.UpdateCheckServiceUrl == null)
            {
                throw new ArgumentException(
                    "Не задан URL web-сервиса сервера обновлений.",
                    "aUpdateServiceSettings");
            }

            if (aUpdateServiceSettings.DownloadServerProductDownloadsUrl == null)
            {
                throw new ArgumentException(
                    "Не задан URL web-сервиса сервера загрузок.",
                    "aUpdateServiceSettings");
            }

            CachedDataFilePath =
                aUpdateServiceSettings.CachedUpdateServeDataFilePath;

            UpdateServerServiceUrl =
                aUpdateServiceSettings.UpdateCheckServiceUrl;

            UpdateServerDataParser = new UpdateServerDataParser();
            DownloadServerDataParser = new DownloadServerDataParser();
            DownloadServerServiceUrl = aUpdateServiceSettings.DownloadServerProductDownloadsUrl;
        }

        
        public TimeSpan CacheLifetime
        {
            get { return mCacheLifetime; }
            set { mCacheLifetime = value; }
        }

        /// <summary>
        /// This and the two properties below swallow any failure from fetching or parsing and
        /// return a default value (null or 0). Callers cannot tell "no data" from an actual value
        /// of 0 or null in the document.
        /// </summary>
        public Version LatestIxleLixVersion
        {
            get
            {
                Version result;

                try
                {
                    GetData();
                    result = Data.IxleLixVersion;
                }
                catch
                {
                    result = null;
                }

                return result;
            }

        }

        public int IxleLixProductId
        {
            get
            {
                int result;

                try
                {
                    GetData();
                    result = Data.IxleLixProductId;
                }
                catch
                {
                    result = 0;
                }

                return result;
            }
        }

        public string IxleLixChecksum
        {
            get
            {
                string result;

                try
                {
                    GetData();
                    result = Data.IxleLixChecksum;
                }
                catch
                {
                    result = null;
                }

                return result;
            }
        }

        /// <summary>
        /// Unlike the properties, a bad argument still throws. A data failure returns null, as does
        /// a model that no entry lists. If two entries list the same model, SingleOrDefault throws
        /// InvalidOperationException, and that escapes because it sits outside the try.
        /// </summary>
        public IFirmwareVersion GetLatestFirmwareVersionForDevice(string aProductModel)
        {
            if (string.IsNullOrEmpty(aProductModel))
            {
                throw new ArgumentNullException(
                    "aProductModel",
                    "Модель продукта не заданa.");
            }

            try
            {
                GetData();
            }
            catch
            {
                return null;
            }

            ActualFirmwareInfo deviceVersion =
                Data.FirmwareVersions.Where(
                    aFirmwareVersion =>
                        aFirmwareVersion.ProductModels.Contains(aProductModel)
                    ).SingleOrDefault();

            IFirmwareVersion result =
                deviceVersion != null ?
                new UpdateServerFirmwareVersion(
                    deviceVersion.VersionString,
                    deviceVersion.Checksum)
                : null;

            return result;
        }

        /// <summary>
        /// Same lookup as above, returning the parsed entry itself instead of wrapping its version
        /// string and checksum.
        /// </summary>
        public ActualFirmwareInfo GetLatestFirmwareInfoForDevice(string aProductModel)
        {
            if (string.IsNullOrEmpty(aProductModel))
            {
                throw new ArgumentNullException(
                    "aProductModel",
                    "Модель продукта не заданa.");
            }

            try
            {
                GetData();
            }
            catch
            {
                return null;
            }

            ActualFirmwareInfo deviceVersion =
                Data.FirmwareVersions.Where(
                    aFirmwareVersion =>
                        aFirmwareVersion.ProductModels.Contains(aProductModel)
                    ).SingleOrDefault();

            return deviceVersion;
        }

        /// <summary>
        /// Arguments are validated before any network use. Afterwards, every failure is logged and
        /// reported as a null result, including a server error, an unparsable reply or several
        /// downloads sharing the checksum.
        /// </summary>
        public Update GetProductDownload(int aProductId, string aChecksum, string aFileType)
        {
            if (aProductId <= 0)
            {
                throw new ArgumentOutOfRangeException(
                    "aProductId",
                    "Модель продукта должна быть представлена целым положительным числом.");
            }

            if (string.IsNullOrEmpty(aChecksum))
            {
                throw new ArgumentNullException(
                    "aChecksum",
                    "Контрольная сумма не задана.");
            }

            var checksumHelper = new ChecksumHelper();

            if (!checksumHelper.ValidateChecksumString(aChecksum))
            {
                throw new ArgumentException(
                    "Неправильный формат контрольной суммы. Длинна контрольной суммы должна быть равна 32 и состоять только из шестнадцатеричных цифр.");
            }

            if (string.IsNullOrEmpty(aFileType))
            {
                throw new ArgumentNullException(
                    "aFileType",
                    "Тип загружаемого файла не указан.");
            }

            Update result = null;

            try
            {
                IEnumerable<Update> downloads =
                    GetProductDownloads(aProductId, aFileType);

                // The null-conditional handles a null from the parser. The checksum comparison
                // ignores case, so "ABCD…" matches "abcd…".
                result = downloads?.SingleOrDefault(
                        aItem => string.Equals(
                            aItem.Checksum, aChecksum,
                            StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
            }

            return result;
        }
        
        private bool IsCachedDataAvailable
        {
            get
            {
                bool result = File.Exists(CachedDataFilePath);

                return result;
            }
        }

        private string CachedDataFilePath { get; set; }

        /// <summary>
        /// A missing file counts as outdated. With the one-hour lifetime, a file last written 90
        /// minutes ago has an age of 1:30, which is greater than 1:00, so a refresh is attempted.
        /// At exactly 1:00 the copy is still fresh. Both times are UTC, so local clock zone changes
        /// do not affect the age.
        /// </summary>
        private bool IsCacheOutdated
        {
            get
            {
                bool result;

                if (IsCachedDataAvailable)
                {
                    var cachedDataFile = new FileInfo(CachedDataFilePath);

                    DateTime cachedDataFileTime =
                        cachedDataFile.LastWriteTimeUtc;

                    DateTime actualTime =
                        DateTime.Now.ToUniversalTime();

                    TimeSpan cachedDataAge =
                        actualTime.Subtract(cachedDataFileTime);

                    result = cachedDataAge > CacheLifetime;
                }
                else
                {
                    result = true;
                }

                return result;
            }
        }

        private Uri UpdateServerServiceUrl { get; set; }

        private Uri DownloadServerServiceUrl { get; set; }

        /// <summary>
        /// Checks only the host of the update-server URL. The download-server host is never checked
        /// this way.
        /// </summary>
        private bool IsWebServerConnectionAvailable
        {
            get 
            {
                bool result = NetworkUtils.DnsAndPingCheckConnection(UpdateServerServiceUrl.Host);

                return result;
                
            }
        }

        /// <summary>
        /// Replaced on every GetData call with a fresh parse of the file. It is null until the
        /// first successful parse.
        /// </summary>
        private SoftwareComponentsActualVersions Data { get; set; }

        private UpdateServerDataParser UpdateServerDataParser { get; set; }

        private DownloadServerDataParser DownloadServerDataParser { get; set; }

        /// <summary>
        /// UriBuilder.Query replaces any query already on the configured URL. For product 42 and
        /// file type "zip" the query becomes deviceId=42&amp;fileType=zip.
        /// </summary>
        private IEnumerable<Update> GetProductDownloads(int aProductId, string aFileType)
        {
            var builder = new UriBuilder(DownloadServerServiceUrl);
            
            builder.Query = string.Format(
                "{0}={1}&{2}={3}",
                "deviceId", 
                aProductId,
                "fileType",
                aFileType);

            Uri requestUrl = builder.Uri;

            string responseContent = GetInfoFromServer(requestUrl);

            IEnumerable<Update> result = 
                DownloadServerDataParser.ParseData(responseContent);

            return result;
        }
        
        /// <summary>
        /// Returns null rather than throwing when the request or read fails, after logging the
        /// exception. Callers must accept a null content.
        /// </summary>
        private string GetInfoFromServer(Uri aRequestUrl)
        {
            WebRequest request = WebRequest.Create(aRequestUrl);
            
            request.Method = "GET";
            request.Timeout = 5000;
            
            string responseContent = null;
            
            try
            {
                WebResponse response = request.GetResponse();

                using (System.IO.Stream responseStream = response.GetResponseStream())
                {
                    var reader = new StreamReader(responseStream);

                    responseContent = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
            }

            return responseContent;
        }
        
        /// <summary>
        /// Both a file name and a directory part are required. "cache.xml" fails because its
        /// directory part is empty, and "C:\data\" fails because its file name is empty. Exceptions
        /// from Path for invalid input also count as failure.
        /// </summary>
        private bool CheckPathToFile(string aFilePath)
        {
            bool result;

            try
            {
                result = !String.IsNullOrEmpty(Path.GetFileName(aFilePath)) && !String.IsNullOrEmpty(Path.GetDirectoryName(aFilePath));
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Order matters: the refresh must finish writing the file before the existence check and
        /// parse, so that the new copy is read. Parse errors and a missing file both surface as
        /// UpdatesServerException, which the public members catch.
        /// </summary>
        private void GetData()
        {
            if (IsCacheOutdated && IsWebServerConnectionAvailable)
            {
                CacheDataFromWebService();
            }

            if (IsCachedDataAvailable)
            {
                try
                {
                    ParseCachedData();
                }
                catch (Exception ex)
                {
                    throw new UpdatesServerException(
                        "Ошибочный формат данных об актуальных прошивках.", ex);
                }
            }
            else
            {
                throw new UpdatesServerException(
                    "Не удалось получить информацию об актуальных прошивках.");
            }
        }

        /// <summary>
        /// The whole file is read and parsed on each call, so every query costs disk I/O and a full
        /// XML parse.
        /// </summary>
        private void ParseCachedData()
        {
            string xmlString;

            using (StreamReader reader = File.OpenText(CachedDataFilePath))
            {
                xmlString = reader.ReadToEnd();
            }

            Data = UpdateServerDataParser.ParseData(xmlString);
        }

        /// <summary>
        /// Any failure in the request, the read or the write is logged at verbose level and
        /// swallowed. The existing cache file, if any, then remains the data source.
        /// </summary>
        private void CacheDataFromWebService()
        {
            try
            {
                WebRequest request = WebRequest.Create(UpdateServerServiceUrl);
                request.Method = "GET";
                request.Timeout = WebRequestTimeout;
                WebResponse response = request.GetResponse();

                string responseXml;

                using (Stream responseStream = response.GetResponseStream())
                {
                    var reader = new StreamReader(responseStream);

                    responseXml = reader.ReadToEnd();
                }

                // Overwrites the whole file, which also resets its last write time, so the copy
                // counts as fresh for another CacheLifetime. The response is stored unchecked, and
                // content that does not parse causes failures until the next refresh.
                using (var updateInfoCacheFile = new StreamWriter(CachedDataFilePath))
                {
                    updateInfoCacheFile.Write(responseXml);
                }

            }
            catch (Exception ex)
            {
                LoggerExtensions.WriteVerbose("Не удалось получить данные от web-сервиса сервера обновлений или кэшировать их на диск.");
                LoggerExtensions.WriteVerbose(ex.Message);
            }
        }
    }
}
