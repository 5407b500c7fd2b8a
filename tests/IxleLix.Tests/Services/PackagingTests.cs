/*
 * Builds a zip with the package creator, holding one file at the root and a logs folder as a named
 * subdirectory. The test then checks that the unzipper lists both items and extracts their
 * original text. InstallActionTests also calls CreatePackage to make a firmware download.
 */
namespace IxleLix.Tests.Services
{
  using System;
  using System.IO;
  using System.Linq;
  using Ixtanix.IxleLix.Domain.Services.Packaging;
  using Ixtanix.IxleLix.Domain.Services.Packaging.PackageCreator;
  using Ixtanix.IxleLix.Domain.Services.Packaging.UnZipper;
  using Xunit;

  public class PackagingTests
  {
    /// <summary>
    /// Packs the files of a folder and of a subfolder, as the diagnostics routine does, into a zip
    /// at aZipPath.
    /// </summary>
    internal static void CreatePackage(string aFolder, string aZipPath)
    {
      Directory.CreateDirectory(Path.Combine(aFolder, "Logs"));
      File.WriteAllText(Path.Combine(aFolder, "SystemInformation.xml"), "<SysInfoXMLGenerator/>");
      File.WriteAllText(Path.Combine(aFolder, "Logs", "b.log"), "previous start");
      var lCreator = new ZipPackageCreator();
      lCreator.PackageRoot.Files.Add(Path.Combine(aFolder, "SystemInformation.xml"));
      var lLogs = new PackageDirectory("PreviousStartsLogs");
      lLogs.AddFilesFromDirectoryPath(Path.Combine(aFolder, "Logs"));
      lCreator.PackageRoot.SubDirectories.Add(lLogs);
      lCreator.CreatePackage(aZipPath, FileMode.Create);
    }

    [Fact]
    public void TheDiagnosticsPackageUnzipsToTheFilesPutInIt()
    {
      var lFolder = Path.Combine(Path.GetTempPath(), "Package" + Guid.NewGuid().ToString("N"));
      var lZip = Path.Combine(lFolder, "diagnostics.zip");
      CreatePackage(lFolder, lZip);

      using (var lStream = File.OpenRead(lZip))
      {
        var lUnZipper = new UnZipper(lStream);
        var lItems = lUnZipper.GetItemsInZip(true);
        // Backslashes are turned into slashes so the match on PreviousStartsLogs/b.log holds
        // whichever separator the zip entry uses.
        Assert.Equal("previous start", Unzip(lUnZipper, lItems.Single(aItem => aItem.RelativePath.Replace('\\', '/').EndsWith("PreviousStartsLogs/b.log")), lFolder));
        Assert.Equal("<SysInfoXMLGenerator/>", Unzip(lUnZipper, lItems.Single(aItem => aItem.RelativePath.EndsWith("SystemInformation.xml")), lFolder));
      }
      Directory.Delete(lFolder, true);
    }

    /// <summary>
    /// Extracts one item to a new randomly named file inside aFolder and returns its text, so the
    /// two extractions never overwrite each other and the folder cleanup removes them.
    /// </summary>
    private static string Unzip(UnZipper aUnZipper, CompressedItemInfo aItem, string aFolder)
    {
      var lTarget = Path.Combine(aFolder, Guid.NewGuid().ToString("N"));
      aUnZipper.Unzip(aItem, lTarget);
      return File.ReadAllText(lTarget);
    }
  }
}
