/*
 * Holds what UnZipper parsed from one ZIP local header; only UnZipper creates and fills it, and
 * each item stays tied to that owner.
 */
namespace Ixtanix.IxleLix.Domain.Services.Packaging.UnZipper {

  public class CompressedItemInfo {

    private bool? mCanBeExtracted;


    internal CompressedItemInfo(UnZipper aOwner) {
      Owner = aOwner;
    }


    public string RelativePath { get; internal set; }
    public int CompressedSize { get; internal set; }
    public int UncompressedSize { get; internal set; }
    /// <summary>
    /// A ZIP entry name ending in a slash marks a directory.
    /// </summary>
    public bool IsDirectory { get { return RelativePath.EndsWith("/"); } }
    public UnZipper Owner { get; private set; }
    public bool CanBeExtracted {
      get {
        // The owner is asked without throwing, and the answer is cached after the first read.
        if(!mCanBeExtracted.HasValue) {
          mCanBeExtracted = Owner.CanExtract(this, false);
        }
        return mCanBeExtracted.Value;
      }
    }


    internal int ExtraFieldLength { get; set; }
    internal int CompressionMethod { get; set; }
    internal int DataStartPosition { get; set; }
    internal int VersionNeededToExtract { get; set; }
    internal int GeneralPurposeBitFlag { get; set; }
  }
}
