/*
 * Runs the two install actions against real temp folders. The firmware action stores a zip built
 * by PackagingTests so it can be looked up by checksum and unpacked. The program action starts the
 * installer through setup starter and asks for a restart, unless the update is marked as resumed
 * after a restart; then it reports success without starting anything. Each test builds its own
 * uniquely named temp folder and deletes it at the end.
 */
namespace IxleLix.Tests.Services
{
  using System;
  using System.IO;
  using System.Linq;
  using IxleLix.Tests.Framework;
  using Ixtanix.IxleLix.Domain.Services;
  using Ixtanix.IxleLix.Domain.Services.FirmwareUpdating;
  using Ixtanix.IxleLix.Domain.Services.Updating;
  using Ixtanix.IxleLix.Domain.Services.Updating.Updates;
  using Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer;
  using Xunit;

  /// <summary>
  /// The two install actions on downloaded updates.
  /// </summary>
  public class InstallActionTests
  {
    /// <summary>
    /// Subscribes before InstallAsync and reads the captured args right after it returns, so it
    /// relies on InstallationCompleted having been raised by then; otherwise the returned value is
    /// null.
    /// </summary>
    private static InstallActionCompletedEventArgs Install(IInstallAction aAction, Update aUpdate)
    {
      InstallActionCompletedEventArgs lResult = null;
      aAction.InstallationCompleted += (aSender, aArgs) => lResult = aArgs;
      Assert.True(aAction.CanInstall(aUpdate));
      aAction.InstallAsync(aUpdate);
      return lResult;
    }

    [Fact]
    public void AnInstalledFirmwareIsFoundByItsChecksumAndUnpacked()
    {
      var lRoot = Path.Combine(Path.GetTempPath(), "Firmware" + Guid.NewGuid().ToString("N"));
      var lDownloads = Path.Combine(lRoot, "Downloads");
      var lFirmwares = Directory.CreateDirectory(Path.Combine(lRoot, "Firmwares")).FullName;
      Directory.CreateDirectory(lDownloads);
      PackagingTests.CreatePackage(Path.Combine(lRoot, "Image"), Path.Combine(lDownloads, "firmware.zip"));
      // The checksum of the downloaded zip is the key the manager finds the firmware by, so it
      // must be absent before installing and present after.
      var lChecksum = new ChecksumHelper().CalculateFileChecksum(Path.Combine(lDownloads, "firmware.zip"));
      var lManager = new FirmwareVersionFilesManager(lFirmwares);
      Assert.False(lManager.IsFirmwareVersionExists(lChecksum));

      var lResult = Install(new InstallFirmwareAction(lFirmwares), new Update { DownloadFolder = lDownloads, FileName = "firmware.zip" });

      Assert.Equal(InstallActionResult.Succeeded, lResult.InstallActionResult);
      Assert.True(lManager.IsFirmwareVersionExists(lChecksum));
      var lUnpacked = Directory.CreateDirectory(Path.Combine(lRoot, "Unpacked")).FullName;
      // b.log sits under the package's logs subfolder, so matching on the end of the file name
      // finds it wherever the unpack places it.
      var lFiles = lManager.UnpackFirmwareVersionFilesTo(new UpdateServerFirmwareVersion("V3.70", lChecksum), lUnpacked);
      Assert.Equal("previous start", File.ReadAllText(lFiles.Single(aFile => aFile.EndsWith("b.log"))));
      Directory.Delete(lRoot, true);
    }

    [Fact]
    public void InstallingTheProgramStartsSetupStarterWhichStartsTheInstaller()
    {
      var lFolder = Path.Combine(Path.GetTempPath(), "Setup" + Guid.NewGuid().ToString("N"));
      var lInstaller = SetupStarterTests.WriteInstallerScript(lFolder);
      var lAction = new InstallIxleLixAction();

      var lResult = Install(lAction, new Update { DownloadFolder = lFolder, FileName = Path.GetFileName(lInstaller) });

      Assert.Equal(InstallActionResult.ResumeAfterRestart, lResult.InstallActionResult);
      Assert.True(lAction.CloseForRestart);
      Assert.Equal("", SetupStarterTests.WaitForFile(Path.Combine(lFolder, "started.txt")));
      Directory.Delete(lFolder, true);
    }

    [Fact]
    public void TheProgramUpdateResumedAfterTheRestartSucceedsWithoutStartingSetupStarter()
    {
      var lFolder = Path.Combine(Path.GetTempPath(), "Setup" + Guid.NewGuid().ToString("N"));
      var lInstaller = SetupStarterTests.WriteInstallerScript(lFolder);
      var lUpdate = new Update { DownloadFolder = lFolder, FileName = Path.GetFileName(lInstaller), InstallState = UpdateInstallState.ResumedAfterRestart };

      var lResult = Install(new InstallIxleLixAction(), lUpdate);

      Assert.Equal(InstallActionResult.Succeeded, lResult.InstallActionResult);
      // Gives any installer started by mistake two seconds to write started.txt before its absence
      // is checked.
      System.Threading.Thread.Sleep(2000);
      Assert.False(File.Exists(Path.Combine(lFolder, "started.txt")));
      Directory.Delete(lFolder, true);
    }
  }
}
