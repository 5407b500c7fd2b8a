using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    /// <summary>
    /// Current firmware version according to the update server; its file can be downloaded.
    /// </summary>
    public class UpdateServerFirmwareVersion : IFirmwareVersion
    {
        public UpdateServerFirmwareVersion(string aName, string aFileChecksum)
        {
            this.Name = aName;
            this.FileChecksum = aFileChecksum;
        }

        public string Name { get; private set; }

        public string FileChecksum { get; private set; }

        public bool IsDownloadable
        {
            get { return true; }
        }
    }
}
