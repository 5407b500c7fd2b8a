/*
 * Checks that UpdatingScenarioModel.CheckAllUpdatesSuccessfullyInstalled is true only when every
 * saved update is Installed. Each run writes two updates to CurrentUpdates.xml in a fresh
 * temporary folder. It then injects into StructureMap's ObjectFactory an UpdateService that points
 * at that folder, and asks a new model. The finally block resets the container and deletes the
 * folder even when the assertion fails.
 */
using System;
using System.IO;
using Ixtanix.IxleLix.Domain.Services.Updating;
using Ixtanix.IxleLix.Domain.Services.Updating.Updates;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Updating;
using StructureMap;
using Xunit;

namespace IxleLix.Tests.StateRoutines
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel, which matters because
    /// ObjectFactory is process-wide state.
    /// </summary>
    [Collection("ObjectFactory")]
    public class UpdatingScenarioModelTests
    {
        [Theory]
        [InlineData(UpdateInstallState.Installed, true)]
        [InlineData(UpdateInstallState.InstallError, false)]
        public void AllUpdatesInstalledOnlyWhenEachIs(UpdateInstallState aSecondState, bool aExpected)
        {
            // The GUID suffix gives each run its own folder.
            string lFolder = Path.Combine(Path.GetTempPath(), "IxleLixUpdates" + Guid.NewGuid());
            Directory.CreateDirectory(lFolder);
            try
            {
                new XmlFileUpdateInfoRepository(Path.Combine(lFolder, "CurrentUpdates.xml")).Save(new[]
                {
                    new Update { DownloadUri = new Uri("http://127.0.0.1/a.exe"), InstallState = UpdateInstallState.Installed },
                    new Update { DownloadUri = new Uri("http://127.0.0.1/b.exe"), InstallState = aSecondState }
                });
                ObjectFactory.Inject(new UpdateService(new UpdateServiceSettings { DownloadFolder = lFolder, FirmwaresInstallFolder = lFolder }));

                Assert.Equal(aExpected, new UpdatingScenarioModel().CheckAllUpdatesSuccessfullyInstalled());
            }
            finally
            {
                ObjectFactory.ResetDefaults();
                Directory.Delete(lFolder, true);
            }
        }
    }
}
