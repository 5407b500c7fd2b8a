using System;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    /// <summary>
    /// Abstraction of IxleLix release-related data access.
    /// Such as: IxleLix product ID at the server and the very version
    /// of the IxleLix.
    /// </summary>
    public interface ISoftwareComponentsVersionRepository
    {
        /// <summary>
        /// Latest release data for the program on the update server.
        /// </summary>
        Version LatestIxleLixVersion { get; }
        int IxleLixProductId { get; }
        string IxleLixChecksum { get; }

        IFirmwareVersion GetLatestFirmwareVersionForDevice(string aProductModel);
        ActualFirmwareInfo GetLatestFirmwareInfoForDevice(string aProductModel);
        /// <summary>
        /// Finds a downloadable update by product id, checksum and file type.
        /// </summary>
        Update GetProductDownload(int aProductId, 
            string aChecksum, string aFileType);
    }
}
