namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// Represents device firmware version.
    /// </summary>
    public interface IFirmwareVersion
    {
        /// <summary>
        /// Version name as the device reports it.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Checksum compared against the downloaded firmware file.
        /// </summary>
        string FileChecksum { get; }
        /// <summary>
        /// False when this version can't be fetched through the updater.
        /// </summary>
        bool IsDownloadable { get; }
    }
}
