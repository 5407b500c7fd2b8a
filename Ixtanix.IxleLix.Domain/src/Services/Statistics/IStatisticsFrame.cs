/*
 * Lists the fields of one statistics record about a configuration run: device MAC, product model,
 * firmware at start and end, scenario, outcome and per-service results. Yes/no answers use
 * YesNoEnum, so XML serialization writes them as 0 or 1.
 */
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Ixtanix.IxleLix.Domain.Services.Statistics
{
    interface IStatisticsFrame
    {
        string ConfiguredDeviceMAC { get; set; }
        string ProductModel { get; set; }
        string FirmwareBegin { get; set; }
        string FirmwareEnd { get; set; }
        ScenarioTypeEnum ScenarioType { get; set; }
        YesNoEnum IsConfigurationSucceeded { get; set; }
        YesNoEnum InternetConfiguredFromProvidersDatabase { get; set; }
        ISPInfo ISPInformation { get; set; }
        YesNoEnum HomeplugConfiguredIsHomeplugOn { get; set; }
        YesNoEnum WiFiConfiguredIsWiFiOn { get; set; }
        int PortForwardingConfiguredNumberOfRules { get; set; }
        YesNoEnum IPTVConfigurationIsIpTvConfigured { get; set; }
    }
}
