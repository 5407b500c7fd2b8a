using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    /// <summary>
    /// Актуальная версия прошивки по данным сервера обновлений; её файл можно загрузить.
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
