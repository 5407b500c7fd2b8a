/*
 * Configures a Wi-Fi hotspot as a state machine built through StateMachineLayout, and reports its
 * outcome through IWorkflowWithResult. The error pages bind to ErrorMessages on the workflow
 * itself, while the routines bind to ScenarioModel. The three device routines share one binding
 * set from WiFiRoutineParameters. WorkflowResult changes only in the success and failure handlers.
 */
namespace Ixtanix.IxleLix.Workflows
{
    using System;
    using Ixtanix.IxleLix.Domain.Model.Infos;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot;
    using Ixtanix.IxleLix.Domain.Telnet;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
    using Ixtanix.UIDrivenStateMachine;

    /// <summary>
    /// Wi-Fi hotspot scenario: reads the hotspot settings and the best channel from the device,
    /// lets the user edit them, writes them to the device and shows the result. It starts in
    /// prcStart and ends in prcCompleted. Retry after a failed read starts again from prcStart,
    /// Retry after a failed write writes again. Cancel on the settings page sends no statistics.
    /// </summary>
    public class WiFiHotSpotConfigurationWorkflow01 : UIDrivenStateMachineActivity, IWorkflowWithResult
    {
        private const string WorkflowName = "WiFiHotSpotConfigurationWorkflow01";
        private const string HeaderResourceId = "ConfigurationScenarioTypeWiFiHotSpotConfigurationTitle";

        /// <summary>
        /// Cancel on the settings page goes straight to prcCompleted, so the result stays
        /// FailedOrCancelled.
        /// </summary>
        private WorkflowResultEnum mWorkflowResult = WorkflowResultEnum.FailedOrCancelled;
        /// <summary>
        /// This is created once per workflow instance and is not replaced on Retry, unlike
        /// ScenarioModel.
        /// </summary>
        private WiFiHotSpotConfigurationErrorMessages mErrorMessages = new WiFiHotSpotConfigurationErrorMessages();

        public WiFiHotSpotConfigurationWorkflow01()
        {
            InitializeComponent();
        }

        public WiFiHotSpotConfigurationScenarioModel ScenarioModel { get; private set; }

        /// <summary>
        /// The scenario model has no error messages of its own.
        /// </summary>
        public WiFiHotSpotConfigurationErrorMessages ErrorMessages
        {
            get { return this.mErrorMessages; }
        }

        public WorkflowResultEnum WorkflowResult
        {
            get { return this.mWorkflowResult; }
            set { this.mWorkflowResult = value; }
        }

        protected override void OnClosed(IServiceProvider aProvider)
        {
            try
            {
                this.ScenarioModel.TelnetClient.Disconnect();
            }
            catch (TelnetClientException e)
            {
                ExceptionHandlingPolicy.LogException(e);
            }
        }

        #region Event Handlers

        protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // Every pass through prcStart, including Retry after a failed read, creates a new
            // model. It runs before ShowProgress, which binds ScenarioModel.ProgressModel.
            this.ScenarioModel = new WiFiHotSpotConfigurationScenarioModel();
            this.ScenarioModel.InitializeConfiguration();
            this.ScenarioModel.StartDataCollecting();
        }

