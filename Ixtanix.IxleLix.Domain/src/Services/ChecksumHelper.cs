/*
 * Computes a file's MD5 hash as 32 lowercase hex characters and checks whether a string has that
 * shape. FirmwareVersionFilesManager uses the hash to identify firmware files by content.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Ixtanix.IxleLix.Domain.Services
{
    public class ChecksumHelper
    {
        /// <summary>
        /// Thirty-two hex digits is the length of a 16-byte MD5 hash written out in hex; either
        /// case is accepted, though CalculateFileChecksum only produces lowercase.
        /// </summary>
        private static readonly Regex ChecksumPattern = new Regex(@"^[0-9a-fA-F]{32}$", RegexOptions.Compiled);

        public string CalculateFileChecksum(string aFilePath)
        {
            // Null and empty paths are both reported as ArgumentNullException.
            if (String.IsNullOrEmpty(aFilePath))
            {
                throw new ArgumentNullException("aFilePath",
                                                "Путь к файлу не задан.");
            }

            if (!System.IO.File.Exists(aFilePath))
            {
                throw new ArgumentException("Заданный файл не существует.",
                                            "aFilePath");
            }

            MD5 md5 = MD5.Create();
            using (System.IO.FileStream stream = System.IO.File.OpenRead(aFilePath))
            {
                byte[] hash = md5.ComputeHash(stream);

                // Convert the byte array to hexadecimal string
                string hashString = BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
                return hashString;
            }
        }

        public bool ValidateChecksumString(string aChecksumString)
        {
            try
            {
                // A null argument makes IsMatch throw, and the catch turns that into false.
                bool isValid = ChecksumPattern.IsMatch(aChecksumString);
                return isValid;
            }
            catch
            {
                return false;
            }
        }
    }
}
