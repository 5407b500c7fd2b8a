using System.Collections.Generic;
using System.Xml.Serialization;


namespace Ixtanix.IxleLix.Domain.Services.Statistics
{
    /// <summary>Contains info on which nessary statistics should be collected and what algorithm should be used while doing so</summary>
    [System.Serializable]
    [XmlRoot("params")]
    public class StatisticsDTO: IStatisticsFrame
    {
        /// <summary>GateWay which we're statistically analyzing</summary>
        [XmlElement("DeviceMAC")]
        public string ConfiguredDeviceMAC { get; set; }

        /// <summary>Configured device model</summary>
        [XmlElement("ProductModel")]
        public string ProductModel { get; set; }

        /// <summary>Start of configured device's firmware version</summary>
        [XmlElement("FirmwareBeg")]
        public string FirmwareBegin { get; set; }

        /// <summary>End of configured device's firmware version</summary>
        [XmlElement("FirmwareEnd")]
        public string FirmwareEnd { get; set; }

        /// <summary>Version of currently used operating system (Major version)</summary>
        [XmlElement("WinVerMajor")]
        public int WinVerMajor { get; set; }

        /// <summary>Version of currently used operating system (Minor version)</summary>
        [XmlElement("WinVerMinor")]
        public int WinVerMinor { get; set; }

        /// <summary>Version of currently used product</summary>
        [XmlElement("NFVer")]
        public string IxleLixVersion { get; set; }

        /// <summary>Configuration scenario (Internet, Remote management, etc.)</summary>
        [XmlElement("MasterType")]
        public ScenarioTypeEnum ScenarioType { get; set; }

        /// <summary>Has Configuration been succes or not</summary>
        [XmlElement("MasterSuccess")]
        public YesNoEnum IsConfigurationSucceeded { get; set; }

        /// <summary>Was Internet configured from the providers database</summary>
        [XmlElement("MasterDB")]
        public YesNoEnum InternetConfiguredFromProvidersDatabase { get; set; }

        /// <summary>How was this product enterd to the device</summary>
        [XmlElement("TypeSource")]
        public IxleLixDistrSourceEnum IxleLixDistrSource { get; set; }

        /// <summary>Information about ISP, also check InternetConfiguredFromProvidersDatabase</summary>
        [XmlElement("ISP")]
        public ISPInfo ISPInformation { get; set; }

        /// <summary>Is Yandex bar installed</summary>
        [XmlElement("YB")]
        public YesNoEnum YandexBarInstalled { get; set; }

        /// <summary>List of devices found at search time</summary>
        [XmlArray("ListMAC")]
        [XmlArrayItem("MAC", IsNullable = false)]
        public List<string> FoundDevicesMACs { get; set; }

        /// <summary>Is windows running 64 bit processor?</summary>
        [XmlElement("IsWin64")]
        public YesNoEnum IsWin64 { get; set; }

        /// <summary>Installed .Net versions</summary>
        [XmlArrayItem("VER", IsNullable = false)]
        [XmlArray("DOTNET")]
        public List<string> DotNetVersions { get; set; }

        /// <summary>Is Homeplug turned on</summary>
        [XmlElement("StatusHPAV")]
        public YesNoEnum HomeplugConfiguredIsHomeplugOn { get; set; }

        /// <summary>Is WiFi turned on</summary>
        [XmlElement("StatusWLAN")]
        public YesNoEnum WiFiConfiguredIsWiFiOn { get; set; }

        /// <summary>Number of port forward roules</summary>
        [XmlElement("StatusPFWD")]
        public int PortForwardingConfiguredNumberOfRules { get; set; }

        /// <summary>Is IPTV configured</summary>
        [XmlElement("StatusIPTV")]
        public YesNoEnum IPTVConfigurationIsIpTvConfigured { get; set; }

        /// <summary>
        /// XmlSerializer can build this type through its parameterless constructor even though it
        /// is internal, so instances come either from this assembly or from deserialization. Keep a
        /// parameterless constructor, or reading the XML back will fail.
        /// </summary>
        internal StatisticsDTO()
        {
            // Strings start empty so that the XML output holds empty elements instead of dropping
            // them as null.
            ConfiguredDeviceMAC = string.Empty;
            ProductModel = string.Empty;
            FirmwareBegin = string.Empty;
            FirmwareEnd = string.Empty;
            // A zero major and minor version stays in the report as 0.0 whenever the operating
            // system version is never filled in, because ints always serialize.
            WinVerMajor = WinVerMinor = 0;
            IxleLixVersion = string.Empty;
            // Every frame reports the Internet scenario unless a caller sets another one, so the
            // default cannot be told apart from a real Internet run.
            ScenarioType = ScenarioTypeEnum.Internet;
            // All yes/no flags start at No, so a feature that was never checked reads the same as
            // one found off or failed.
            IsConfigurationSucceeded = YesNoEnum.No;
            InternetConfiguredFromProvidersDatabase = YesNoEnum.No;
            IxleLixDistrSource = IxleLixDistrSourceEnum.Unknown;
            YandexBarInstalled = YesNoEnum.No;
            // The lists start empty rather than null, so callers can add MACs and versions without
            // a null check. An empty list is written as an empty ListMAC or DOTNET element instead
            // of being left out.
            FoundDevicesMACs = new List<string>();
            IsWin64 = YesNoEnum.No;
            DotNetVersions = new List<string>();
            HomeplugConfiguredIsHomeplugOn = YesNoEnum.No;
            WiFiConfiguredIsWiFiOn = YesNoEnum.No;
            PortForwardingConfiguredNumberOfRules = 0;
            IPTVConfigurationIsIpTvConfigured = YesNoEnum.No;
        }
    }
}
