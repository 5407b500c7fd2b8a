/*
 * Yes/no flag that XML serialization writes as 0 or 1.
 */
using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Ixtanix.IxleLix.Domain.Services.Statistics
{
    [Serializable]
    public enum YesNoEnum
    {
        [XmlEnum("0")] No,
        [XmlEnum("1")] Yes,
    }
}
