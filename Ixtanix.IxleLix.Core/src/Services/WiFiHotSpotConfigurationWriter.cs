/*
 * Formats a WiFi hotspot configuration as Russian-language text lines written to a TextWriter. The
 * constructor stores a non-null configuration. Write picks a layout by HotSpotMode, and for
 * secured modes it asks GetWiFiHotSpotMode for the display name of the security protocol.
 */
using System;
using System.IO;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;

namespace Ixtanix.IxleLix.Core.Services
{
    public class WiFiHotSpotConfigurationWriter
    {
        public WiFiHotSpotConfigurationWriter(WiFiHotSpotConfiguration aHotSpotConfiguration)
        {
            if (aHotSpotConfiguration == null)
            {
                throw new ArgumentNullException("aHotSpotConfiguration");
            }


            HotSpotConfiguration = aHotSpotConfiguration;
        }

        /// <summary>
        /// Inactive gives one status line. Open gives a status line plus the SSID and channel.
        /// Every other mode gives the SSID, channel, protocol and access key. The writer is neither
        /// flushed nor closed here.
        /// </summary>
        public void Write(TextWriter aWriter)
        {
            if (aWriter == null)
            {
                throw new ArgumentNullException("aWriter");
            }

            switch (HotSpotConfiguration.HotSpotMode)
            {
                case HotSpotMode.Inactive:
                    {
                        aWriter.WriteLine("WiFi точка доступа выключена.");
                        break;
                    }
                case HotSpotMode.Open:
                    {
                        aWriter.WriteLine("Доступ к WiFi точке доступа открыт.");
                        aWriter.WriteLine("Имя сети (SSID): {0}", HotSpotConfiguration.HotSpotName);
                        aWriter.WriteLine("WiFi канал: {0}", HotSpotConfiguration.Channel);
                        break;
                    }
                // Any mode not named above lands here, including a value outside the enum. In that
                // case the SSID and channel are already written when GetWiFiHotSpotMode throws
                // ArgumentOutOfRangeException, which leaves partial output.
                default:
                    {
                        aWriter.WriteLine("Имя сети (SSID): {0}", HotSpotConfiguration.HotSpotName);
                        aWriter.WriteLine("WiFi канал: {0}", HotSpotConfiguration.Channel);
                        aWriter.WriteLine("Протокол безопасности: {0}", GetWiFiHotSpotMode());
                        aWriter.WriteLine("Ключ доступа: {0}", HotSpotConfiguration.AccessKey);
                        break;
                    }
            }

        }

        private WiFiHotSpotConfiguration mHotSpotConfiguration;

        private WiFiHotSpotConfiguration HotSpotConfiguration
        {
            get { return mHotSpotConfiguration; }
            set { mHotSpotConfiguration = value; }
        }

        private String GetWiFiHotSpotMode()
        {
            switch (HotSpotConfiguration.HotSpotMode)
            {
                // Write never reaches these cases because it handles Inactive and Open itself;
                // returning an empty string still gives these values a defined result.
                case HotSpotMode.Inactive:
                case HotSpotMode.Open:
                    return string.Empty;
                case HotSpotMode.Wep64:
                    return "WEP (64 bit)";
                case HotSpotMode.Wep128:
                    return "WEP (128 bit)";
                case HotSpotMode.Wep256:
                    return "WEP (256 bit)";
                case HotSpotMode.Wpa:
                    return "WPA";
                case HotSpotMode.WpaPsk:
                    return "WPA PSK";
                case HotSpotMode.Wpa2:
                    return "WPA2";
                case HotSpotMode.Wpa2Psk:
                    return "WPA2 PSK";
                // The message carries both the value and the full enum type name; an unlisted
                // numeric value such as 42 is reported as 42 together with the HotSpotMode type
                // name.
                default:
                    throw new ArgumentOutOfRangeException(String.Format("Встречен неизвестный элемент '{0}' перечисления '{1}'.", HotSpotConfiguration.HotSpotMode, HotSpotConfiguration.HotSpotMode.GetType().FullName));
            }
        }
    }
}
