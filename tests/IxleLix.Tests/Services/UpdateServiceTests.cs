/*
 * Runs the update service against LocalHttpServer, which stands in for both the update server and
 * the download server. The constructor publishes a versions file naming a program version and a
 * firmware for the cached device's model, plus the two download lists. It also injects the version
 * repository, firmware manager and device cache into the static container. Each test checks for
 * updates and downloads through the service, and Dispose resets the container, stops the server
 * and deletes the temp root. xUnit makes a new instance per test, so each test gets its own
 * folder, port and served files.
 */
namespace IxleLix.Tests.Services
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Security.Cryptography;
  using System.Text;
  using System.Threading;
  using Ixtanix.IxleLix.Domain.DeviceResolve;
  using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache;
  using Ixtanix.IxleLix.Domain.Model;
  using Ixtanix.IxleLix.Domain.Services.FirmwareUpdating;
  using Ixtanix.IxleLix.Domain.Services.Updating;
  using Ixtanix.IxleLix.Domain.Services.Updating.Updates;
  using Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer;
  using StructureMap;
  using Xunit;

  /// <summary>
  /// The update check and download against an update server and a download server on 127.0.0.1.
  /// </summary>
  [Collection("ObjectFactory")]
  public sealed class UpdateServiceTests : IDisposable
  {
    private const string cModel = "P-660HN-T1A";
    private readonly byte[] mProgram = Encoding.ASCII.GetBytes("new IxleLix installer");
    private readonly byte[] mFirmware = Encoding.ASCII.GetBytes("new firmware image");
    private readonly string mRoot = Path.Combine(Path.GetTempPath(), "Updates" + Guid.NewGuid().ToString("N"));
    private readonly LocalHttpServer mServer = new LocalHttpServer();
    private readonly UpdateServiceSettings mSettings;

    public UpdateServiceTests()
    {
      mSettings = new UpdateServiceSettings
        {
          DownloadFolder = Path.Combine(mRoot, "Downloads"),
          FirmwaresInstallFolder = Path.Combine(mRoot, "Firmwares"),
          UpdateCheckServiceUrl = new Uri(mServer.BaseUri, "versions"),
          DownloadServerProductDownloadsUrl = new Uri(mServer.BaseUri, "downloads"),
          CachedUpdateServeDataFilePath = Path.Combine(mRoot, "Firmwares", "NF2Versions.xml")
        };
      Directory.CreateDirectory(mSettings.FirmwaresInstallFolder);

      mServer.Files["/versions"] = Encoding.UTF8.GetBytes(
        "<NFVersionsInfo><NFCurrentVersion Version='9.0.0.0'><DownloadFile ProductId='100' Checksum='" + Md5(mProgram) + "'/></NFCurrentVersion>" +
        "<DeviceActualVersions><DeviceActualVersion NFVersion='9.0.0.0'><ProductModels><string>" + cModel + "</string></ProductModels>" +
        "<ActualFirmware RASVersion='V3.70(BFV.3)'><DownloadFile ProductId='200' Checksum='" + Md5(mFirmware) + "'/></ActualFirmware>" +
        "</DeviceActualVersion></DeviceActualVersions></NFVersionsInfo>");
      // Keys are path plus query, matching how LocalHttpServer looks up GETs. firmware.zip itself
      // is left unserved here so each test decides how it is served.
      mServer.Files["/downloads?deviceId=100&fileType=software"] = FileList("setup.exe", mProgram);
      mServer.Files["/downloads?deviceId=200&fileType=firmware"] = FileList("firmware.zip", mFirmware);
      mServer.Files["/files/setup.exe"] = mProgram;

      ObjectFactory.Inject<ISoftwareComponentsVersionRepository>(new UpdateServerSoftwareComponentsVersionRepository(mSettings));
      ObjectFactory.Inject(new FirmwareVersionFilesManager(mSettings.FirmwaresInstallFolder));
      ObjectFactory.Inject<IDeviceCache>(new TestDeviceCache(new NetworkDevice
        {
          ProductModel = cModel,
          FirmwareVersion = "V3.70(BFV.1)",
          ResolvingResult = DeviceResolvingResult.Resolved
        }));
    }

    public void Dispose()
    {
      ObjectFactory.ResetDefaults();
      mServer.Dispose();
      Directory.Delete(mRoot, true);
    }

    [Fact]
    public void TheNewerProgramAndTheDeviceFirmwareAreFoundDownloadedAndKeptForInstall()
    {
      // Serving the real firmware bytes makes the download match the listed checksum.
      mServer.Files["/files/firmware.zip"] = mFirmware;
      var lService = new UpdateService(mSettings);

      lService.CheckForUpdates();
      Assert.Equal(UpdateServiceUpdateStatus.PendingDownload, lService.Status);
      Assert.Equal(new[] { UpdateService.InstallActions.InstallIxleLix, UpdateService.InstallActions.InstallFirmware },
                   lService.PendingDownloads.Select(aUpdate => aUpdate.ActionName));

      Assert.Null(Download(lService).Error);
      Assert.Equal(UpdateServiceUpdateStatus.PendingInstall, lService.Status);
      Assert.Equal(mFirmware, File.ReadAllBytes(Path.Combine(mSettings.DownloadFolder, "firmware.zip")));
      // After a restart the downloads are read back from Downloads/CurrentUpdates.xml.
      Assert.Equal(UpdateServiceUpdateStatus.PendingInstall, new UpdateService(mSettings).Status);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void AFirmwareMissingOnTheServerOrWithAnotherChecksumIsStillToBeDownloaded(bool aServedWithOtherContent)
    {
      // Without this, the firmware URL answers 404. With it, the server returns the program's
      // bytes, whose MD5 differs from the firmware checksum in the list. Either way the download
      // must fail and the firmware stays pending.
      if (aServedWithOtherContent)
      {
        mServer.Files["/files/firmware.zip"] = mProgram;
      }
      var lService = new UpdateService(mSettings);
      lService.CheckForUpdates();

      Assert.NotNull(Download(lService).Error);
      Assert.Equal(UpdateDownloadState.DownloadError,
                   lService.PendingUpdates.Single(aUpdate => aUpdate.FileName == "firmware.zip").DownloadState);
      Assert.Equal(UpdateServiceUpdateStatus.PendingDownload, lService.Status);
    }

    /// <summary>
    /// Subscribes, starts the download and waits up to 20 seconds for DownloadCompleted, returning
    /// its args. The assert fails the test if the event never comes.
    /// </summary>
    private static UpdatesDownloadEventArgs Download(UpdateService aService)
    {
      UpdatesDownloadEventArgs lCompleted = null;
      var lEvent = new ManualResetEvent(false);
      aService.DownloadCompleted += (aSender, aArgs) => { lCompleted = aArgs; lEvent.Set(); };
      aService.ContinueDownload();
      Assert.True(lEvent.WaitOne(20000));
      return lCompleted;
    }

    /// <summary>
    /// Builds a download list of one file whose URL points back at this server under files/, with
    /// the checksum and size of aContent.
    /// </summary>
    private byte[] FileList(string aFileName, byte[] aContent)
    {
      return Encoding.UTF8.GetBytes(
        "<data><DeviceDownloads><FilesList><File><Checksum>" + Md5(aContent) + "</Checksum><DescriptionHTML>new</DescriptionHTML>" +
        "<DownloadURL>" + new Uri(mServer.BaseUri, "files/" + aFileName) + "</DownloadURL><FileName>" + aFileName + "</FileName>" +
        "<SizeInBytes>" + aContent.Length + "</SizeInBytes></File></FilesList></DeviceDownloads></data>");
    }

    /// <summary>
    /// Gives lower-case hex with no separators: bytes 0xAB 0x01 become "AB-01" from BitConverter,
    /// then "ab01".
    /// </summary>
    internal static string Md5(byte[] aContent)
    {
      using (var lMd5 = MD5.Create())
      {
        return BitConverter.ToString(lMd5.ComputeHash(aContent)).Replace("-", "").ToLowerInvariant();
      }
    }
  }
}
