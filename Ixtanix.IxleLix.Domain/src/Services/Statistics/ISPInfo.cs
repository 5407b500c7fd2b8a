/*
 * Serializes the chosen provider as one slash-joined string in the element's text and parses it
 * back. The XML therefore holds a single text value for each ISPInfo instead of child elements.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.Statistics
{
    /// <summary>
    /// Provider from the providers database with which the Internet was configured.
    /// Written to the statistics as "COUNTRY/CITY/PROVIDER/TARIFF".
    /// </summary>
    [Serializable]
    public class ISPInfo : IXmlSerializable
    {
        private const char cSeparator = '/';

        public string Country { get; set; }

        public string City { get; set; }

        public string Name { get; set; }

        public string Tariff { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader aReader)
        {
            // Splitting into at most four parts keeps any further slash inside Tariff, so
            // "A/B/C/D/E" gives Tariff "D/E"; fewer parts leave the later fields null.
            string[] lParts = aReader.ReadElementContentAsString().Split(new[] { cSeparator }, 4);
            Country = lParts[0];
            City = lParts.Length > 1 ? lParts[1] : null;
            Name = lParts.Length > 2 ? lParts[2] : null;
            Tariff = lParts.Length > 3 ? lParts[3] : null;
        }

        public void WriteXml(XmlWriter aWriter)
        {
            aWriter.WriteString(String.Join(cSeparator.ToString(), Country, City, Name, Tariff));
        }
    }
}