        protected void StartConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            // Retry after a failed write returns to prcConfigure, so this runs again on each
            // attempt.
            this.ScenarioModel.StartConfigurationSaving();
        }

        /// <summary>
        /// The succeeded state is set before the result and the statistics, which both read it.
        /// </summary>
        protected void codeOnSuccessful_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.SucceedConfigurationSaving();
            this.ScenarioModel.SetScenarioSucceededState(true);
            this.ScenarioModel.RefreshConfigurtionScenarioProblemState();
            this.SetConfigurationWorkflowResult();
            this.ScenarioModel.SendStatistics();
        }

        protected void codeOnFailed_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // Unlike the success handler, the failure handler neither ends saving nor refreshes
            // the problem state.
            this.ScenarioModel.SetScenarioSucceededState(false);
            this.SetConfigurationWorkflowResult();
            this.ScenarioModel.SendStatistics();
        }

        private void SetConfigurationWorkflowResult()
        {
            // Reads the succeeded state that each caller sets just before calling this.
            this.WorkflowResult = this.ScenarioModel.IsScenarioSucceded ? WorkflowResultEnum.Succeeded : WorkflowResultEnum.FailedOrCancelled;
        }

        #endregion

        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var layout = new StateMachineLayout(WorkflowName);
            const string failedPath = "ErrorMessages.WiFiHotSpotConfigurationFailed";
            const string telnetErrorPath = "ErrorMessages.Err022TelnetDeviceConnectionFailed";

            StateMachineLayout.AddActivities(this,
                layout.Process("prcStart",
                    layout.Code(this.codeInit_ExecuteCode),
                    layout.ShowProgress(HeaderResourceId, null),
                    layout.SetState("callGetWiFiHotSpotConfiguration")),
                layout.CallRoutineEx("callGetWiFiHotSpotConfiguration", typeof(GetWiFiHotSpotConfigurationStateRoutine),
                    WiFiRoutineParameters(layout),
                    layout.OnResult("Success", "callGetBestWiFiChannel"),
                    layout.OnResult("FailedWithError", "uiErrGetConfigurationFailed"),
                    layout.OnResult("TelnetClientError", "uiErrGetConfigurationTelnetConnectionLost")),
                layout.CallRoutineEx("callGetBestWiFiChannel", typeof(GetBestWiFiChannelStateRoutine),
                    WiFiRoutineParameters(layout),
                    layout.OnResult("Success", "uiStateWiFiHotSpotConfiguration"),
                    layout.OnResult("FailedWithError", "uiErrGetConfigurationFailed"),
                    layout.OnResult("TelnetClientError", "uiErrGetConfigurationTelnetConnectionLost")),
                layout.ErrorState("uiErrGetConfigurationFailed", HeaderResourceId, failedPath,
                    layout.Command("Retry", "prcStart"),
                    layout.Command("Cancel", "prcFailed")),
                layout.ErrorState("uiErrGetConfigurationTelnetConnectionLost", HeaderResourceId, telnetErrorPath,
                    layout.Command("Retry", "prcStart"),
                    layout.Command("Cancel", "prcFailed")),
                layout.UIState("uiStateWiFiHotSpotConfiguration", "WiFiHotSpotConfigurationView", "WiFiHotSpotConfigurationViewModel",
                    "WiFiHotSpotConfigurationViewHeader", "WiFiHotSpotConfigurationViewSubHeader", false, "ScenarioModel",
                    layout.Command("Next", "prcConfigure"),
                    layout.Command("Cancel", "prcCompleted")),
                layout.Process("prcConfigure",
                    layout.ShowProgress(HeaderResourceId, null),
                    layout.Code(this.StartConfigurationSaving),
                    layout.SetState("callConfigureWiFiHotSpot")),
                layout.CallRoutineEx("callConfigureWiFiHotSpot", typeof(ConfigureWiFiHotSpotStateRoutine),
                    WiFiRoutineParameters(layout),
                    layout.OnResult("Success", "uiStateShowWiFiHotSpotConfiguration"),
                    layout.OnResult("FailedWithError", "uiErrConfigureFailed"),
                    layout.OnResult("TelnetClientError", "uiErrConfigureTelnetConnectionLost")),
                layout.ErrorState("uiErrConfigureFailed", HeaderResourceId, failedPath,
                    layout.Command("Retry", "prcConfigure"),
                    layout.Command("Cancel", "prcFailed")),
                layout.ErrorState("uiErrConfigureTelnetConnectionLost", HeaderResourceId, telnetErrorPath,
                    layout.Command("Retry", "prcConfigure"),
                    layout.Command("Cancel", "prcFailed")),
                layout.UIState("uiStateShowWiFiHotSpotConfiguration", "ShowWiFiHotSpotConfigurationView", "ShowWiFiHotSpotConfigurationViewModel",
                    "ShowWiFiHotSpotConfigurationViewHeader", null, false, "ScenarioModel.WiFiHotSpotConfiguration",
                    layout.Command("Next", "prcSuccessful")),
                layout.Process("prcSuccessful",
                    layout.Code(this.codeOnSuccessful_ExecuteCode),
                    layout.SetState("prcCompleted")),
                layout.Process("prcFailed",
                    layout.Code(this.codeOnFailed_ExecuteCode),
                    layout.SetState("prcCompleted")),
                layout.Process("prcCompleted"));

            this.CompletedStateName = "prcCompleted";
            this.InitialStateName = "prcStart";
            this.Name = WorkflowName;
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Called once per routine state, so each routine gets its own binding objects. All three
        /// routines receive the same configuration object and progress model.
        /// </summary>
        private static System.Workflow.ComponentModel.WorkflowParameterBinding[] WiFiRoutineParameters(StateMachineLayout aLayout)
        {
            return aLayout.DeviceParameters(
                aLayout.Parameter("WiFiHotSpotConfiguration", "ScenarioModel.WiFiHotSpotConfiguration"),
                aLayout.Parameter("Progress", "ScenarioModel.ProgressModel"));
        }
    }
}
