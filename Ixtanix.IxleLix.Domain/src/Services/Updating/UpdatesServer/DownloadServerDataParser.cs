/*
 * Turns the update server's XML reply into Update objects. ParseData descends from the root data
 * element through DeviceDownloads to FilesList and yields one Update per File child, built from
 * its checksum, HTML description, download URL, file name and size. It is an iterator, so nothing
 * is checked or parsed until the caller starts enumerating.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    /// <summary>
    /// Представляет класс парсера данных, полученных с сервера обновлений. 
    /// Результаты получаются в виде XML.
    /// </summary>
    // ReSharper disable MemberCanBeMadeStatic.Global
    public class DownloadServerDataParser
    // ReSharper restore MemberCanBeMadeStatic.Global
    {
        /// <summary>
        /// Base address for download links; the Uri(Uri, string) constructor keeps an absolute
        /// DownloadURL unchanged and resolves a relative one against this address.
        /// </summary>
        private static readonly Uri IxtanixSite = new Uri("http://downloads.example");

        /// <summary>
        /// Names are created without a namespace, so elements in the XML must not carry one or they
        /// will not match.
        /// </summary>
        private static class XNames
        {
            public static readonly XName ChecksumElement = XName.Get("Checksum");
            public static readonly XName DataElement = XName.Get("data");
            public static readonly XName DescriptionElement = XName.Get("DescriptionHTML");
            public static readonly XName DeviceDownloadsElement = XName.Get("DeviceDownloads");
            public static readonly XName DownloadUrlElement = XName.Get("DownloadURL");
            public static readonly XName FileElement = XName.Get("File");
            public static readonly XName FileNameElement = XName.Get("FileName");
            public static readonly XName FilesListElement = XName.Get("FilesList");
            public static readonly XName SizeInBytesElement = XName.Get("SizeInBytes");
            public static readonly XName FilesTypeElement = XName.Get("FilesType");
        }

        /// <summary>
        /// Возвращает коллекцию объектов <see cref="Update"/>, полученных из XML-строки.
        /// </summary>
        /// <param name="aContent">Исходная XML-строка.</param>
        public IEnumerable<Update> ParseData(string aContent)
        {
            // Because of yield return, this check and the parse below run on the first MoveNext,
            // not when ParseData is called.
            if (String.IsNullOrEmpty(aContent))
            {
                throw new ArgumentNullException("aContent", "XML-данные не заданы.");
            }
            var tXDocument = XDocument.Parse(aContent);
            // Element returns null when a name is absent, so a missing data, DeviceDownloads or
            // FilesList element ends in a NullReferenceException on the next access.
            var tDataElement = tXDocument.Element(XNames.DataElement);
            var tDeviceDownloadsElement = tDataElement.Element(XNames.DeviceDownloadsElement);
            var tFilesListElement = tDeviceDownloadsElement.Element(XNames.FilesListElement);

            //Для каждого объекта File возвращаем отдельное обновление.
            var fileElements = tFilesListElement.Elements(XNames.FileElement);
            // An empty FilesList yields an empty sequence.
            foreach (var tFileElement in fileElements)
            {
                // Each File must contain all five child elements; a missing one throws
                // NullReferenceException at its .Value and stops the enumeration.
                var tChecksumElement = tFileElement.Element(XNames.ChecksumElement);
                string tChecksum = tChecksumElement.Value;

                var tDescriptionElement = tFileElement.Element(XNames.DescriptionElement);
                string tDescription = tDescriptionElement.Value;

                var tDownloadUrlElement = tFileElement.Element(XNames.DownloadUrlElement);
                string tDownloadUrl = tDownloadUrlElement.Value;
                //Если указан относительный путь обновления, то указываем выкачку файла с сервера обновлений Ixtanix
                Uri tDownloadUri = new Uri(IxtanixSite, tDownloadUrl);

                var tFileNameElement = tFileElement.Element(XNames.FileNameElement);
                string tFileName = tFileNameElement.Value;

                var tSizeInBytesElement = tFileElement.Element(XNames.SizeInBytesElement);
                string tSizeInBytesString = tSizeInBytesElement.Value;
                // Int32.Parse throws FormatException for non-numeric text and OverflowException
                // for sizes above Int32.MaxValue, which is about 2 GB.
                int tSizeInBytes = Int32.Parse(tSizeInBytesString);
                yield return new Update
                    {
                        Checksum = tChecksum,
                        DescriptionHTML = tDescription,
                        Size = tSizeInBytes,
                        DownloadUri = tDownloadUri,
                        FileName = tFileName,
                    };
            }
        }
    }
}
