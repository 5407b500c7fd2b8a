/*
 * Holds the outcome of one device configuration run as plain get/set properties, and IsValid
 * decides whether the collected values are complete enough to use. Nothing is checked on
 * assignment, so callers can fill the properties in any order and call IsValid afterwards.
 */
using System;

namespace Ixtanix.IxleLix.Domain.Services.Statistics
{
    public class StatisticsFrame : IStatisticsFrame
    {
        #region Properties

        private string mConfiguredDeviceMAC;
        public string ConfiguredDeviceMAC
        {
            get { return mConfiguredDeviceMAC; }
            set { mConfiguredDeviceMAC = value; }
        }

        private string mProductModel;
        public string ProductModel
        {
            get { return mProductModel; }
            set { mProductModel = value; }
        }

        private string mFirmwareBegin;
        public string FirmwareBegin
        {
            get { return mFirmwareBegin; }
            set { mFirmwareBegin = value; }
        }

        private string mFirmwareEnd;
        public string FirmwareEnd
        {
            get { return mFirmwareEnd; }
            set { mFirmwareEnd = value; }
        }

        private ScenarioTypeEnum mScenarioType;
        public ScenarioTypeEnum ScenarioType
        {
            get { return mScenarioType; }
            set { mScenarioType = value; }
        }

        private YesNoEnum mIsConfigurationSucceeded;
        public YesNoEnum IsConfigurationSucceeded
        {
            get { return mIsConfigurationSucceeded; }
            set { mIsConfigurationSucceeded = value; }
        }

        private YesNoEnum mInternetConfiguredFromProvidersDatabase;
        public YesNoEnum InternetConfiguredFromProvidersDatabase
        {
            get { return mInternetConfiguredFromProvidersDatabase; }
            set { mInternetConfiguredFromProvidersDatabase = value; }
        }

        private ISPInfo mISPInformation;
        public ISPInfo ISPInformation
        {
            get { return mISPInformation; }
            set { mISPInformation = value; }
        }

        private YesNoEnum mHomeplugConfiguredIsHomeplugOn;
        public YesNoEnum HomeplugConfiguredIsHomeplugOn
        {
            get { return mHomeplugConfiguredIsHomeplugOn; }
            set { mHomeplugConfiguredIsHomeplugOn = value; }
        }

        private YesNoEnum mWiFiConfiguredIsWiFiOn;
        public YesNoEnum WiFiConfiguredIsWiFiOn
        {
            get { return mWiFiConfiguredIsWiFiOn; }
            set { mWiFiConfiguredIsWiFiOn = value; }
        }

        /// <summary>
        /// A count of port forwarding rules; IsValid rejects a negative value but accepts zero.
        /// </summary>
        private int mPortForwardingConfiguredNumberOfRules;
        public int PortForwardingConfiguredNumberOfRules
        {
            get { return mPortForwardingConfiguredNumberOfRules; }
            set { mPortForwardingConfiguredNumberOfRules = value; }
        }

        private YesNoEnum mIPTVConfigurationIsIpTvConfigured;
        public YesNoEnum IPTVConfigurationIsIpTvConfigured
        {
            get { return mIPTVConfigurationIsIpTvConfigured; }
            set { mIPTVConfigurationIsIpTvConfigured = value; }
        }

        #endregion

        /// <summary>
        /// Returns true only when all four identity strings are non-empty, the rule count is not
        /// negative and, if both InternetConfiguredFromProvidersDatabase and
        /// IsConfigurationSucceeded are Yes, ISPInformation is set. The first failing check returns
        /// false at once, and the later checks are not evaluated.
        /// </summary>
        public bool IsValid()
        {
            bool result = false;

            // A null or empty value in any of these four fields fails validation. A
            // whitespace-only string passes, because IsNullOrEmpty does not trim.
            if (String.IsNullOrEmpty(ConfiguredDeviceMAC) ||
                String.IsNullOrEmpty(ProductModel) ||
                String.IsNullOrEmpty(FirmwareBegin) ||
                String.IsNullOrEmpty(FirmwareEnd))
            {
                return result;
            }

            if (PortForwardingConfiguredNumberOfRules < 0)
            {
                return result;
            }

            // ISP details are required only when the internet settings came from the providers
            // database and the configuration succeeded. With any other combination, such as No and
            // Yes, a null ISPInformation still passes.
            if (InternetConfiguredFromProvidersDatabase == YesNoEnum.Yes && IsConfigurationSucceeded == YesNoEnum.Yes)
            {
                if (ISPInformation == null)
                {
                    return result;
                }
            }

            result = true;
            return result;
        }
    }
}
