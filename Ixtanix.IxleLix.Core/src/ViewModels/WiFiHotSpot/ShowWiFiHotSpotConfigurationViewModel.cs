using System;
using System.IO;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;

namespace Ixtanix.IxleLix.Core.ViewModels.WiFiHotSpot
{
    /// <summary>
    /// Page showing the Wi-Fi hotspot settings that were written to the device, in the same text
    /// as the settings file.
    /// </summary>
    public class ShowWiFiHotSpotConfigurationViewModel : ViewModelBase
    {
        public ShowWiFiHotSpotConfigurationViewModel(WiFiHotSpotConfiguration aWiFiHotSpotConfiguration)
        {
            if (aWiFiHotSpotConfiguration == null)
            {
                throw new ArgumentNullException("aWiFiHotSpotConfiguration");
            }

            WiFiHotSpotConfiguration = aWiFiHotSpotConfiguration;
        }

        public WiFiHotSpotConfiguration WiFiHotSpotConfiguration { get; private set; }

        /// <summary>
        /// The settings as text lines; built on every read, so it follows the configuration.
        /// </summary>
        public string ConfigurationText
        {
            get
            {
                using (var lWriter = new StringWriter())
                {
                    new WiFiHotSpotConfigurationWriter(WiFiHotSpotConfiguration).Write(lWriter);
                    return lWriter.ToString();
                }
            }
        }
    }
}
