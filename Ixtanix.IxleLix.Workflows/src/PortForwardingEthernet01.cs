/*
 * Runs port forwarding on an Ethernet device as a state machine that InitializeComponent builds
 * through StateMachineLayout. Each state's handlers act on one shared ScenarioModel, and routines
 * read and write its members through binding paths that start with "ScenarioModel". Data flows
 * from telnet reads into the model, then through the edit view, then into generated telnet
 * commands that are run on the device, followed by an optional restart. Only prcSuccessful and
 * prcFailed send statistics.
 */
namespace Ixtanix.IxleLix.Workflows
{
    using System;
    using System.Workflow.Activities;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Domain.StateRoutines.PortForwarding;
    using Ixtanix.IxleLix.Domain.Telnet;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.PortForwarding;
    using Ixtanix.UIDrivenStateMachine;

    /// <summary>
    /// Port forwarding on a device with an Ethernet WAN: the flow of PortForwardingADSL01 with the
    /// Ethernet routines, which have no firewall part. It starts in prcStart and ends in
    /// prcCompleted. Cancel on the edit view goes straight to prcCompleted, so that path sends no
    /// statistics.
    /// </summary>
    public class PortForwardingEthernet01 : UIDrivenStateMachineActivity
    {
        /// <summary>
        /// InitializeComponent gives it to both the layout and this.Name, so every binding resolves
        /// against this workflow.
        /// </summary>
        private const string WorkflowName = "PortForwardingEthernet01";
        private const string HeaderResourceId = "ScenarioTypePortForwardingConfigurationHeader";

        public PortForwardingEthernet01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every binding path starts with this property's name. It stays null until
        /// codeInit_ExecuteCode runs in prcStart.
        /// </summary>
        public PortForwardingScenarioModel ScenarioModel { get; private set; }

        /// <summary>
        /// Only telnet errors are logged and swallowed here, so closing goes on. Any other
        /// exception type propagates.
        /// </summary>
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

        /// <summary>
        /// Retry after a failed data collection returns to prcStart, so every retry starts with a
        /// new model.
        /// </summary>
        protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel = new PortForwardingScenarioModel();
        }

