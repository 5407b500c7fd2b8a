/*
 * Persists network devices as two files per MAC address. A public XML file holds the addresses,
 * interface, model and firmware. A private .bin file holds the login and password, serialized with
 * DataContractSerializer and encrypted with Windows DPAPI for the current user. Devices loads the
 * list from disk on first access; SaveDevices writes every listed device back, overwriting its
 * files; ClearDevices deletes the public files and empties the list. Each *.xml file in the public
 * folder gives one device, and its .bin file is read only if it exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ixtanix.IxleLix.Domain.Model;
using System.IO;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Services;
using System.Management;
using System.Net;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile
{
    /// <summary>
    /// Кэш устройств, сохраняющий состояние в XML-файлы.
    /// </summary>
    public class XmlFileDeviceCache : IDeviceCache
    {
        #region Private Constants

        private const string cPrivateDataFileExtension = ".bin";

        private const string cPublicDataFileExtension = ".xml";

        private const string cAnyFileName = "*";

        #endregion

    /// <summary>
        /// Initializes a new instance of the <see cref="XmlFileDeviceCache"/> class.
        /// </summary>
        /// <param name="aPublicCacheFolder">The a public cache folder.</param>
        /// <param name="aPrivateCacheFolder">The a private cache folder.</param>
        /// <param name="aDoCreateMissingFolders">if set to <c>true</c> [a do create missing folders].</param>
        public XmlFileDeviceCache(string aPublicCacheFolder, string aPrivateCacheFolder, bool aDoCreateMissingFolders)
        {
            if (aPublicCacheFolder == null) throw new ArgumentNullException("aPublicCacheFolder");
            if (aPrivateCacheFolder == null) throw new ArgumentNullException("aPrivateCacheFolder");

            // A missing folder is created only when aDoCreateMissingFolders is true; otherwise
            // construction fails with DeviceCacheException.
            if (!Directory.Exists(aPublicCacheFolder))
            {
                if (!aDoCreateMissingFolders) throw new DeviceCacheException(String.Format(Localizable.CannotFindFolder, aPublicCacheFolder));
                Directory.CreateDirectory(aPublicCacheFolder);
            }

            if (!Directory.Exists(aPrivateCacheFolder))
            {
                if (!aDoCreateMissingFolders) throw new DeviceCacheException(String.Format(Localizable.CannotFindFolder, aPrivateCacheFolder));
                Directory.CreateDirectory(aPrivateCacheFolder);
            }

            PublicCacheFolder = aPublicCacheFolder;
            PrivateCacheFolder = aPrivateCacheFolder;

            // Any failure while building a serializer is wrapped in DeviceCacheException.
            try
            {
                XmlSerializer = new XmlSerializer(typeof(DevicePublicData));
                PrivateDataSerializer = new DataContractSerializer(typeof(DevicePrivateData));
            }
            catch (Exception aEx)
            {
                throw new DeviceCacheException(Localizable.CannotCreateSerializer, aEx);
            }


            // Fixed entropy passed to both Protect and Unprotect; changing it makes existing .bin
            // files impossible to decrypt.
            Entropy = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        }



        /// <summary>
        /// Gets the devices.
        /// </summary>
        /// <value>The devices.</value>
        public ObservableCollection<NetworkDevice> Devices
        {
            get
            {
                // The first read loads from disk, so an unreadable file makes this getter throw.
                // Later reads return the same in-memory collection, including unsaved changes.
                if (mDevices == null)
                {
                    mDevices = new ObservableCollection<NetworkDevice>();
                    LoadDevices(mDevices);
                }

                return mDevices;
            }
        }

        /// <summary>
        /// Only files listed from the public folder are deleted; private .bin files stay on disk,
        /// and a delete that fails part way leaves the in-memory list uncleared.
        /// </summary>
        public void ClearDevices()
        {
            var lFilesToDelete = this.GetFilesList();

            foreach (string lPath in lFilesToDelete)
            {
                File.Delete(lPath);
            }

            this.Devices.Clear();
        }

        /// <summary>
        /// Loads the devices from cache.
        /// </summary>
        /// <param name="aDevices">The a devices.</param>
        private void LoadDevices(ICollection<NetworkDevice> aDevices)
        {
            // Each file name without its extension must parse as a MAC address, or the whole load
            // fails with InconistentDeviceCacheData. The parsed address is turned back into text
            // with PhysicalAddress.ToString, the same form SaveDeviceToCache uses for file names,
            // to locate both files.
            string[] lFiles = GetFilesList();

            foreach (string aFile in lFiles)
            {
                PhysicalAddress lMacAddress;
                try
                {
                    lMacAddress = PhysicalAddress.Parse(Path.GetFileNameWithoutExtension(aFile));
                }
                catch (Exception aEx)
                {
                    throw new DeviceCacheException(Localizable.InconistentDeviceCacheData, aEx);
                }

                NetworkDevice lDeviceFileData = LoadDeviceFromCache(lMacAddress.ToString());

                aDevices.Add(lDeviceFileData);
            }
        }

        /// <summary>
        /// Saves the devices.
        /// </summary>
        public void SaveDevices()
        {
            // Each device overwrites its own pair of files; devices removed from the list keep
            // their files on disk.
            foreach (NetworkDevice lNetworkDevice in this.Devices)
            {
                SaveDeviceToCache(lNetworkDevice);
            }
        }

        #region Private Methods

        private NetworkDevice LoadDeviceFromCache(string aMacAddress)
        {
            DevicePublicData lPublicData;

            // Читаем открытую часть данных
            string lPublicDataPath = this.GetPublicDataPathForDevice(aMacAddress);

            if (File.Exists(lPublicDataPath))
            {
                using (FileStream lFileStream = File.OpenRead(lPublicDataPath))
                {
                    lPublicData = (DevicePublicData)XmlSerializer.Deserialize(lFileStream);
                }
            }
            else
            {
                throw new DeviceCacheException(String.Format(Localizable.CannotFindDeviceInCache, aMacAddress));
            }

            // Читаем защищенную часть данных, если имеется
            string lPrivateDataPath = this.GetPrivateDataPathForDevice(aMacAddress);
            DevicePrivateData lPrivateData = null;

            if (File.Exists(lPrivateDataPath))
            {
                var lSerializedProtectedData = File.ReadAllBytes(lPrivateDataPath);
                lPrivateData = DecryptPrivateData(lSerializedProtectedData);
            }

            NetworkDevice lDevice = CreateDeviceFromData(lPublicData, lPrivateData);

            return lDevice;
        }

        private void SaveDeviceToCache(NetworkDevice aDevice)
        {
            // Сохраняем открытую часть данных
            DevicePublicData lPublicData = GetDevicePublicData(aDevice);

            // FileMode.Create replaces any earlier file for this MAC address. The public file is
            // written and closed before the private data is encrypted.
            FileStream lFileStream = File.Open(this.GetPublicDataPathForDevice(lPublicData.MacAddress), FileMode.Create, FileAccess.Write);
            try
            {
                XmlSerializer.Serialize(lFileStream, lPublicData);
                lFileStream.Flush();
            }
            finally
            {
                if (lFileStream != null) lFileStream.Dispose();
            }

            // Шифруем и сохраняем защищенную часть данных
            byte[] lEncryptedPrivateData = EncryptPrivateData(GetDevicePrivateData(aDevice));

            lFileStream = File.Open(this.GetPrivateDataPathForDevice(lPublicData.MacAddress), FileMode.Create, FileAccess.Write);
            try
            {
                lFileStream.Write(lEncryptedPrivateData, 0, lEncryptedPrivateData.Length);
                lFileStream.Flush();
            }
            finally
            {
                if (lFileStream != null) lFileStream.Dispose();
            }
        }

        private string[] GetFilesList()
        {
            // Lists only top-level .xml files, the extension that cPublicDataFileExtension
            // appends.
            return Directory.GetFiles(this.PublicCacheFolder, "*.xml", SearchOption.TopDirectoryOnly);
        }

        private string GetPublicDataPathForDevice(string aMacAddress)
        {
            return Path.Combine(this.PublicCacheFolder, aMacAddress + cPublicDataFileExtension);
        }

        private string GetPrivateDataPathForDevice(string aMacAddress)
        {
            return Path.Combine(this.PrivateCacheFolder, aMacAddress + cPrivateDataFileExtension);
        }

        /// <summary>
        /// IPAddress.Parse and PhysicalAddress.Parse throw on null or malformed stored text, which
        /// aborts the whole load. When aPrivateData is null, Login and Password keep their
        /// NetworkDevice defaults.
        /// </summary>
        private static NetworkDevice CreateDeviceFromData(DevicePublicData aPublicData, DevicePrivateData aPrivateData)
        {
            // Создаем устройство из открытой части данных
            NetworkDevice lDevice = new NetworkDevice
            {
                MacAddress = PhysicalAddress.Parse(aPublicData.MacAddress),
                IPAddress = IPAddress.Parse(aPublicData.LastKnownIPAddress),
                NetworkInterfaceId = aPublicData.NetworkInterfaceId,
                FirmwareVersion = aPublicData.FirmwareVersion,
                ResolvingResult = aPublicData.ResolvingResult,
                ProductModel = aPublicData.ProductModel
            };

            // Все тоже самое плюс устанавливаем данные из закрытой части
            if (aPrivateData != null)
            {
                lDevice.Login = aPrivateData.Login;
                lDevice.Password = aPrivateData.Password;
            }

            return lDevice;
        }

        /// <summary>
        /// IPAddress must be non-null because ToString is called on it. ProductModel and
        /// FirmwareVersion are stored only for resolved devices and stay unset otherwise.
        /// </summary>
        private static DevicePublicData GetDevicePublicData(NetworkDevice aDevice)
        {
            DevicePublicData lPublicData = new DevicePublicData
            {
                MacAddress = aDevice.MacAddress.ToString(),
                LastKnownIPAddress = aDevice.IPAddress.ToString(),
                NetworkInterfaceId = aDevice.NetworkInterfaceId,
                ResolvingResult = aDevice.ResolvingResult
            };

            if (aDevice.IsResolved)
            {
                lPublicData.ProductModel = aDevice.ProductModel;
                lPublicData.FirmwareVersion = aDevice.FirmwareVersion;

            };

            return lPublicData;
        }

        private static DevicePrivateData GetDevicePrivateData(NetworkDevice aDevice)
        {
            DevicePrivateData aPrivateData = new DevicePrivateData
            {
                Login = aDevice.Login,
                Password = aDevice.Password
            };

            return aPrivateData;
        }

        /// <summary>
        /// Serializes to memory, rewinds and copies the bytes out; a short read aborts with
        /// IncorrectReadBytesCount. DataProtectionScope.CurrentUser ties the result to the Windows
        /// account running the process.
        /// </summary>
        private byte[] EncryptPrivateData(DevicePrivateData aPrivateData)
        {
            // Берем byte-array для зашифровки из сериализованного объекта
            byte[] lBuf;
            using (MemoryStream lMemoryStream = new MemoryStream())
            {
                this.PrivateDataSerializer.WriteObject(lMemoryStream, aPrivateData);
                lMemoryStream.Position = 0;
                lBuf = new byte[lMemoryStream.Length];

                if (lMemoryStream.Read(lBuf, 0, (int)lMemoryStream.Length) != lBuf.Length)
                    throw new DeviceCacheException(Localizable.IncorrectReadBytesCount);
            }

            // Шифруем массив 
            return ProtectedData.Protect(lBuf, Entropy, DataProtectionScope.CurrentUser);
        }

        private DevicePrivateData DecryptPrivateData(byte[] aData)
        {
            // Throws CryptographicException when the data was protected under another user account
            // or with different entropy.
            byte[] lBuf = ProtectedData.Unprotect(aData, this.Entropy, DataProtectionScope.CurrentUser);

            using (MemoryStream lMemoryStream = new MemoryStream(lBuf, false))
            {
                DevicePrivateData lPrivateData = (DevicePrivateData)this.PrivateDataSerializer.ReadObject(lMemoryStream);
                return lPrivateData;
            }
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Null until the first read of Devices runs LoadDevices.
        /// </summary>
        private ObservableCollection<NetworkDevice> mDevices;

        private string PublicCacheFolder { get; set; }
        private string PrivateCacheFolder { get; set; }


        private DataContractSerializer PrivateDataSerializer { get; set; }
        private XmlSerializer XmlSerializer { get; set; }

        private byte[] Entropy { get; set; }

        #endregion
    }
}
