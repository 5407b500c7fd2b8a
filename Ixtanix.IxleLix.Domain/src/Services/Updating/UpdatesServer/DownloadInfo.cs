/*
 * Holds the details of one downloadable file as plain get/set properties over private fields, with
 * no checks, so any value, including null or a negative number, is stored and returned as given.
 */
namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    public class DownloadInfo
    {
        private string mChecksum;
        private long mDateLong;
        private string mDescriptionHTML;
        private string mDownloadURL;
        private string mFileName;
        private long mSizeInBytes;

        public string Checksum
        {
            get { return mChecksum; }
            set { mChecksum = value; }
        }

        /// <summary>
        /// Stored as a raw long with no conversion in this class, so any reading of it as a date is
        /// up to the code that uses it.
        /// </summary>
        public long DateLong
        {
            get { return mDateLong; }
            set { mDateLong = value; }
        }

        public string DescriptionHTML
        {
            get { return mDescriptionHTML; }
            set { mDescriptionHTML = value; }
        }

        public string DownloadURL
        {
            get { return mDownloadURL; }
            set { mDownloadURL = value; }
        }

        public string FileName
        {
            get { return mFileName; }
            set { mFileName = value; }
        }

        public long SizeInBytes
        {
            get { return mSizeInBytes; }
            set { mSizeInBytes = value; }
        }

        /// <summary>
        /// Defers to Object.ToString, which returns the fully qualified type name rather than any
        /// field value.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