        protected void codeInitDevicesAvailableForMapping_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.PopulateDevicesAvailableForPortMapping();
        }

        protected void ConditionCurrentPortForwardingConfigIsIncorrect(object aSender, ConditionalEventArgs aEventArgs)
        {
            // The check reports correctness, so the result is negated: true leads to
            // uiErrCurrentConfigIsIncorrect.
            aEventArgs.Result = !this.ScenarioModel.CheckCurrentDeviceConfigIsCorrect();
        }

        protected void codeBuildExistingRuleSet_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.BuildOriginalPortForwardingRulesList();
            this.ScenarioModel.PopulateEditablePortForwardingRulesList();
        }

        protected void codeSetRequiresIncorrectRulesCleanup_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // This runs when the user clicks Next on the incorrect-config page. That path goes to
            // the edit view without building the existing rule lists.
            this.ScenarioModel.RequiresIncorrectRulesCleanup = true;
        }

        protected void ConditionIsDeviceConfigRequired(object aSender, ConditionalEventArgs aEventArgs)
        {
            // False skips every device write and goes to prcCompleted, which sends no statistics.
            aEventArgs.Result = this.ScenarioModel.CheckDeviceConfigurationIsRequired();
        }

        /// <summary>
        /// Fills the *ToConfigure sets that the command generation routine reads.
        /// </summary>
        protected void codeGenerateDataSetsToConfigure_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.GenerateDataSetsToConfigure();
        }

        protected void ConditionCheckIfRequiresDeviceRestart(object aSender, ConditionalEventArgs aEventArgs)
        {
            // This is read only after the commands have run successfully. True leads to
            // RestartDeviceAndWaitStateRoutine.
            aEventArgs.Result = this.ScenarioModel.PortForwardingRequiresDeviceRestart;
        }

        protected void StartDataCollecting(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.StartDataCollecting();
        }

        /// <summary>
        /// Ends the collecting phase before saving begins.
        /// </summary>
        protected void StartConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.SucceedDataCollecting();
            this.ScenarioModel.StartConfigurationSaving();
        }

        protected void codeOnSuccessful_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.SetScenarioSucceededState(true);
            this.ScenarioModel.SendStatistics();
        }

        protected void codeOnFailed_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.SetScenarioSucceededState(false);
            this.ScenarioModel.SendStatistics();
        }

        #endregion

        /// <summary>
        /// Activities may be added only while CanModifyActivities is true, so it is reset to false
        /// at the end. Each OnResult string must match a result name that its routine reports.
        /// Retry through prcRetryConfig reruns the ScenarioModel.TelnetCommands already generated,
        /// without generating them again. A lost connection during restart also leads to that
        /// Retry.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var layout = new StateMachineLayout(WorkflowName);
            const string telnetErrorPath = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";

            StateMachineLayout.AddActivities(this,
                layout.Process("prcStart",
                    layout.Code(this.codeInit_ExecuteCode),
                    layout.ShowProgress(HeaderResourceId, null),
                    layout.Code(this.StartDataCollecting),
                    layout.CallRoutine(typeof(InitTelnetClientStateRoutine),
                        layout.Parameter("TelnetClient", "ScenarioModel.TelnetClient"),
                        layout.Parameter("IPAddress", "ScenarioModel.DeviceToConfigure.IPAddress"),
                        layout.Parameter("Login", "ScenarioModel.DeviceToConfigure.Login"),
                        layout.Parameter("Password", "ScenarioModel.DeviceToConfigure.Password")),
                    layout.SetState("GetLocalNetworkDevicesStateRoutine")),
                layout.CallRoutineEx("GetLocalNetworkDevicesStateRoutine", typeof(GetLocalNetworkDevicesStateRoutine),
                    new[] { layout.Parameter("FoundDevices", "ScenarioModel.FoundLocalNetworkDevices") },
                    layout.OnResult("Successful", "callGetEthernetPortForwardingDataStateRoutine"),
                    layout.OnResult("Failed", "uiErrTelnetConnectionIsLost1")),
                layout.CallRoutineEx("callGetEthernetPortForwardingDataStateRoutine", typeof(GetEthernetPortForwardingDataStateRoutine),
                    layout.DeviceParameters(
                        layout.Parameter("NATRules", "ScenarioModel.NATRules"),
                        layout.Parameter("StaticDHCPEntries", "ScenarioModel.StaticDHCPEntries")),
                    layout.OnResult("Successful", "prcProcessExistingRules"),
                    layout.OnResult("Failed", "uiErrTelnetConnectionIsLost1")),
                layout.ErrorState("uiErrTelnetConnectionIsLost1", HeaderResourceId, telnetErrorPath,
                    layout.Command("Cancel", "prcFailed"),
                    layout.Command("Retry", "prcStart")),
                layout.Process("prcProcessExistingRules",
                    layout.Code(this.codeInitDevicesAvailableForMapping_ExecuteCode),
                    layout.IfElse(
                        layout.Branch(this.ConditionCurrentPortForwardingConfigIsIncorrect, layout.SetState("uiErrCurrentConfigIsIncorrect")),
                        layout.Branch(null, layout.Code(this.codeBuildExistingRuleSet_ExecuteCode), layout.SetState("uiPortForwardingListEditView")))),
                layout.UIState("uiErrCurrentConfigIsIncorrect", "ErrorInfoView", "ErrorInfoViewModel", HeaderResourceId, null, true,
                    "ScenarioModel.ErrorMessages.Err091CurrentDevicePortForwardingConfigIsIncorrect",
                    layout.Command("Next", "prcCleanScenarioRuleSet"),
                    layout.Command("Cancel", "prcFailed")),
                layout.Process("prcCleanScenarioRuleSet",
                    layout.Code(this.codeSetRequiresIncorrectRulesCleanup_ExecuteCode),
                    layout.SetState("uiPortForwardingListEditView")),
                layout.UIState("uiPortForwardingListEditView", "PortForwardingListEditView", "PortForwardingListEditViewModel", HeaderResourceId, "PortForwardingOpenPortListSubHeader", false,
                    "ScenarioModel",
                    layout.Command("Next", "prcRulesRoConfigurePostProcess"),
                    layout.Command("Cancel", "prcCompleted")),
                layout.Process("prcRulesRoConfigurePostProcess",
                    layout.IfElse(
                        layout.Branch(this.ConditionIsDeviceConfigRequired, layout.Code(this.codeGenerateDataSetsToConfigure_ExecuteCode), layout.SetState("prcTryConfig")),
                        layout.Branch(null, layout.SetState("prcCompleted")))),
                layout.Process("prcTryConfig",
                    layout.ShowProgress(HeaderResourceId, null),
                    layout.Code(this.StartConfigurationSaving),
                    layout.CallRoutine(typeof(GenerateEthernetPortForwardingCommandsStateRoutine),
                        layout.DeviceParameters(
                            layout.Parameter("TelnetCommandsToExecute", "ScenarioModel.TelnetCommands"),
                            layout.Parameter("NatRulesToConfigure", "ScenarioModel.NatRulesToConfigure"),
                            layout.Parameter("StaticDHCPEntriesToConfigure", "ScenarioModel.StaticDHCPEntriesToConfigure"))),
                    layout.SetState("callRoutineExecuteTelnetCommands")),
                layout.CallRoutineEx("callRoutineExecuteTelnetCommands", typeof(ExecuteTelnetCommandsStateRoutine),
                    layout.DeviceParameters(layout.Parameter("TelnetCommandsToExecute", "ScenarioModel.TelnetCommands")),
                    layout.OnResult("Canceled", "prcFailed"),
                    layout.OnResult("ErrTelnetConnectionLost", "uiErrTelnetConnectionIsLost2"),
                    layout.OnResult("ErrUnknownError", "uiErrTelnetConnectionIsLost2"),
                    layout.OnResult("Successful", "prcCheckIfRequiresRestart")),
                layout.ErrorState("uiErrTelnetConnectionIsLost2", HeaderResourceId, telnetErrorPath,
                    layout.Command("Cancel", "prcFailed"),
                    layout.Command("Retry", "prcRetryConfig")),
                layout.Process("prcRetryConfig",
                    layout.ShowProgress(HeaderResourceId, null),
                    layout.SetState("callRoutineExecuteTelnetCommands")),
                layout.Process("prcCheckIfRequiresRestart",
                    layout.IfElse(
                        layout.Branch(this.ConditionCheckIfRequiresDeviceRestart, layout.SetState("callRoutineRestartDevice")),
                        layout.Branch(null, layout.SetState("uiStateConfigurationSuccessfullyFinished")))),
                layout.CallRoutineEx("callRoutineRestartDevice", typeof(RestartDeviceAndWaitStateRoutine),
                    layout.DeviceParameters(),
                    layout.OnResult("ErrDeviceConnectionLost", "uiErrTelnetConnectionIsLost2"),
                    layout.OnResult("Successful", "uiStateConfigurationSuccessfullyFinished")),
                layout.UIState("uiStateConfigurationSuccessfullyFinished", "PortForwardingSuccessfulView", "PortForwardingListEditViewModel",
                    "ScenarioTypePortForwardingConfigurationSuccessfulHeader", "PortForwardingOpenPortListSubHeader", false, "ScenarioModel",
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
    }
}
