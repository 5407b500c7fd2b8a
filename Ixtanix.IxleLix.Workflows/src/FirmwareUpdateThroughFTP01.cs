/*
 * Updates a device's firmware over FTP as a UI-driven state machine whose steps call the handlers
 * here. prcStart creates ScenarioModel, then the user confirms. prcPrepare prepares files and the
 * device and uploads RAS files. After a fixed pause and a wait for the device, ROM files are
 * uploaded if there are any, followed by a second wait. The device is then re-resolved and its
 * firmware version decides the final screen. ScenarioModel is the only shared state, and codeInit
 * must run before every other handler.
 */
using System;
using System.Workflow.Activities;

namespace Ixtanix.IxleLix.Workflows
{
    using System.Threading;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities.Rules;
    using Ixtanix.UIDrivenStateMachine;

    using Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.FirmwareUpdateThroughFTP;
    using StructureMap;


    public partial class FirmwareUpdateThroughFTP01 : UIDrivenStateMachineActivity
    {
        private FirmwareUpdateThroughFTPScenarioModel mScenarioModel;
        /// <summary>
        /// The designer binds routine and screen parameters to paths under this property, such as
        /// "ScenarioModel.ProgressModel", so renaming it or its members breaks those bindings at
        /// run time.
        /// </summary>
        public FirmwareUpdateThroughFTPScenarioModel ScenarioModel
        {
            get { return mScenarioModel; }
            private set { mScenarioModel = value; }
        }

        protected override void OnClosed(IServiceProvider aProvider)
        {
            base.OnClosed(aProvider);
            // Releases the scenario model after the base activity has closed.
            ScenarioModel.Close();
        }

        public FirmwareUpdateThroughFTP01()
        {
            InitializeComponent();
        }

        #region Scenario code

        protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs)
        {

            // A fresh model is built on each pass through prcStart, and the next lines read
            // DeviceToConfigure straight from it.
            ScenarioModel = new FirmwareUpdateThroughFTPScenarioModel();

            // The repository is resolved from the StructureMap container on each call.
            ISoftwareComponentsVersionRepository vVersionRepository = ObjectFactory.GetInstance<ISoftwareComponentsVersionRepository>();
            var vLatestFirmwareVersion = vVersionRepository.GetLatestFirmwareVersionForDevice(ScenarioModel.DeviceToConfigure.ProductModel);

            ScenarioModel.NewFirmwareVersion = vLatestFirmwareVersion;
        }

        /// <summary>
        /// Runs inside prcPrepare, where a FirmwareUpdateThroughFTPException from any step goes to
        /// prcPrepareFailed instead of the RAS upload.
        /// </summary>
        protected void codePrepare_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // Prepare files for uploading
            ScenarioModel.PrepareFilesToUpload();
            // Prepare device for update
            ScenarioModel.PrepareDeviceForUpdate();

            // Get Port for checking device availability
            int vPort = ScenarioModel.GetPortForCheckDeviceAvailability();

            // Insert those parameters into calls for checking availability
            this.callRoutineWaitDeviceRestarted1.ParameterBindings["Port"].Value = vPort;
            // This replaces the designer's default port of 21 on both wait routines, so the first
            // waits and all retries probe the port the model returns.
            this.callRoutineWaitDeviceRestarted2.ParameterBindings["Port"].Value = vPort;

        }

        protected void ConditionAreRomFilesExist(object aSender, ConditionalEventArgs aEventArgs)
        {
            // A null or empty ROM list yields false, which skips the ROM upload and goes straight
            // to prcReResolveDevice.
            aEventArgs.Result = ((ScenarioModel.RomFilesToUpload != null) && (ScenarioModel.RomFilesToUpload.Count > 0));
        }

        protected void ConditionAreRasFilesExist(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = ((ScenarioModel.RasFilesToUpload != null) && (ScenarioModel.RasFilesToUpload.Count > 0));
        }

        protected void CodeReResolveDevice(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.ReResolveDeviceAfterFirmwareInstall();
        }

        protected void ConditionIfDoNotUpdate(object aSender, ConditionalEventArgs aEventArgs)
        {

            // True leads to prcCompleted without updating, and false leads to the ready-to-start
            // screen.
            aEventArgs.Result = !ScenarioModel.UpdateFirmware;
        }

        protected void CodeIfRasVersionCorrectForUpdatedFirmware(object aSender, ConditionalEventArgs aEventArgs)
        {
            // Both values are trimmed and then compared ordinally, so case matters. For example, "
            // 2.1 " matches "2.1", but "2.1" against "2.1a" leads to the Err974 screen.
            aEventArgs.Result = (string.CompareOrdinal(ScenarioModel.NewFirmwareVersion.Name.Trim(), ScenarioModel.DeviceToConfigure.FirmwareVersion.Trim()) == 0);

        }

        protected void CodeStartConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.StartConfigurationSaving();
        }

        protected void CodeSucceedConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.SucceedConfigurationSaving();
        }

        protected void CodeFailConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.FailConfigurationSaving();
        }

        protected void CodeStartDataCollecting(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.StartDataCollecting();
        }

        protected void CodeSucceedDataCollecting(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.SucceedDataCollecting();
        }

        protected void CodeFailDataCollecting(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.FailDataCollecting();
        }

        #endregion

        private void codeAfterRasFilesUploaded_ExecuteCode(object sender, EventArgs e)
        {
            // Blocks the workflow thread for 270 seconds before the first availability wait, which
            // adds its own 60-second delay.
            Thread.Sleep(new TimeSpan(0, 4, 30));
        }
    }
}
