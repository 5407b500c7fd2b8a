/*
 * Lists the entries of a ZIP stream by walking its local file headers from the stream's start, and
 * extracts stored or deflated entries to files. GetItemsInZip parses the headers into
 * CompressedItemInfo objects owned by this instance. Unzip accepts only such owned items: it
 * checks them with CanExtract, seeks to the recorded data position and copies the decoded bytes
 * through a shared buffer. Both public readers put the stream back to the position it had before
 * the call. The stream must be readable and seekable, with a known length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Ixtanix.IxleLix.Domain.Services.Packaging.UnZipper {
  public sealed class UnZipper {
    #region Constants, Structures and Enumerations
    /// <summary>
    /// 2 * 1024 * 1024 = 2,097,152 bytes is both the buffer size and the largest single read in
    /// WriteFileFromStream.
    /// </summary>
    private const int cBufferLength = 2 * 1024 * 1024;
    private enum UnZipperSupportedCompressionMethods {
      /// <summary>
      /// The values are ZIP compression method numbers (0 stored, 8 deflate); CanExtract and
      /// GetSupportedCompressionMethods take the supported set from this enum.
      /// </summary>
      NotCompressed = 0
        , Deflate = 8
    }
    #endregion


    #region Variables

    private readonly Stream mCompressedStream;
    /// <summary>
    /// Слабая ссылка на буфер декомпрессии.
    /// </summary>
    /// <remarks>
    /// Ссылка используется для того, чтобы сделать возможным доступ к буферу без превышения потребляемого CLR-процессом размера памяти.
    /// </remarks> 
    private readonly WeakReference mUnzipBuffer = new WeakReference(null);

    #endregion /* Variables */


    public UnZipper(Stream aCompressedStream) {
      mCompressedStream = aCompressedStream;
    }


    /// <summary>
    /// Возвращает информацию о данных сжатых в ZIP-архиве.
    /// </summary>
    /// <param name="aOnlyFiles">true - возвращать информацию только о файлах. false - возвращать информацию обо всех элементах.</param>
    /// <returns>Информацию о данных, сжатых в ZIP-архиве.</returns>
    public List<CompressedItemInfo> GetItemsInZip(bool aOnlyFiles) {
      long lPosition = mCompressedStream.Position;
      try {
        // Disposing a BinaryReader also closes its stream, which this class keeps using, so this
        // reader is never disposed.
        BinaryReader lReader = new BinaryReader(mCompressedStream);
        mCompressedStream.Seek(0, SeekOrigin.Begin);

        CompressedItemInfo litemInfo;
        List<CompressedItemInfo> lReturn = new List<CompressedItemInfo>();
        // Parsing stops at the end of the stream or at the first record that is not a local file
        // header, such as the central directory.
        while(ParseItemHeader(lReader, out litemInfo)) {
          // With aOnlyFiles set, entries whose names end in a slash are skipped.
          if(aOnlyFiles && litemInfo.IsDirectory) {
            continue;
          }
          lReturn.Add(litemInfo);
        } /* while(...) */

        return lReturn;
      } finally {
        mCompressedStream.Position = lPosition;
      }
    }


    /// <summary>
    /// Распаковывает ZIP-архив.
    /// </summary>
    /// <param name="aFileInfo">Информация об элементе данных сжатых в ZIP-архиве.</param>
    /// <param name="aTargetFilePath">Путь к файлу, в котором будут сохранены распакованные данные.</param>
    public void Unzip(CompressedItemInfo aFileInfo, string aTargetFilePath) {
      if(aFileInfo == null) {
        throw new ArgumentNullException(nameof(aFileInfo));
      }

      // Throws UnZipperException for an item of another UnZipper, an unsupported method or flag
      // bit value 8, before the stream is touched.
      CanExtract(aFileInfo, true);
  
      long lOldSourceFilePosition = mCompressedStream.Position;
      try {
        // The finally block restores the caller's position even when decoding throws.
        mCompressedStream.Position = aFileInfo.DataStartPosition;
        switch(aFileInfo.CompressionMethod) {
          case (int)UnZipperSupportedCompressionMethods.Deflate:
            UncompressDeflateMethod(aFileInfo, aTargetFilePath);
            break;

          case (int)UnZipperSupportedCompressionMethods.NotCompressed:
            UncompressStoreMethod(aFileInfo, aTargetFilePath);
            break;
          
          default:
            throw new UnZipperException(String.Format("Compression method '{0}' is not supported", aFileInfo.CompressionMethod));
        }
      } finally {
        mCompressedStream.Position = lOldSourceFilePosition;
      }
    }


    /// <summary>
    /// Fetches supported compression methods.
    /// </summary>
    /// <returns></returns>
    public int[] GetSupportedCompressionMethods() {
      // Returns the enum's values as ints, which here are 0 and 8.
      UnZipperSupportedCompressionMethods[] supportedCompressionMethods = (UnZipperSupportedCompressionMethods[])Enum.GetValues(typeof(UnZipperSupportedCompressionMethods));
      return supportedCompressionMethods.Select(aMethod => (int)aMethod).ToArray();
    }


    internal bool CanExtract(CompressedItemInfo aItem, bool aThrowException) {
      // The checks run in order: owner, compression method, then general purpose flag. With
      // aThrowException false, the first failing check just returns false, which is how
      // CompressedItemInfo.CanBeExtracted calls it.
      if(aItem.Owner != this) {
        if(aThrowException) {
          throw new UnZipperException("Incorrect owner. Only Owner can unzip this item.");
        }
        return false;
      }
      if(!Enum.IsDefined(typeof(UnZipperSupportedCompressionMethods), aItem.CompressionMethod)) {
        if(aThrowException) {
          throw new UnZipperException(string.Format("Item '{0}' is compressed by using unsupported compression method '{1}'", aItem, aItem.CompressionMethod));
        }
        return false;
      }
      // An item is rejected whenever the bit with value 8 is set in its general purpose flag, for
      // example 0x0008 or 0x0808.
      if(!(0 == (aItem.GeneralPurposeBitFlag & 8))) {
        if(aThrowException) {
          throw new UnZipperException(string.Format("Item '{0}' is compressed by using 'Enhanced deflate' algorithm which is not supported", aItem.CompressionMethod));
        }
        return false;
      }
      return true;
    }


    private void UncompressDeflateMethod(CompressedItemInfo aFileInfo, string aTargetFilePath) {
      // DeflateStream reads from the position Unzip set, and at most UncompressedSize decoded
      // bytes are written.
      DeflateStream ds = new DeflateStream(mCompressedStream, CompressionMode.Decompress);
      WriteFileFromStream(ds, aFileInfo.UncompressedSize, aTargetFilePath);
    }

    private void UncompressStoreMethod(CompressedItemInfo aFileInfo, string aTargetFilePath) {
      // A stored entry must have equal sizes, because its raw bytes are copied as they are.
      if(aFileInfo.CompressedSize != aFileInfo.UncompressedSize) {
        throw new UnZipperException("CompressedSize must be equal to UncompressedSize for uncompressed files");
      }
      WriteFileFromStream(mCompressedStream, aFileInfo.CompressedSize, aTargetFilePath);
    }

    private void WriteFileFromStream(Stream aSourceStream, int aBytesCount, string aTargetFilePath) {
      
      // The buffer is held only weakly: it is reused while the garbage collector keeps it alive
      // and allocated again after it has been collected.
      byte[] lBuffer = mUnzipBuffer.Target as byte[];
      if(lBuffer == null) {
        lBuffer = new byte[cBufferLength];
        mUnzipBuffer.Target = lBuffer;
      }
      long lBytesCountForRead = aBytesCount;
      // FileMode.Create overwrites an existing target file.
      using(FileStream lDestFile = new FileStream(aTargetFilePath, FileMode.Create, FileAccess.Write, FileShare.Read)) {
        while(lBytesCountForRead > 0) {
          // Each read asks for at most 2 MiB. For example, 5 MiB of data is copied in reads of 2,
          // 2 and 1 MiB, unless the source returns fewer bytes per read.
          int lReadFromSourceStreamLenght = cBufferLength < lBytesCountForRead ? cBufferLength : (int)lBytesCountForRead;
          int lActualBytesCount = aSourceStream.Read(lBuffer, 0, lReadFromSourceStreamLenght);
          // A source that returns no more bytes ends the copy, leaving a file shorter than
          // aBytesCount without an error.
          if(lActualBytesCount <= 0) {
            break;
          }
          lDestFile.Write(lBuffer, 0, lActualBytesCount);
          lBytesCountForRead -= lActualBytesCount;
        }
      }
    }

    private bool ParseItemHeader(BinaryReader aReader, out CompressedItemInfo aItemInfo) {
      aItemInfo = null;
      // At the end of the stream there is no next header, so false is returned.
      if(aReader.BaseStream.Position < aReader.BaseStream.Length) {
        Int32 lMagic = aReader.ReadInt32();
        // 0x04034B50 is the ZIP local file header signature read little-endian. Any other value
        // ends the walk, with four bytes already consumed; GetItemsInZip restores the position
        // afterwards.
        if(lMagic == 0x04034B50) {
          CompressedItemInfo lRetVal = new CompressedItemInfo(this);
          lRetVal.VersionNeededToExtract = aReader.ReadInt16();
          lRetVal.GeneralPurposeBitFlag = aReader.ReadInt16();
          lRetVal.CompressionMethod = aReader.ReadInt16();
          // Skips the last-modification time and date and the CRC-32, 8 bytes in all, which are
          // not used here.
          aReader.BaseStream.Seek(8, SeekOrigin.Current);

          lRetVal.CompressedSize = aReader.ReadInt32();
          lRetVal.UncompressedSize = aReader.ReadInt32();

          Int16 FileNameLength = aReader.ReadInt16();
          lRetVal.ExtraFieldLength = aReader.ReadInt16();

          // The name is read as raw bytes and decoded as UTF-8,
          // because the length is a byte count.
          lRetVal.RelativePath = System.Text.Encoding.UTF8.GetString(aReader.ReadBytes(FileNameLength));
          // The data starts after the name and the extra field; checked throws OverflowException
          // if that position exceeds the int range.
          lRetVal.DataStartPosition = checked((int)(aReader.BaseStream.Position + lRetVal.ExtraFieldLength));
          // Jumps over the extra field and the compressed data, so the reader lands on the next
          // local header.
          aReader.BaseStream.Seek(lRetVal.ExtraFieldLength + lRetVal.CompressedSize, SeekOrigin.Current);
          if(string.IsNullOrEmpty(lRetVal.RelativePath)) {
            // Восстановление повреждённых данных невозможно
            throw new UnZipperException("Can not parse item header: FileName is empty");
          }
          aItemInfo = lRetVal;
          return true;
        }
      }
      return false;
    }
  }
}
