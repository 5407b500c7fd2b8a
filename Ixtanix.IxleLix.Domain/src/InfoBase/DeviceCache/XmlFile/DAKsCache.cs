/*
 * Keeps a list of DAKCode values in one XML file named DAKS.xml inside a given directory. The
 * constructor creates the directory when needed and fixes the file path and an XmlSerializer for
 * DAKCode arrays. Load returns an empty list when the file does not exist. Save replaces the file
 * with the given list.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    public class DAKsCache
    {
        /// <summary>
        /// The fullpath-filename of our cache-file
        /// </summary>
        private readonly string mCacheFilePath;
        private readonly XmlSerializer mXmlSerializer;
        private const string cDaksFileName = "DAKS.xml";

        /// <summary>
        /// a new instance of type <see cref="DAKsCache"/>
        /// </summary>
        public DAKsCache(string aCacheDirPath)
        {
            // An empty or null directory would make the file path meaningless, so construction
            // fails at once.
            if (string.IsNullOrEmpty(aCacheDirPath))
            {
                throw new ArgumentException("Must not be null or empty", "aCacheDirPath");
            }

            if (!Directory.Exists(aCacheDirPath))
            {
                // Created here so that a later Save can open the file without a missing-directory
                // error.
                Directory.CreateDirectory(aCacheDirPath);
            }

            mCacheFilePath = Path.Combine(aCacheDirPath, cDaksFileName);
            // The array type must match the root element that Save writes, or Deserialize fails.
            mXmlSerializer = new XmlSerializer(typeof(DAKCode[]));
        }

        /// <summary>
        /// Loads all daks stored in cache
        /// </summary>
        public List<DAKCode> Load()
        {
            var lResult = new List<DAKCode>();
            if (!File.Exists(mCacheFilePath))
            {
                // No file yet means an empty cache, not an error.
                return lResult;
            }

            DAKCode[] lDaks;

            using (FileStream lStream = File.Open(mCacheFilePath, FileMode.Open, FileAccess.Read))
            {
                // DTDs are prohibited and no resolver is set, so the reader loads no external
                // entities from the file.
                var lReader = new XmlTextReader(lStream) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                lDaks = (DAKCode[])mXmlSerializer.Deserialize(lReader);
            }

            if (lDaks != null)
            {
                // A null result from Deserialize leaves the list empty.
                lResult.AddRange(lDaks);
            }

            return lResult;
        }

        /// <summary>
        /// Saves the given list of Daks overwriting current cache
        /// </summary>
        public void Save(List<DAKCode> aDaks)
        {
            // FileMode.Create truncates an existing file, so the previous cache is fully replaced;
            // a null list throws before anything is written.
            using (FileStream lStream = File.Open(mCacheFilePath, FileMode.Create, FileAccess.Write))
            {
                mXmlSerializer.Serialize(lStream, aDaks.ToArray());
                // The stream is flushed before it is disposed at the end of the using block.
                lStream.Flush();
            }
        }
    }
}
