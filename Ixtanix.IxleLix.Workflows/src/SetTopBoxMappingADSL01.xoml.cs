/*
 * Drives a UI state machine that configures set-top box port mapping on an ADSL device through
 * telnet commands; the designer part wires these handlers to its code activities and branch
 * conditions. ScenarioModel is the shared state, and the routine parameter bindings read and write
 * it by path, so codeInit must run first in the initial state prcStart. The condition handlers
 * choose the next state after the device's PVC data is read. The success and failure handlers
 * record the outcome and send statistics before moving to prcCompleted, and OnClosed drops the
 * telnet connection.
 */
using System;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using System.Workflow.Activities;
using System.Windows;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects;
using Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Workflows
{
	public partial class SetTopBoxMappingADSL01
	{
		/// <summary>
		/// Gets the scenario model.
		/// </summary>
		/// <value>The scenario model.</value>
		public SetTopBoxMappingADSLScenarioModel ScenarioModel 
		{ 
			get;
			// Only codeInit assigns this.
			private set;
		}

		/// <summary>
		/// Result output of the telnet commands execution.
		/// </summary>
		public string CallRoutineResult { get; set; }

		public SetTopBoxMappingADSL01()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handles the ExecuteCode event of the codeInit control.
		/// </summary>
		/// <param name="aSender">The source of the event.</param>
		/// <param name="aEventArgs">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs)
		{
            // Runs before the progress and telnet-init routines in prcStart, whose bindings to
            // ScenarioModel paths would otherwise find no model.
            ScenarioModel = new SetTopBoxMappingADSLScenarioModel();
			ScenarioModel.ProgressModel.Text = Localizable.UIProgressDiagnosticsProgressText;
		}

		/// <summary>
		/// Called when [closed].
		/// </summary>
		/// <param name="provider">The provider.</param>
		protected override void OnClosed(IServiceProvider provider)
		{
			try
			{
				// Only a TelnetClientException is caught and logged, so a failed disconnect does
				// not break closing; other exceptions still propagate.
				if (ScenarioModel.TelnetClient != null)
				{
					ScenarioModel.TelnetClient.Disconnect();
				}
			}
			catch (TelnetClientException e)
			{
				ExceptionHandlingPolicy.LogException(e);
			}
		}

        protected void codeCreateGroups_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // Must precede callRoutineGenerateSetupCommands, which binds
            // ScenarioModel.PortMappingGroups.
            ScenarioModel.CreatePortMappingGroups();
        }

        protected void IfRequiredPVCsAreCreated(object aSender, ConditionalEventArgs aEventArgs)
        {
            // Checked first in ifElseActivity1: true leads to prcSwitchPortMappingViewModel.
            aEventArgs.Result = ScenarioModel.IsSetTopBoxMappingPVCsExistsInDevice();
        }

        protected void IfMappingOnBackPanelImagePossible(object aSender, ConditionalEventArgs aEventArgs)
        {
            // True selects the on-image port view, false the list view.
            aEventArgs.Result = ScenarioModel.CheckIfMappingOnBackPanelImagePossible();
        }

        protected void IfOnlyInternetPVCExistsCondition(object aSender, ConditionalEventArgs aEventArgs)
        {
            // Checked only when the required PVCs are missing: true shows the no-IPTV error, false
            // the no-required-PVC error.
            aEventArgs.Result = ScenarioModel.IsOnlyInternetPVCExistsInDevice();
        }

        protected void codeOnFailed_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // Reached through Cancel in the selection or PVC error states.
            ScenarioModel.SetScenarioSucceededState(false);
            ScenarioModel.SendStatistics();
        }

        protected void codeOnSuccessfull_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // Reached through Next on the success view.
            ScenarioModel.SetScenarioSucceededState(true);
            ScenarioModel.SendStatistics();
        }

        protected void StartDataCollecting(object aSender, EventArgs aEventArgs)
        {
            // Succeeded later in prcPrepareForConfiguration, just before StartConfigurationSaving.
            ScenarioModel.StartDataCollecting();
        }

        protected void SucceedDataCollecting(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.SucceedDataCollecting();
        }

        protected void FailDataCollecting(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.FailDataCollecting();
        }

        protected void StartConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.StartConfigurationSaving();
        }

        protected void SucceedConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.SucceedConfigurationSaving();
        }

        protected void FailConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.FailConfigurationSaving();
        }

    }
}
