/*
 * Writes the whole update list to one XML file and reads it back. Each Update becomes an Update
 * element with scalar values as attributes and DescriptionHTML as a child element. Save rewrites
 * the file, and Load rebuilds new Update objects from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Keeps the list of updates and their download and install states in an XML file.
    /// </summary>
    public class XmlFileUpdateInfoRepository : IUpdateInfoRepository
    {
        /// <summary>
        /// This lock only serializes Save and Load on this instance. A second instance with the
        /// same path does not share it.
        /// </summary>
        private readonly object mSyncRoot = new object();

        public XmlFileUpdateInfoRepository(string aFilePath)
        {
            if (String.IsNullOrEmpty(aFilePath))
            {
                throw new ArgumentNullException("aFilePath", "Путь к файлу не задан.");
            }

            this.FilePath = aFilePath;
        }

        public string FilePath { get; private set; }

        public void Save(IEnumerable<Update> aUpdates)
        {
            // Null strings and a null Uri or CustomData are written as empty strings, and the
            // enums are written by name. ToList builds the whole tree from the updates before the
            // lock is taken.
            XElement lRoot = new XElement("Updates",
                aUpdates.Select(aUpdate => new XElement("Update",
                    new XAttribute("FileName", aUpdate.FileName ?? String.Empty),
                    new XAttribute("DownloadUri", aUpdate.DownloadUri == null ? String.Empty : aUpdate.DownloadUri.ToString()),
                    new XAttribute("Checksum", aUpdate.Checksum ?? String.Empty),
                    new XAttribute("Size", aUpdate.Size),
                    new XAttribute("BytesDownloaded", aUpdate.BytesDownloaded),
                    new XAttribute("ActionName", aUpdate.ActionName ?? String.Empty),
                    new XAttribute("CustomData", aUpdate.CustomData == null ? String.Empty : aUpdate.CustomData.ToString()),
                    new XAttribute("DownloadState", aUpdate.DownloadState),
                    new XAttribute("InstallState", aUpdate.InstallState),
                    new XElement("DescriptionHTML", aUpdate.DescriptionHTML ?? String.Empty))).ToList());

            lock (this.mSyncRoot)
            {
                // The file is replaced entirely on each call; nothing is merged with its earlier
                // content.
                lRoot.Save(this.FilePath);
            }
        }

        public IEnumerable<Update> Load()
        {
            XElement lRoot;
            lock (this.mSyncRoot)
            {
                if (!File.Exists(this.FilePath))
                {
                    // A missing file, for example on the first run, yields an empty list rather
                    // than an error.
                    return new List<Update>();
                }
                lRoot = XElement.Load(this.FilePath);
            }

            // DownloadFolder is not stored, so it must be set again before FilePath is used.
            // CustomData comes back as a string whatever type was saved. The explicit int casts
            // throw if an attribute is missing. No events fire here, because the new objects have
            // no subscribers yet.
            return lRoot.Elements("Update").Select(aElement => new Update
                {
                    FileName = (string)aElement.Attribute("FileName"),
                    DownloadUri = new Uri((string)aElement.Attribute("DownloadUri")),
                    Checksum = (string)aElement.Attribute("Checksum"),
                    Size = (int)aElement.Attribute("Size"),
                    BytesDownloaded = (int)aElement.Attribute("BytesDownloaded"),
                    ActionName = (string)aElement.Attribute("ActionName"),
                    CustomData = (string)aElement.Attribute("CustomData"),
                    DownloadState = (UpdateDownloadState)Enum.Parse(typeof(UpdateDownloadState), (string)aElement.Attribute("DownloadState")),
                    InstallState = (UpdateInstallState)Enum.Parse(typeof(UpdateInstallState), (string)aElement.Attribute("InstallState")),
                    DescriptionHTML = (string)aElement.Element("DescriptionHTML"),
                }).ToList();
        }
    }
}
