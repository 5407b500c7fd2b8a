/*
 * Where the IxleLix distribution came from; XmlEnum makes each value serialize as its digit, 0 to
 * 3.
 */
using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Ixtanix.IxleLix.Domain.Services.Statistics
{
    [Serializable]
    public enum IxleLixDistrSourceEnum
    {
        [XmlEnum("0")] Unknown,
        [XmlEnum("1")] Downloaded,
        [XmlEnum("2")] FromDeviceBox,
        [XmlEnum("3")] ProviderVersion
    }
}
