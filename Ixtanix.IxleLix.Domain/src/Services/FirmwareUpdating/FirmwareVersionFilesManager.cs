/*
 * Tracks the files in one firmware folder by MD5 checksum and unpacks the archive whose checksum
 * matches a requested firmware version. The list of known files is created lazily and reconciled
 * with the folder by UpdateFirmwareFiles on each existence check, hashing only files not seen
 * before. UnpackFirmwareVersionFilesTo depends on that order: it calls IsFirmwareVersionExists
 * first, which refreshes the list, and only then resolves the archive path from it. Each archive
 * entry is extracted flat into an empty target folder under a unique name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Services.Packaging;
using Ixtanix.IxleLix.Domain.Services.Packaging.UnZipper;

namespace Ixtanix.IxleLix.Domain.Services.FirmwareUpdating
{
    /// <summary>
    /// Занимается управлением файлов, содержащих образы прошивок.
    /// </summary>
    public sealed class FirmwareVersionFilesManager
    {
        /// <summary>
        /// Backing field for FirmwareFiles; null until that property is first read.
        /// </summary>
        private Collection<FirmwareFile> mFirmwareFiles;

        public FirmwareVersionFilesManager(string aFirmwaresInstallFolder)
        {
            if (aFirmwaresInstallFolder == null)
            {
                throw new ArgumentNullException("aFirmwaresInstallFolder",
                                                "Папка, в которой хранятся загруженные прошивки, не задана.");
            }

            // The folder is checked only here; if it disappears later, Directory.GetFiles in
            // UpdateFirmwareFiles throws instead.
            if (!Directory.Exists(aFirmwaresInstallFolder))
            {
                throw new ArgumentException(string.Format("Не удалось найти папку '{0}'", aFirmwaresInstallFolder),
                                            "aFirmwaresInstallFolder");
            }

            FirmwaresInstallFolder = aFirmwaresInstallFolder;
        }

        /// <summary>
        /// One cached entry: the path as returned by Directory.GetFiles paired with its checksum,
        /// both required and fixed after construction.
        /// </summary>
        private class FirmwareFile
        {
            public FirmwareFile(string aFileName, string aChecksum)
            {
                if (string.IsNullOrEmpty(aFileName))
                {
                    throw new ArgumentNullException("aFileName",
                                                    "Имя файла прошивки не задано.");
                }

                if (string.IsNullOrEmpty(aChecksum))
                {
                    throw new ArgumentNullException("aChecksum",
                                                    "Контрольная сумма файла прошивки не задана.");
                }

                FileName = aFileName;
                Checksum = aChecksum;
            }

            public string FileName { get; private set; }
            public string Checksum { get; private set; }
        }

        private Collection<FirmwareFile> FirmwareFiles
        {
            get
            {
                if (mFirmwareFiles == null)
                {
                    mFirmwareFiles = new Collection<FirmwareFile>();
                }

                return mFirmwareFiles;
            }
        }

        private string FirmwaresInstallFolder { get; set; }


        /// <summary>
        /// Обновляет информацию о существующих файлах.
        /// </summary>
        private void UpdateFirmwareFiles()
        {
            // Получить все файлы в папке установки прошивок
            var storageFiles = Directory.GetFiles(FirmwaresInstallFolder);

            // Выявить удаленные файлы, информация о которых осталась в списке FirmwareFiles
            Collection<string> missingFiles = new Collection<string>();
            // Stale entries are collected first because removing from FirmwareFiles while
            // enumerating it would make the foreach throw.
            foreach (var firmwareFile in FirmwareFiles)
            {
                if (!storageFiles.Contains(firmwareFile.FileName))
                {
                    missingFiles.Add(firmwareFile.FileName);
                }
            }

            // Выявить новые файлы, которых нет в списке FirmwareFiles
            Collection<string> newFiles = new Collection<string>();
            // A file already listed keeps its stored checksum, so a file overwritten under the
            // same name is not hashed again.
            foreach (var storageFile in storageFiles)
            {
                if (!FirmwareFiles.Any(firmwareFile => firmwareFile.FileName.Equals(storageFile, StringComparison.OrdinalIgnoreCase)))
                {
                    newFiles.Add(storageFile);
                }
            }

            // Удалить старую информацию
            foreach (var missingFile in missingFiles)
            {
                string lFileName = missingFile;
                // Single expects exactly one entry with that name ignoring case, and throws
                // otherwise.
                FirmwareFiles.Remove(FirmwareFiles.Single(firmwareFile => firmwareFile.FileName.Equals(lFileName, StringComparison.OrdinalIgnoreCase)));
            }

            // добавить новую информацию
            ChecksumHelper checksumHelper = new ChecksumHelper();
            foreach (var newFile in newFiles)
            {
                var filename = Path.Combine(FirmwaresInstallFolder, newFile);
                // Hashing reads the whole file, so the first scan of a full folder costs most;
                // later scans hash only new files.
                var checksum = checksumHelper.CalculateFileChecksum(filename);

                FirmwareFile firmwareFile = new FirmwareFile(newFile, checksum);
                FirmwareFiles.Add(firmwareFile);
            }
        }

        public bool IsFirmwareVersionExists(IFirmwareVersion aVersion)
        {
            if (aVersion == null)
            {
                throw new ArgumentNullException("aVersion",
                                                "Требуемая версия прошивки не задана.");
            }

            // Rescans the folder first, so files added or deleted since the last call are taken
            // into account.
            UpdateFirmwareFiles();
            // The comparison is exact and stored checksums are lowercase, so a FileChecksum
            // written in uppercase does not match here.
            bool res = FirmwareFiles.Any(aFirmwareFile => aFirmwareFile.Checksum == aVersion.FileChecksum);
            return res;
        }

        /// <summary>
        /// Same as the other overload but takes the checksum directly; null or empty throws
        /// ArgumentNullException.
        /// </summary>
        public bool IsFirmwareVersionExists(string aChecksum)
        {
            if (String.IsNullOrEmpty(aChecksum))
            {
                throw new ArgumentNullException("aChecksum",
                                                "Контрольная сумма прошивки не задана.");
            }

            UpdateFirmwareFiles();
            var res = FirmwareFiles.Any(aFirmwareFile => aFirmwareFile.Checksum == aChecksum);
            return res;
        }

        public List<string> UnpackFirmwareVersionFilesTo(IFirmwareVersion aVersion, string aTargetDirPath)
        {
            if (aTargetDirPath == null)
            {
                throw new ArgumentNullException("aTargetDirPath");
            }

            if (!Directory.Exists(aTargetDirPath))
            {
                throw new ArgumentException(string.Format("Can not find directory '{0}'", aTargetDirPath), "aTargetDirPath");
            }

            // Besides checking existence, this call rescans the folder and throws
            // ArgumentNullException for a null version; GetFirmwareFilePath below reads the cached
            // list only, so it relies on this rescan.
            if (!IsFirmwareVersionExists(aVersion))
            {
                throw new InvalidOperationException("FirmwareVersion files not exist");
            }

            // Only top-level files count; a target that holds nothing but subfolders passes.
            if (Directory.GetFiles(aTargetDirPath).Length > 0)
            {
                throw new InvalidOperationException("Directory '" + aTargetDirPath + "'must be empty");
            }

            List<string> outputList = new List<string>();

            string firmwareFilePath = GetFirmwareFilePath(aVersion);
            // Only UnZipperException is wrapped; other IO errors propagate unchanged, and files
            // extracted before a failure stay in the target folder.
            try
            {
                using (Stream stream = File.Open(firmwareFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    UnZipper unZipper = new UnZipper(stream);
                    var list = unZipper.GetItemsInZip(true);

                    foreach (var compressedItemInfo in list)
                    {
                        // Entries are flattened to their file name, so same-named entries from
                        // different archive folders are kept apart by a numbered suffix.
                        var destFilePath = GetTargetFilePath(compressedItemInfo, aTargetDirPath);
                        unZipper.Unzip(compressedItemInfo, destFilePath);
                        outputList.Add(destFilePath);
                    }
                }
            }
            catch (UnZipperException exception)
            {
                throw new FirmwareVersionFilesManagerException("Can not unpack file", exception);
            }

            return outputList;
        }

        private string GetTargetFilePath(CompressedItemInfo aCompressedFile, string aTargetDirPath)
        {
            // Example: "fw/boot.img" goes to target\boot.img; if that exists, to
            // target\boot_copy1.img, then boot_copy2.img, and so on.
            string result = Path.Combine(aTargetDirPath, Path.GetFileName(aCompressedFile.RelativePath));

            int i = 0;
            while (File.Exists(result))
            {
                i++;
                result = Path.Combine(aTargetDirPath, Path.GetFileNameWithoutExtension(aCompressedFile.RelativePath) + "_copy" + i + Path.GetExtension(aCompressedFile.RelativePath));
                // The check follows the assignment, so suffixes 1 through 255 are tried and the
                // exception is thrown when i reaches 256, without testing that name.
                if (i > 255)
                {
                    throw new InvalidOperationException("Can not generate output filename");                    
                }
            }

            return result;
        }

        private string GetFirmwareFilePath(IFirmwareVersion aVersion)
        {
            // Matches ignoring case and reads the cached list without rescanning; returns null
            // when no file matches.
            var relatedFirmwareFile = FirmwareFiles.FirstOrDefault(aFirmwareFile => aFirmwareFile.Checksum.Equals(aVersion.FileChecksum, StringComparison.OrdinalIgnoreCase));
            var result = relatedFirmwareFile != null ? Path.Combine(FirmwaresInstallFolder, relatedFirmwareFile.FileName) : null;
            return result;
        }
    }
}
