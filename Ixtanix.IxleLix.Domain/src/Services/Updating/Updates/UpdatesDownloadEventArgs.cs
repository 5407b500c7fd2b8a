/*
 * Carries one progress snapshot for downloading updates: byte counts, update counts, the update
 * being handled, a completion flag and an optional error. The constructor checks every count and
 * the current update before assigning any property, so each instance has non-negative counts,
 * downloaded values no larger than their totals, and a non-null CurrentUpdate. ProgressPercentage
 * is recomputed from the byte counts on each read.
 */
namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    using System;

    public class UpdatesDownloadEventArgs : EventArgs
    {
        /// <summary>
        /// aError is not checked and may be null, and nothing here ties aIsCompleted to the counts.
        /// </summary>
        public UpdatesDownloadEventArgs(
            int aBytesDownloaded,
            int aTotalBytesToDownload,
            int aUpdatesDownloaded,
            int aUpdatesCount,
            Update aCurrentUpdate,
            bool aIsCompleted,
            Exception aError)
        {
            if (aBytesDownloaded < 0)
            {
                throw new ArgumentException(
                    "Количество загруженных байт не может быть меньше нуля.", "aBytesDownloaded");
            }

            if (aTotalBytesToDownload < 0)
            {
                throw new ArgumentException(
                    "Общее количество загружаемой информации в байтах не может быть мешьше нуля.",
                    "aTotalBytesToDownload");
            }

            // Equal values pass, so zero of zero bytes is accepted and later reads as 0 percent.
            if (aBytesDownloaded > aTotalBytesToDownload)
            {
                throw new ArgumentException(
                    "Количество загруженных байт не может быть больше общего количества загружаемой информации.");
            }

            if (aUpdatesDownloaded < 0)
            {
                throw new ArgumentException(
                    "Количество загруженных файлов не может быть меньше нуля.", "aUpdatesDownloaded");
            }

            if (aUpdatesCount < 0)
            {
                throw new ArgumentException(
                    "Общее количество загружаемых файлов не может быть меньше нуля.", "aUpdatesCount");
            }

            // As with bytes, equal values pass, so all updates downloaded is allowed.
            if (aUpdatesCount < aUpdatesDownloaded)
            {
                throw new ArgumentException(
                    "Количество загруженных файлов не может быть больше общего количества загружаемых файлов.");
            }

            if (aCurrentUpdate == null)
            {
                throw new ArgumentNullException("aCurrentUpdate", "Текущий загружаемый или загруженный файл не задан.");
            }

            this.TotalBytesToDownload = aTotalBytesToDownload;
            this.BytesDownloaded = aBytesDownloaded;
            this.UpdatesDownloaded = aUpdatesDownloaded;
            this.UpdatesCount = aUpdatesCount;
            this.CurrentUpdate = aCurrentUpdate;
            this.IsCompleted = aIsCompleted;
            this.Error = aError;
        }

        public int TotalBytesToDownload { get; private set; }

        public int BytesDownloaded { get; private set; }

        /// <summary>
        /// Multiplying by 100.0 does the math in double, so a large BytesDownloaded does not
        /// overflow int. For example, 999 of 1000 bytes gives 99.9, which floors to 99, so 100
        /// appears only once every byte is counted. Because downloaded never exceeds total, the
        /// result stays within 0 to 100.
        /// </summary>
        public int ProgressPercentage
        {
            get
            {
                // Without this guard, zero of zero bytes would divide to NaN in double arithmetic.
                if (this.TotalBytesToDownload == 0)
                {
                    return 0;
                }

                int result = this.TotalBytesToDownload != 0
                                 ? checked((int)Math.Floor((this.BytesDownloaded * 100.0) / this.TotalBytesToDownload))
                                 : 0;
                return result;
            }
        }

        public int UpdatesCount { get; private set; }

        public int UpdatesDownloaded { get; private set; }

        public Update CurrentUpdate { get; private set; }

        public bool IsCompleted { get; private set; }

        public Exception Error { get; private set; }
    }
}
