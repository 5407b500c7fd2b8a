/*
 * Collects a statistics record from a finished configuration frame, the cached devices, the OS,
 * the program version and the installed .NET versions, then posts it as XML to the configured
 * server. The record is built on the caller's thread and only the HTTP send runs on a thread-pool
 * thread. A slow or unreachable server does not block the caller, and send failures end in the
 * log.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;
using StructureMap;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Networking;

namespace Ixtanix.IxleLix.Domain.Services.Statistics
{
    /// <summary>
    /// Sends usage statistics to the statistics server: the <see cref="StatisticsDTO"/> XML by POST.
    /// </summary>
    public class StatisticsService
    {
        private const string cDotNetVersionsKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";

        public StatisticsService(Uri aStatisticsUrl)
        {
            if (aStatisticsUrl == null)
            {
                throw new ArgumentNullException("aStatisticsUrl", "Адрес сервера статистики не задан.");
            }

            this.StatisticsUrl = aStatisticsUrl;
        }

        public Uri StatisticsUrl { get; private set; }

        /// <summary>
        /// Builds the record at once and posts it on a pool thread; a send error is only logged.
        /// </summary>
        public void SendStatisticsAsync(StatisticsFrame aFrame)
        {
            // Building the record before queuing reads the device cache and the registry on the
            // calling thread and captures the finished record in the closure; the pool thread only
            // serializes and posts it.
            StatisticsDTO lStatistics = this.CreateStatistics(aFrame);
            ThreadPool.QueueUserWorkItem(aState => this.SendStatistics(lStatistics));
        }

        private StatisticsDTO CreateStatistics(StatisticsFrame aFrame)
        {
            StatisticsDTO lStatistics = new StatisticsDTO
                {
                    ConfiguredDeviceMAC = aFrame.ConfiguredDeviceMAC,
                    ProductModel = aFrame.ProductModel,
                    FirmwareBegin = aFrame.FirmwareBegin,
                    FirmwareEnd = aFrame.FirmwareEnd,
                    ScenarioType = aFrame.ScenarioType,
                    IsConfigurationSucceeded = aFrame.IsConfigurationSucceeded,
                    InternetConfiguredFromProvidersDatabase = aFrame.InternetConfiguredFromProvidersDatabase,
                    ISPInformation = aFrame.ISPInformation,
                    HomeplugConfiguredIsHomeplugOn = aFrame.HomeplugConfiguredIsHomeplugOn,
                    WiFiConfiguredIsWiFiOn = aFrame.WiFiConfiguredIsWiFiOn,
                    PortForwardingConfiguredNumberOfRules = aFrame.PortForwardingConfiguredNumberOfRules,
                    IPTVConfigurationIsIpTvConfigured = aFrame.IPTVConfigurationIsIpTvConfigured,
                    WinVerMajor = Environment.OSVersion.Version.Major,
                    WinVerMinor = Environment.OSVersion.Version.Minor,
                    IxleLixVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    IsWin64 = Environment.Is64BitOperatingSystem ? YesNoEnum.Yes : YesNoEnum.No,
                };

            // Every cached device with a known MAC adds its formatted address, and devices without
            // one are skipped rather than throwing.
            IDeviceCache lDeviceCache = ObjectFactory.GetInstance<IDeviceCache>();
            lStatistics.FoundDevicesMACs.AddRange(lDeviceCache.Devices
                .Where(aDevice => aDevice.MacAddress != null)
                .Select(aDevice => aDevice.MacAddress.GetDeviceFormattedMAC()));

            // OpenSubKey returns null when the key is absent, which leaves DotNetVersions empty;
            // only subkey names starting with "v" are kept as versions.
            using (RegistryKey lKey = Registry.LocalMachine.OpenSubKey(cDotNetVersionsKey))
            {
                if (lKey != null)
                {
                    lStatistics.DotNetVersions.AddRange(lKey.GetSubKeyNames().Where(aName => aName.StartsWith("v")));
                }
            }

            return lStatistics;
        }

        private void SendStatistics(StatisticsDTO aStatistics)
        {
            try
            {
                WebRequest lRequest = WebRequest.Create(this.StatisticsUrl);
                lRequest.Method = "POST";
                lRequest.ContentType = "text/xml; charset=utf-8";
                using (Stream lRequestStream = lRequest.GetRequestStream())
                {
                    new XmlSerializer(typeof(StatisticsDTO)).Serialize(lRequestStream, aStatistics);
                }
                // The response is fetched and closed so the request completes and its connection
                // is released; its content is ignored.
                lRequest.GetResponse().Close();
            }
            catch (Exception lException)
            {
                // Any failure of the send, from connecting to reading the response, is logged and
                // swallowed, because an unhandled exception on a pool thread would end the
                // process.
                ExceptionHandlingPolicy.LogException(lException);
            }
        }
    }
}
