/*
 * Reads an XML document describing the latest releases of the main application and of device
 * firmware, and turns it into a SoftwareComponentsActualVersions object. ParseData reads the
 * application version and its download record from the root element, then walks the
 * DeviceActualVersion entries. For each entry, ParseDeviceActualVersionElement collects the
 * entry's version, product models and firmware version string. Both paths hand their DownloadFile
 * element to ParseDownloadFileElement, which supplies the product id and checksum. Element and
 * attribute names are matched against the fixed set in XNames.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    /// <summary>
    /// Has no state apart from the static name table, so one instance can parse any number of
    /// documents.
    /// </summary>
    public class UpdateServerDataParser
    {
        /// <summary>
        /// XML names with no namespace, compared exactly and case-sensitively, so a document must
        /// use these names verbatim.
        /// </summary>
        private static class XNames
        {
            public static readonly XName ActualFirmwareElement = XName.Get("ActualFirmware");
            public static readonly XName ChecksumAttribute = XName.Get("Checksum");
            public static readonly XName DeviceActualVersionsElement = XName.Get("DeviceActualVersions");
            public static readonly XName DownloadFileElement = XName.Get("DownloadFile");
            public static readonly XName IxleLixCurrentVersion = XName.Get("NFCurrentVersion");
            public static readonly XName IxleLixVersionAttribute = XName.Get("NFVersion");
            public static readonly XName IxleLixVersionsInfoElement = XName.Get("NFVersionsInfo");
            public static readonly XName ProductIdAttribute = XName.Get("ProductId");
            public static readonly XName ProductModelsElement = XName.Get("ProductModels");
            public static readonly XName RasVersionAttribute = XName.Get("RASVersion");
            public static readonly XName StringElement = XName.Get("string");
            public static readonly XName VersionAttribute = XName.Get("Version");
            public static readonly XName DeviceActualVersionElement = XName.Get("DeviceActualVersion");
        }

        /// <summary>
        /// Expects a root NFVersionsInfo holding NFCurrentVersion (Version attribute, DownloadFile
        /// child) and DeviceActualVersions with DeviceActualVersion children. Malformed XML makes
        /// XDocument.Parse throw. A missing required element or attribute gives a null that is then
        /// dereferenced, so it throws too.
        /// </summary>
        public SoftwareComponentsActualVersions ParseData(string aContent)
        {
            // An empty string is rejected with the same exception type as null.
            if (string.IsNullOrEmpty(aContent))
            {
                throw new ArgumentNullException("aContent", "XML-данные не заданы.");
            }

            XDocument root = XDocument.Parse(aContent);

            XElement versionsInfoElement = root.Element(XNames.IxleLixVersionsInfoElement);

            XElement curVersionElement = versionsInfoElement.Element(XNames.IxleLixCurrentVersion);
            XAttribute versionAttr = curVersionElement.Attribute(XNames.VersionAttribute);
            string versionValueString = versionAttr.Value;
            // System.Version needs two to four dot-separated integers. "2.1.0" parses, but "2" or
            // "2.x" throws.
            var ixleLixVersion = new Version(versionValueString);

            XElement ixleLixDownloadInfo = curVersionElement.Element(XNames.DownloadFileElement);
            int ixleLixProductId;
            string archiveCheckSum;
            // The boolean result is discarded here. If NFCurrentVersion has no DownloadFile, the
            // result is built with product id 0 and a null checksum rather than failing.
            ParseDownloadFileElement(ixleLixDownloadInfo, out ixleLixProductId, out archiveCheckSum);

            var versionsInfo = new SoftwareComponentsActualVersions(ixleLixVersion,
                                                                    ixleLixProductId,
                                                                    archiveCheckSum);

            XElement deviceActualVersionsElement = versionsInfoElement.Element(XNames.DeviceActualVersionsElement);
            
            // Only direct DeviceActualVersion children are read. An empty DeviceActualVersions
            // element leaves FirmwareVersions empty.
            IEnumerable<XElement> deviceActualVersions = deviceActualVersionsElement.Elements(
                                                                            XNames.DeviceActualVersionElement
                                                                  );
            foreach (XElement deviceActualVersionElement in deviceActualVersions)
            {
                int productId;
                string checksum;
                IEnumerable<string> productModels;
                string versionString;
                Version actualIxleLixVersion;

                bool parseResult = ParseDeviceActualVersionElement(deviceActualVersionElement,
                                                  out productId,
                                                  out checksum,
                                                  out productModels,
                                                  out versionString,
                                                  out actualIxleLixVersion);

                // An entry whose ActualFirmware lacks a DownloadFile returns false and is left
                // out. Its other fields have already been parsed, so a bad NFVersion or missing
                // ProductModels still throws first.
                if (parseResult){
                    var deviceVersionInfo= new ActualFirmwareInfo(productId,
                                              checksum,
                                              productModels,
                                              versionString,
                                              actualIxleLixVersion);

                    versionsInfo.FirmwareVersions.Add(deviceVersionInfo);
                }
            }

            return versionsInfo;
        }

        /// <summary>
        /// Returns false only when the download record is absent. Every other missing piece throws.
        /// All out values are assigned before returning, as the caller requires.
        /// </summary>
        private bool ParseDeviceActualVersionElement(XElement aDeviceActualVersionElement,
                                                       out int aProductId,
                                                       out string aChecksum,
                                                       out IEnumerable<string> aProductModels,
                                                       out string aVersionString,
                                                       out Version aActualIxleLixVersion)
        {
            XAttribute ixleLixVersionAttribute = aDeviceActualVersionElement.Attribute(XNames.IxleLixVersionAttribute);
            string ixleLixVersionString = ixleLixVersionAttribute.Value;
            aActualIxleLixVersion = new Version(ixleLixVersionString);

            XElement productModelsElement = aDeviceActualVersionElement.Element(XNames.ProductModelsElement);
            IEnumerable<XElement> modelStringElements = productModelsElement.Elements(XNames.StringElement);
            // Models keep document order and duplicates. An entry with ProductModels but no string
            // children gets an empty collection, so no lookup by model will match it.
            var modelStrings = new Collection<string>();
            foreach (string modelString in modelStringElements.Select(aStringElement => aStringElement.Value)) {
                modelStrings.Add(modelString);
            }
            aProductModels = modelStrings;

            XElement actualFirmwareElement = aDeviceActualVersionElement.Element(XNames.ActualFirmwareElement);
            XAttribute rasVerionAttribute = actualFirmwareElement.Attribute(XNames.RasVersionAttribute);
            aVersionString = rasVerionAttribute.Value;

            XElement downloadFileElement = actualFirmwareElement.Element(XNames.DownloadFileElement);

            bool parseResult = ParseDownloadFileElement(downloadFileElement,
                                                        out aProductId,
                                                        out aChecksum);
            return parseResult;
        }

        /// <summary>
        /// A null element is treated as "no download info": the outputs become 0 and null and the
        /// method returns false. A present element must carry both attributes.
        /// </summary>
        private bool ParseDownloadFileElement(XElement aDownloadFileElement, 
                                                     out int aProductId, 
                                                     out string aChecksum)
        {
            if (aDownloadFileElement == null)
            { 
                aProductId=0;
                aChecksum = null;
                return false;
            }

            XAttribute productIdAttribute = aDownloadFileElement.Attribute(XNames.ProductIdAttribute);
            string productIdString = productIdAttribute.Value;
            // The ProductId text must be a plain integer. "17" gives 17, while "" or "17a" makes
            // int.Parse throw.
            aProductId = int.Parse(productIdString);

            XAttribute checksumAttribute = aDownloadFileElement.Attribute(XNames.ChecksumAttribute);
            aChecksum = checksumAttribute.Value;

            return true;
        }
    }
}
