/*
 * Runs as a small state machine that moves from InitializeProcess through GenerateCommands and
 * ExecuteTelnetCommands to FinalStateProcess. The three handlers are Code steps inside the Process
 * states and call the scenario model to mark the start, success or failure of saving. Both error
 * UI states retry by returning to InitializeProcess, which resets progress and commands, or cancel
 * into the failure path.
 */
namespace Ixtanix.IxleLix.Workflows.EthernetWan
{
    using System;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
    using Ixtanix.UIDrivenStateMachine;

    /// <summary>
    /// Sub-workflow of InternetThroughEthernetWan01 that writes the Ethernet WAN configuration to
    /// the device: it generates the commands and executes them. It starts in InitializeProcess and
    /// completes in FinalStateProcess; the caller reads ScenarioModel.ConfigurationSavingCompleteness,
    /// which is Successful only after the commands were executed.
    /// </summary>
    public class InternetThroughEthernetWanDeviceConfigureWorkflow01 : UIDrivenStateMachineActivity
    {
        private const string WorkflowName = "InternetThroughEthernetWanDeviceConfigureWorkflow01";
        private const string HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";

        public InternetThroughEthernetWanDeviceConfigureWorkflow01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set by the caller (parameter "ScenarioModel") before the workflow starts.
        /// </summary>
        public InternetThroughEthernetScenarioModel ScenarioModel { get; set; }

        #region Event Handlers

        /// <summary>
        /// Runs on every (re)try: the commands of an earlier pass are dropped before generating.
        /// </summary>
        protected void StartConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            // Clearing the progress items keeps the items of an earlier failed pass off the
            // progress view after a Retry.
            this.ScenarioModel.ProgressModel.ProgressItems.Clear();
            this.ScenarioModel.ProgressModel.StartProgress();
            this.ScenarioModel.TelnetCommands.Clear();
            this.ScenarioModel.StartConfigurationSaving();
        }

        protected void SucceedConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.SucceedConfigurationSaving();
        }

        protected void FailConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.FailConfigurationSaving();
        }

        #endregion

        /// <summary>
        /// Activities can be added only while CanModifyActivities is true; it is switched off at
        /// the end to lock the layout. The OnResult names must match the result names each routine
        /// reports: generation reports "Success" while execution reports "Successful".
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var layout = new StateMachineLayout(WorkflowName);

            StateMachineLayout.AddActivities(this,
                layout.Process("InitializeProcess",
                    layout.ShowProgress(HeaderResourceId, null),
                    layout.Code(this.StartConfigurationSaving),
                    layout.SetState("GenerateCommands")),
                layout.CallRoutineEx("GenerateCommands", typeof(GenerateEthernetWanPartCommandsStateRoutine),
                    layout.DeviceParameters(
                        layout.Parameter("EthernetWanConfiguration", "ScenarioModel.EthernetWanConfiguration"),
                        layout.Parameter("TelnetCommandsToExecute", "ScenarioModel.TelnetCommands"),
                        layout.Parameter("Progress", "ScenarioModel.ProgressModel")),
                    layout.OnResult("Success", "ExecuteTelnetCommands"),
                    layout.OnResult("FailedWithError", "CommonErrorUIState"),
                    layout.OnResult("TelnetClientError", "TelnetClientErrorUIState")),
                layout.CallRoutineEx("ExecuteTelnetCommands", typeof(ExecuteTelnetCommandsStateRoutine),
                    layout.DeviceParameters(layout.Parameter("TelnetCommandsToExecute", "ScenarioModel.TelnetCommands")),
                    layout.OnResult("Successful", "ConfigurationSavingSucceededProcess"),
                    layout.OnResult("Canceled", "ConfigurationSavingFailedProcess"),
                    layout.OnResult("ErrTelnetConnectionLost", "TelnetClientErrorUIState"),
                    layout.OnResult("ErrUnknownError", "CommonErrorUIState")),
                layout.ErrorState("TelnetClientErrorUIState", HeaderResourceId, "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed",
                    layout.Command("Retry", "InitializeProcess"),
                    layout.Command("Cancel", "ConfigurationSavingFailedProcess")),
                layout.ErrorState("CommonErrorUIState", HeaderResourceId, "ScenarioModel.ErrorMessages.Err900UnknownError",
                    layout.Command("Retry", "InitializeProcess"),
                    layout.Command("Cancel", "ConfigurationSavingFailedProcess")),
                layout.Process("ConfigurationSavingSucceededProcess",
                    layout.Code(this.SucceedConfigurationSaving),
                    layout.SetState("FinalStateProcess")),
                layout.Process("ConfigurationSavingFailedProcess",
                    layout.Code(this.FailConfigurationSaving),
                    layout.SetState("FinalStateProcess")),
                layout.Process("FinalStateProcess"));

            this.CompletedStateName = "FinalStateProcess";
            this.InitialStateName = "InitializeProcess";
            this.Name = WorkflowName;
            this.CanModifyActivities = false;
        }
    }
}
