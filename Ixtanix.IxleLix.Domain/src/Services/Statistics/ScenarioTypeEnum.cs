/*
 * Scenario types for statistics; XmlEnum serializes each one as a short code, for example Internet
 * as WAN.
 */
using System;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.Statistics
{
    [Serializable]
    public enum ScenarioTypeEnum
    {
        [XmlEnum("WAN")] Internet,
        [XmlEnum("WLAN")] WiFiHotSpot,
        [XmlEnum("HPAV")] HomePlug,
        [XmlEnum("VOIP")] VOIP,
        [XmlEnum("IPTV")] IPTV,
        [XmlEnum("PFWD")] PortForwarding
    }
}
