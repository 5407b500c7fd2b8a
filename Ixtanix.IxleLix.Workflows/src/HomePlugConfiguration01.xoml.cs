/*
 * Runs a HomePlug device configuration as a state machine built from process states, which run
 * steps and then jump, and UI states, which show a view and wait for a command. A run starts in
 * prcStart, which opens a telnet client and reads the device's on/off flag and NMK key into
 * ScenarioModel. It then checks the encrypt button when the device has one, or goes straight to
 * mode selection. Turning the device off writes the base parameters and shows a finished screen.
 * Turning it on writes the base parameters, registers DAKs, lets the user edit them and writes
 * them again. Routines read and write ScenarioModel and StateRoutineResult through bindings by
 * path, so codeInit must run before any other step, and every run ends in prcFinish.
 */
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug;
using Ixtanix.UIDrivenStateMachine;
using System;
using Ixtanix.IxleLix.Domain.StateRoutines.Homeplug;
using SetStateActivity = Ixtanix.UIDrivenStateMachine.SetStateActivity;


namespace Ixtanix.IxleLix.Workflows
{
	/// <summary>
	/// Exposes WorkflowResult for IWorkflowWithResult; within this class it changes only in
	/// prcSuccessful or prcFailed, through SetConfigurationWorkflowResult.
	/// </summary>
	public class HomePlugConfiguration01: UIDrivenStateMachineActivity, IWorkflowWithResult
	{
		/// <summary>
		/// Must match both the workflow's Name and the ActivityBind name used in BindTo.
		/// </summary>
		private const string WorkflowName = "HomePlugConfiguration01";
		/// <summary>
		/// Used as the header of every UI state and passed as a fixed value to each show-progress
		/// routine, so all screens of the scenario carry the same header.
		/// </summary>
		private const string HeaderResourceId = "ScenarioTypeHomePlugConfigurationHeader";
		/// <summary>
		/// These view and view model keys are reused by every message screen; the model path bound
		/// to each state decides which message it shows.
		/// </summary>
		private const string ErrorInfoView = "ErrorInfoView";
		private const string ErrorInfoViewModel = "ErrorInfoViewModel";

		/// <summary>
		/// These fields are assigned in InitializeComponent; states and commands refer to one
		/// another by Name string, so each name must stay unique.
		/// </summary>
		private SetStateActivity setStateActivity1;
		private SetStateActivity setStateActivity13;
		private IfElseBranchActivity ifElseBranchActivity2;
		private IfElseBranchActivity ifDeviceHasEncryptButton;
		private IfElseActivity ifCheckDeviceHasEncryptButton;
		private SetStateActivity setStateActivity4;
		private SetStateActivity setStateActivity8;
		private CodeActivity RefreshConfigurtionScenarioProblemStateCode2;
		/// <summary>
		/// Two SetHomePlugDAKsStateRoutine calls exist: this one runs right after the device is
		/// turned on, before the DAK list is shown, and has no Result binding;
		/// callRoutineSetRegisteredHomePlugDAKs6 runs after the user confirms the list and reports
		/// through StateRoutineResult.
		/// </summary>
		private CallRoutineActivity callRoutineSetRegisteredDAKs;
		private SetStateActivity setStateActivity10;
		private SetStateActivity setStateActivity6;
		private SetStateActivity setStateActivity5;
		private IfElseBranchActivity ifSuccessful1;
		private IfElseBranchActivity ifTelnetConnectionLost1;
		private IfElseBranchActivity ifElse;
		private IfElseBranchActivity ifTelnetConnectionLost2;
		private IfElseBranchActivity ifTurnOn;
		private IfElseBranchActivity ifTurnOff;
		private SetStateActivity setStateActivity3;
		private CallRoutineActivity callRoutineInitTelnetClient;
		private CallRoutineActivity callRoutineShowProgress;
		private CodeActivity codeInit;
		private IfElseActivity ifElseActivity1;
		private CallRoutineActivity callRoutinGetHomePlugBaseParametersStateRoutine;
		private CodeActivity codeActivity2;
		private UICommandActivity uiCommandActivity4;
		private UICommandActivity uiCommandActivity5;
		private SetStateActivity setStateActivity2;
		private CallRoutineActivity callRoutineShowProgress2;
		private SetStateActivity setStateActivity11;
		private CodeActivity codeOnSuccessful;
		private SetStateActivity setStateActivity12;
		private CodeActivity codeOnFailed;
		private UICommandActivity uiCommandActivity7;
		private SetStateActivity setStateActivity9;
		private CallRoutineActivity callRoutineSetRegisteredHomePlugDAKs6;
		private CodeActivity codeActivity5;
		private CodeActivity codeActivity4;
		private CallRoutineActivity callRoutineShowProgress6;
		private UICommandActivity uiCommandActivity9;
		private UICommandActivity uiCommandActivity10;
		private IfElseActivity ifDeviceConnectionLost1;
		private CallRoutineActivity callRoutineSetHomeplugBaseParams1;
		private UICommandActivity uiCommandActivity8;
		private UICommandActivity uiCommandActivity13;
		private UICommandActivity uiCommandActivity6;
		private UIErrorCommandActivity uiErrorCommandActivity1;
		private UICommandActivity uiCommandActivity1;
		private SetStateActivity setStateActivity7;
		private CodeActivity RefreshConfigurtionScenarioProblemStateCode1;
		private CallRoutineActivity callRoutineSetHomePlugBaseParameters3;
		private IfElseActivity ifShouldTurnHomePlugOff;
		private CodeActivity codeActivity1;
		private CodeActivity codeActivity3;
		private CallRoutineActivity callRoutineShowProgress3;
		private UICommandActivity uiCommandActivity12;
		private UICommandActivity uiCommandActivity11;
		private UICommandActivity uiCommandActivity3;
		private UICommandActivity uiCommandActivity2;
		private RoutineCommandActivity routineCommandActivity3;
		private RoutineCommandActivity routineCommandActivity2;
		private RoutineCommandActivity routineCommandActivity1;
		private SetStateActivity setStateActivity14;
		private CodeActivity codeSetRetrySetLastEditedDAKCodeIntoDevice;
		private ProcessActivity prcStart;
		private ProcessActivity prcRetrieveHomePlugOnOff;
		/// <summary>
		/// The two connection-lost screens differ: this one is kept off the history, and its Retry
		/// reads the device again; uiErrTelnetConnectionLostStateInitialSecuredHomePlugConfig is
		/// kept in history, and its Retry goes back to prcIfTurnOff.
		/// </summary>
		private UIStateActivity uiStateErrTelnetConnectionLost;
		private ProcessActivity prcRetryRetrieveHomePlugOnOff;
		private ProcessActivity prcFinish;
		private ProcessActivity prcSuccessful;
		private ProcessActivity prcFailed;
		private UIStateActivity uiStateHomePlugTurnedOnConfigurationFinished;
		private ProcessActivity prcFinalSetHomePlugDAKs;
		private UIStateActivity uiErrTelnetConnectionLostStateInitialSecuredHomePlugConfig;
		private ProcessActivity prcInitialSecuredHomePlugConfig;
		private UIStateActivity uiStateHomePlugTurnedOffConfigurationFinished;
		private UIStateActivity uiStateErrHomePlugDAKRegistrationFailed;
		private UIStateActivity uiStateEnterDAKs;
		private ProcessActivity prcDisableHomePlug;
		private ProcessActivity prcIfTurnOff;
		private UIStateActivity uiStateEncryptButtonHasBeenUsed;
		private UIStateActivity uiStateHomePlugModeSelection;
		/// <summary>
		/// Added to the state machine as a state of its own; the routine's result is matched
		/// against its three RoutineCommandActivity children, EncryptButtonUsed,
		/// EncryptButtonNotUsed and ErrDeviceConnectionLost, to pick the next state.
		/// </summary>
		private CallRoutineExActivity callRoutineCheckEncryptButtonUsed;
		private ProcessActivity prcRetrySetHomePlugDAK;

		/// <summary>
		/// The Cancel commands go straight to prcFinish without passing prcSuccessful or prcFailed,
		/// so this default is the result reported for a cancelled run.
		/// </summary>
		private WorkflowResultEnum mWorkflowResult = WorkflowResultEnum.FailedOrCancelled;
		
		/// <summary>
		/// Null until codeInit runs; only this class replaces it, and bindings reach its members
		/// through paths such as ScenarioModel.TelnetClient.
		/// </summary>
		public HomePlugConfigurationScenarioModel ScenarioModel { get; private set; }

		/// <summary>
		/// Every routine that binds Result writes here, so after such a call it holds that call's
		/// outcome and no earlier one.
		/// </summary>
		public string StateRoutineResult { get; set; }

		/// <summary>
		/// The setter is public, but within this class only SetConfigurationWorkflowResult assigns
		/// it.
		/// </summary>
		public WorkflowResultEnum WorkflowResult
		{
			get{return this.mWorkflowResult;}
			set{this.mWorkflowResult = value;}
		}

		/// <summary>
		/// Creates the workflow and its states.
		/// </summary>
		public HomePlugConfiguration01()
		{

			// Builds the whole activity tree; no state, transition or binding exists before this
			// returns.
			InitializeComponent();

		}


		/// <summary>
		/// Callback for code activity codeInit.
		/// Initializes ScenarioModel.
		/// </summary>
		protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs)
		{
			// This runs first in prcStart. Every later binding to ScenarioModel depends on it, and
			// a restarted workflow gets a fresh model and an empty routine result.
			this.StateRoutineResult = string.Empty;
			this.ScenarioModel = new HomePlugConfigurationScenarioModel();
		}

		/// <summary>
		/// Ensures the telnet client disconnect.
		/// </summary>
		/// <param name="aProvider">The service provider.</param>
		protected override void OnClosed(IServiceProvider aProvider)
		{
			try
			{
				// Only TelnetClientException is logged and swallowed here, so a failing disconnect
				// does not stop the close; other exceptions still propagate.
				this.ScenarioModel.TelnetClient.Disconnect();
			}
			catch (TelnetClientException e)
			{
				ExceptionHandlingPolicy.LogException(e);
			}
		}

		/// <summary>
		/// This is shared by the disable path and the DAK-entry path. Each runs it after its device
		/// routine and before the next state.
		/// </summary>
		protected void RefreshConfigurtionScenarioProblemState(object aSender, EventArgs aEventArgs)
		{
			this.ScenarioModel.RefreshConfigurtionScenarioProblemState();
		}

		/// <summary>
		/// The succeeded state is set first because SetConfigurationWorkflowResult reads
		/// IsScenarioSucceded. Statistics are sent last so they include the final state.
		/// </summary>
		protected void codeOnSuccessful_ExecuteCode(object aSender, EventArgs aEventArgs)
		{
			this.ScenarioModel.SetScenarioSucceededState(true);

			this.SetConfigurationWorkflowResult();
			this.ScenarioModel.SendStatistics();
		}

		/// <summary>
		/// Same order as the success handler, with the succeeded state set to false.
		/// </summary>
		protected void codeOnFailed_ExecuteCode(object aSender, EventArgs aEventArgs)
		{
			this.ScenarioModel.SetScenarioSucceededState(false);

			this.SetConfigurationWorkflowResult();
			this.ScenarioModel.SendStatistics();
		}

		/// <summary>
		/// A device without an encrypt button skips the button check and goes directly to mode
		/// selection.
		/// </summary>
		protected void ConditionIfDeviceHasEncryptButton(object aSender, ConditionalEventArgs aEventArgs)
		{
			// True runs setStateActivity13, which enters the callRoutineCheckEncryptButtonUsed
			// state.
			aEventArgs.Result = this.ScenarioModel.DeviceHasEncryptButton;
		}

		protected void StartDataCollecting(object aSender, EventArgs aEventArgs)
		{
			// prcRetrieveHomePlugOnOff is re-entered on Retry. Clearing the list keeps progress
			// items from earlier attempts from piling up.
			this.ScenarioModel.ProgressModel.ProgressItems.Clear();

			this.ScenarioModel.StartDataCollecting();
		}
		
		/// <summary>
		/// Runs in prcIfTurnOff and prcFinalSetHomePlugDAKs, each time directly followed by
		/// StartConfigurationSaving, so the model sees data collection end before saving starts.
		/// </summary>
		protected void SucceedDataCollecting(object aSender, EventArgs aEventArgs)
		{
			this.ScenarioModel.SucceedDataCollecting();
		}
		
		protected void FailDataCollecting(object aSender, EventArgs aEventArgs)
		{
			this.ScenarioModel.FailDataCollecting();
		}

		/// <summary>
		/// On the turn-on path this runs twice, first in prcIfTurnOff and again in
		/// prcFinalSetHomePlugDAKs, and once more for each Retry that re-enters prcIfTurnOff.
		/// </summary>
		protected void StartConfigurationSaving(object aSender, EventArgs aEventArgs)
		{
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

		/// <summary>
		/// The workflow result is derived only from the model flag, so it always agrees with the
		/// statistics just sent.
		/// </summary>
		private void SetConfigurationWorkflowResult()
		{
			// IsScenarioSucceded true gives Succeeded; false gives FailedOrCancelled, the same
			// value a cancelled run keeps from the field default.
			this.WorkflowResult = this.ScenarioModel.IsScenarioSucceded ? WorkflowResultEnum.Succeeded : WorkflowResultEnum.FailedOrCancelled;		
		}

		/// <summary>
		/// Runs as the Retry step after a failed DAK registration. It walks up the parent chain to
		/// the enclosing state machine and pops navigation history until the uiStateEnterDAKs entry
		/// is removed, so Back from the re-entered DAK list does not return to the error screens.
		/// If that entry is missing, the whole history is emptied.
		/// </summary>
		protected void SetRetrySetLastEditedDAKCodeIntoDevice(object aSender, EventArgs aEventArgs)
		{
			// aSender is codeSetRetrySetLastEditedDAKCodeIntoDevice, so the loop starts at its
			// parent prcRetrySetHomePlugDAK and stops at the first UIDrivenStateMachineActivity,
			// or at null past the root.
			var defaultActivity = (Activity)aSender;
			do
			{
				defaultActivity = defaultActivity.Parent;
			}
			while (defaultActivity != null && !(defaultActivity is UIDrivenStateMachineActivity));

			// Null only when the loop walked past the root without meeting a state machine.
			var stateMachineActivity = defaultActivity as UIDrivenStateMachineActivity;
			if (stateMachineActivity == null)
			{
				throw new IxleLixException("Can not get parent UIDrivenStateMachine");
			}
			// The entry for uiStateEnterDAKs is popped too, because setStateActivity14 re-enters
			// that state and adds it again.
			while (stateMachineActivity.History.Count > 0)
			{
				// For example, with mode selection, uiStateEnterDAKs and the DAK error screen
				// pushed in that order, the first pop removes the error screen and the second
				// removes uiStateEnterDAKs and stops, leaving mode selection on top.
				var stateName = stateMachineActivity.History.Pop();
				if(stateName == this.uiStateEnterDAKs.Name)
				{
					break;
				}
			}

			// Set after the history is trimmed, so if the parent lookup above throws, the flag is
			// never set.
			this.ScenarioModel.RetrySetLastEditedDAKCodeIntoDevice = true;
		}

		/// <summary>
		/// Activities can be added only while CanModifyActivities is true, so it is set first and
		/// reset last. State names used in SetState and command targets must exactly match the Name
		/// given to each state below.
		/// </summary>
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;

			// transitions
			this.setStateActivity1 = CreateSetState("setStateActivity1", "uiStateHomePlugModeSelection");
			this.setStateActivity13 = CreateSetState("setStateActivity13", "callRoutineCheckEncryptButtonUsed");
			this.setStateActivity4 = CreateSetState("setStateActivity4", "uiStateErrTelnetConnectionLost");
			this.setStateActivity8 = CreateSetState("setStateActivity8", "uiStateEnterDAKs");
			this.setStateActivity10 = CreateSetState("setStateActivity10", "uiErrTelnetConnectionLostStateInitialSecuredHomePlugConfig");
			this.setStateActivity6 = CreateSetState("setStateActivity6", "prcInitialSecuredHomePlugConfig");
			this.setStateActivity5 = CreateSetState("setStateActivity5", "prcDisableHomePlug");
			this.setStateActivity3 = CreateSetState("setStateActivity3", "prcRetrieveHomePlugOnOff");
			this.setStateActivity2 = CreateSetState("setStateActivity2", "prcRetrieveHomePlugOnOff");
			this.setStateActivity11 = CreateSetState("setStateActivity11", "prcFinish");
			this.setStateActivity12 = CreateSetState("setStateActivity12", "prcFinish");
			this.setStateActivity9 = CreateSetState("setStateActivity9", "uiStateHomePlugTurnedOnConfigurationFinished");
			this.setStateActivity7 = CreateSetState("setStateActivity7", "uiStateHomePlugTurnedOffConfigurationFinished");
			this.setStateActivity14 = CreateSetState("setStateActivity14", "uiStateEnterDAKs");

			// code steps
			this.codeInit = CreateCode("codeInit", this.codeInit_ExecuteCode);
			this.codeActivity2 = CreateCode("codeActivity2", this.StartDataCollecting);
			this.codeOnSuccessful = CreateCode("codeOnSuccessful", this.codeOnSuccessful_ExecuteCode);
			this.codeOnFailed = CreateCode("codeOnFailed", this.codeOnFailed_ExecuteCode);
			this.codeActivity5 = CreateCode("codeActivity5", this.StartConfigurationSaving);
			this.codeActivity4 = CreateCode("codeActivity4", this.SucceedDataCollecting);
			this.codeActivity1 = CreateCode("codeActivity1", this.StartConfigurationSaving);
			this.codeActivity3 = CreateCode("codeActivity3", this.SucceedDataCollecting);
			this.RefreshConfigurtionScenarioProblemStateCode1 = CreateCode("RefreshConfigurtionScenarioProblemStateCode1", this.RefreshConfigurtionScenarioProblemState);
			this.RefreshConfigurtionScenarioProblemStateCode2 = CreateCode("RefreshConfigurtionScenarioProblemStateCode2", this.RefreshConfigurtionScenarioProblemState);
			this.codeSetRetrySetLastEditedDAKCodeIntoDevice = CreateCode("codeSetRetrySetLastEditedDAKCodeIntoDevice", this.SetRetrySetLastEditedDAKCodeIntoDevice);

			// user commands
			this.uiCommandActivity1 = CreateUICommand("uiCommandActivity1", "Next", "prcFinalSetHomePlugDAKs");
			this.uiCommandActivity2 = CreateUICommand("uiCommandActivity2", "Next", "prcIfTurnOff");
			this.uiCommandActivity3 = CreateUICommand("uiCommandActivity3", "Cancel", "prcFinish");
			this.uiCommandActivity4 = CreateUICommand("uiCommandActivity4", "Retry", "prcRetryRetrieveHomePlugOnOff");
			this.uiCommandActivity5 = CreateUICommand("uiCommandActivity5", "Cancel", "prcFinish");
			this.uiCommandActivity6 = CreateUICommand("uiCommandActivity6", "Cancel", "prcFailed");
			this.uiCommandActivity7 = CreateUICommand("uiCommandActivity7", "Next", "prcSuccessful");
			this.uiCommandActivity8 = CreateUICommand("uiCommandActivity8", "Next", "prcSuccessful");
			this.uiCommandActivity9 = CreateUICommand("uiCommandActivity9", "Retry", "prcIfTurnOff");
			this.uiCommandActivity10 = CreateUICommand("uiCommandActivity10", "Cancel", "prcFinish");
			this.uiCommandActivity11 = CreateUICommand("uiCommandActivity11", "Next", "uiStateHomePlugModeSelection");
			this.uiCommandActivity12 = CreateUICommand("uiCommandActivity12", "Cancel", "prcFinish");
			this.uiCommandActivity13 = CreateUICommand("uiCommandActivity13", "Retry", "prcRetrySetHomePlugDAK");

			this.uiErrorCommandActivity1 = new UIErrorCommandActivity();
			this.uiErrorCommandActivity1.DoClearHistory = false;
			this.uiErrorCommandActivity1.ErrorId = "Err059HomePlugDAKRegistrationFailed";
			((Activity)this.uiErrorCommandActivity1).Name = "uiErrorCommandActivity1";
			this.uiErrorCommandActivity1.TargetStateName = "uiStateErrHomePlugDAKRegistrationFailed";

			// routine results
			this.routineCommandActivity1 = CreateRoutineCommand("routineCommandActivity1", "EncryptButtonUsed", "uiStateEncryptButtonHasBeenUsed");
			this.routineCommandActivity2 = CreateRoutineCommand("routineCommandActivity2", "EncryptButtonNotUsed", "uiStateHomePlugModeSelection");
			this.routineCommandActivity3 = CreateRoutineCommand("routineCommandActivity3", "ErrDeviceConnectionLost", "uiStateErrTelnetConnectionLost");

			// state routine calls
			this.callRoutineShowProgress = CreateShowProgress("callRoutineShowProgress");
			this.callRoutineShowProgress2 = CreateShowProgress("callRoutineShowProgress2");
			this.callRoutineShowProgress3 = CreateShowProgress("callRoutineShowProgress3");
			this.callRoutineShowProgress6 = CreateShowProgress("callRoutineShowProgress6");

			this.callRoutineInitTelnetClient = CreateCallRoutine(
				"callRoutineInitTelnetClient",
				typeof(InitTelnetClientStateRoutine),
				BindParameter("TelnetClient", "ScenarioModel.TelnetClient"),
				BindParameter("IPAddress", "ScenarioModel.DeviceToConfigure.IPAddress"),
				BindParameter("Login", "ScenarioModel.DeviceToConfigure.Login"),
				BindParameter("Password", "ScenarioModel.DeviceToConfigure.Password"));

			this.callRoutinGetHomePlugBaseParametersStateRoutine = CreateCallRoutine(
				"callRoutinGetHomePlugBaseParametersStateRoutine",
				typeof(GetHomePlugBaseParametersStateRoutine),
				BindParameter("Result", "StateRoutineResult"),
				BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"),
				BindParameter("TelnetClient", "ScenarioModel.TelnetClient"),
				BindParameter("OutHomePlugIsTurnedOn", "ScenarioModel.HomePlugTurnedOn"),
				BindParameter("OutHomePlugNMK", "ScenarioModel.NMKKey"));

			this.callRoutineSetRegisteredDAKs = CreateCallRoutine(
				"callRoutineSetRegisteredDAKs",
				typeof(SetHomePlugDAKsStateRoutine),
				BindParameter("DAKDevices", "ScenarioModel.DAKDevices"),
				BindParameter("HomePlugNMK", "ScenarioModel.NMKKey"),
				BindParameter("TelnetClient", "ScenarioModel.TelnetClient"),
				BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));

			this.callRoutineSetRegisteredHomePlugDAKs6 = CreateCallRoutine(
				"callRoutineSetRegisteredHomePlugDAKs6",
				typeof(SetHomePlugDAKsStateRoutine),
				BindParameter("HomePlugNMK", "ScenarioModel.NMKKey"),
				BindParameter("Result", "StateRoutineResult"),
				BindParameter("DAKDevices", "ScenarioModel.DAKDevices"),
				BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"),
				BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));

			this.callRoutineSetHomeplugBaseParams1 = CreateSetBaseParameters("callRoutineSetHomeplugBaseParams1");
			this.callRoutineSetHomePlugBaseParameters3 = CreateSetBaseParameters("callRoutineSetHomePlugBaseParameters3");

			this.callRoutineCheckEncryptButtonUsed = new CallRoutineExActivity();
			AddActivities(this.callRoutineCheckEncryptButtonUsed, this.routineCommandActivity1, this.routineCommandActivity2, this.routineCommandActivity3);
			((Activity)this.callRoutineCheckEncryptButtonUsed).Name = "callRoutineCheckEncryptButtonUsed";
			this.callRoutineCheckEncryptButtonUsed.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
			this.callRoutineCheckEncryptButtonUsed.ParameterBindings.Add(BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));
			this.callRoutineCheckEncryptButtonUsed.RoutineType = typeof(CheckHomePlugEncryptButtonUsedStateRoutine);

			// branches
			var encryptButtonCondition = new CodeCondition();
			encryptButtonCondition.Condition += this.ConditionIfDeviceHasEncryptButton;

			this.ifDeviceHasEncryptButton = CreateBranch("ifDeviceHasEncryptButton", encryptButtonCondition, this.setStateActivity13);
			this.ifElseBranchActivity2 = CreateBranch("ifElseBranchActivity2", null, this.setStateActivity1);
			this.ifCheckDeviceHasEncryptButton = CreateIfElse("ifCheckDeviceHasEncryptButton", this.ifDeviceHasEncryptButton, this.ifElseBranchActivity2);

			this.ifSuccessful1 = CreateBranch("ifSuccessful1", CreateRuleCondition("GetHomePlugBaseParametersStateRoutineSuccessful"), this.ifCheckDeviceHasEncryptButton);
			this.ifTelnetConnectionLost1 = CreateBranch("ifTelnetConnectionLost1", CreateRuleCondition("GetHomePlugBaseParametersStateRoutineErrDeviceConnectionLost"), this.setStateActivity4);
			this.ifElseActivity1 = CreateIfElse("ifElseActivity1", this.ifTelnetConnectionLost1, this.ifSuccessful1);

			this.ifTelnetConnectionLost2 = CreateBranch("ifTelnetConnectionLost2", CreateRuleCondition("SetHomePlugBaseParametersStateRoutine ErrDeviceConnectionLost"), this.setStateActivity10);
			this.ifElse = CreateBranch("ifElse", null, this.callRoutineSetRegisteredDAKs, this.RefreshConfigurtionScenarioProblemStateCode2, this.setStateActivity8);
			this.ifDeviceConnectionLost1 = CreateIfElse("ifDeviceConnectionLost1", this.ifTelnetConnectionLost2, this.ifElse);

			this.ifTurnOff = CreateBranch("ifTurnOff", CreateRuleCondition("SetHomePlugTurnOff"), this.setStateActivity5);
			this.ifTurnOn = CreateBranch("ifTurnOn", CreateRuleCondition("SetHomePlugTurnOn"), this.setStateActivity6);
			this.ifShouldTurnHomePlugOff = CreateIfElse("ifShouldTurnHomePlugOff", this.ifTurnOff, this.ifTurnOn);

			// states
			this.prcStart = CreateProcess("prcStart", this.codeInit, this.callRoutineShowProgress, this.callRoutineInitTelnetClient, this.setStateActivity3);
			this.prcRetrieveHomePlugOnOff = CreateProcess("prcRetrieveHomePlugOnOff", this.codeActivity2, this.callRoutinGetHomePlugBaseParametersStateRoutine, this.ifElseActivity1);
			this.uiStateErrTelnetConnectionLost = CreateUIState(
				"uiStateErrTelnetConnectionLost", ErrorInfoView, ErrorInfoViewModel, false, false,
				"ScenarioModel.ErrorAndInfoMessages.Err022TelnetDeviceConnectionFailed",
				this.uiCommandActivity5, this.uiCommandActivity4);
			this.prcRetryRetrieveHomePlugOnOff = CreateProcess("prcRetryRetrieveHomePlugOnOff", this.callRoutineShowProgress2, this.setStateActivity2);
			this.prcFinish = CreateProcess("prcFinish");
			this.prcSuccessful = CreateProcess("prcSuccessful", this.codeOnSuccessful, this.setStateActivity11);
			this.prcFailed = CreateProcess("prcFailed", this.codeOnFailed, this.setStateActivity12);
			this.uiStateHomePlugTurnedOnConfigurationFinished = CreateUIState(
				"uiStateHomePlugTurnedOnConfigurationFinished", "HomePlugTurnedOnConfigurationFinishedView", "HomePlugTurnedOnConfigurationFinishedViewModel", true, true,
				"ScenarioModel",
				this.uiCommandActivity7);
			this.prcFinalSetHomePlugDAKs = CreateProcess(
				"prcFinalSetHomePlugDAKs",
				this.callRoutineShowProgress6, this.codeActivity4, this.codeActivity5, this.callRoutineSetRegisteredHomePlugDAKs6, this.setStateActivity9);
			this.uiErrTelnetConnectionLostStateInitialSecuredHomePlugConfig = CreateUIState(
				"uiErrTelnetConnectionLostStateInitialSecuredHomePlugConfig", ErrorInfoView, ErrorInfoViewModel, true, true,
				"ScenarioModel.ErrorAndInfoMessages.Err022TelnetDeviceConnectionFailed",
				this.uiCommandActivity10, this.uiCommandActivity9);
			this.prcInitialSecuredHomePlugConfig = CreateProcess("prcInitialSecuredHomePlugConfig", this.callRoutineSetHomeplugBaseParams1, this.ifDeviceConnectionLost1);
			this.uiStateHomePlugTurnedOffConfigurationFinished = CreateUIState(
				"uiStateHomePlugTurnedOffConfigurationFinished", ErrorInfoView, ErrorInfoViewModel, true, true,
				"ScenarioModel.ErrorAndInfoMessages.HomePlugTurnedOff",
				this.uiCommandActivity8);
			this.uiStateErrHomePlugDAKRegistrationFailed = CreateUIState(
				"uiStateErrHomePlugDAKRegistrationFailed", ErrorInfoView, ErrorInfoViewModel, true, true,
				"ScenarioModel.ErrorAndInfoMessages.Err059HomePlugDAKRegistrationFailed",
				this.uiCommandActivity6, this.uiCommandActivity13);
			this.uiStateEnterDAKs = CreateUIState(
				"uiStateEnterDAKs", "DAKListEditView", "DAKListEditViewModel", true, true,
				"ScenarioModel",
				this.uiCommandActivity1, this.uiErrorCommandActivity1);
			this.prcDisableHomePlug = CreateProcess("prcDisableHomePlug", this.callRoutineSetHomePlugBaseParameters3, this.RefreshConfigurtionScenarioProblemStateCode1, this.setStateActivity7);
			this.prcIfTurnOff = CreateProcess("prcIfTurnOff", this.callRoutineShowProgress3, this.codeActivity3, this.codeActivity1, this.ifShouldTurnHomePlugOff);
			this.uiStateEncryptButtonHasBeenUsed = CreateUIState(
				"uiStateEncryptButtonHasBeenUsed", ErrorInfoView, ErrorInfoViewModel, true, false,
				"ScenarioModel.ErrorAndInfoMessages.HomePlugEncryptButtonHasBeenUsed",
				this.uiCommandActivity11, this.uiCommandActivity12);
			this.uiStateHomePlugModeSelection = CreateUIState(
				"uiStateHomePlugModeSelection", "HomePlugModeSelectionView", "HomePlugModeSelectionViewModel", true, true,
				"ScenarioModel",
				this.uiCommandActivity2, this.uiCommandActivity3);
			this.prcRetrySetHomePlugDAK = CreateProcess("prcRetrySetHomePlugDAK", this.codeSetRetrySetLastEditedDAKCodeIntoDevice, this.setStateActivity14);

			this.Activities.Add(this.prcRetrySetHomePlugDAK);
			this.Activities.Add(this.callRoutineCheckEncryptButtonUsed);
			this.Activities.Add(this.uiStateHomePlugModeSelection);
			this.Activities.Add(this.uiStateEncryptButtonHasBeenUsed);
			this.Activities.Add(this.prcIfTurnOff);
			this.Activities.Add(this.prcDisableHomePlug);
			this.Activities.Add(this.uiStateEnterDAKs);
			this.Activities.Add(this.uiStateErrHomePlugDAKRegistrationFailed);
			this.Activities.Add(this.uiStateHomePlugTurnedOffConfigurationFinished);
			this.Activities.Add(this.prcInitialSecuredHomePlugConfig);
			this.Activities.Add(this.uiErrTelnetConnectionLostStateInitialSecuredHomePlugConfig);
			this.Activities.Add(this.prcFinalSetHomePlugDAKs);
			this.Activities.Add(this.uiStateHomePlugTurnedOnConfigurationFinished);
			this.Activities.Add(this.prcFailed);
			this.Activities.Add(this.prcSuccessful);
			this.Activities.Add(this.prcFinish);
			this.Activities.Add(this.prcRetryRetrieveHomePlugOnOff);
			this.Activities.Add(this.uiStateErrTelnetConnectionLost);
			this.Activities.Add(this.prcRetrieveHomePlugOnOff);
			this.Activities.Add(this.prcStart);

			this.CompletedStateName = "prcFinish";
			this.InitialStateName = "prcStart";
			this.Name = WorkflowName;
			this.CanModifyActivities = false;
		}

		/// <summary>
		/// Every binding resolves against the activity named WorkflowName. Renaming the workflow in
		/// InitializeComponent without changing this constant breaks all parameter and model
		/// bindings.
		/// </summary>
		private static ActivityBind BindTo(string aPath)
		{
			// The path is resolved against this workflow object, so "ScenarioModel.NMKKey" reaches
			// the NMKKey member of whichever ScenarioModel codeInit created.
			var bind = new ActivityBind();
			bind.Name = WorkflowName;
			bind.Path = aPath;
			return bind;
		}

		private static WorkflowParameterBinding BindParameter(string aParameterName, string aPath)
		{
			var binding = new WorkflowParameterBinding();
			binding.ParameterName = aParameterName;
			// The value goes through an ActivityBind rather than a fixed Value, so the routine
			// works on the bound path, and out parameters such as OutHomePlugNMK reach the model
			// through it.
			binding.SetBinding(WorkflowParameterBinding.ValueProperty, BindTo(aPath));
			return binding;
		}

		/// <summary>
		/// Passes a fixed value instead of a binding, as used for the progress header resource id.
		/// </summary>
		private static WorkflowParameterBinding ValueParameter(string aParameterName, object aValue)
		{
			var binding = new WorkflowParameterBinding();
			binding.ParameterName = aParameterName;
			binding.Value = aValue;
			return binding;
		}

		/// <summary>
		/// Children keep argument order; for an IfElseActivity this is the order in which its
		/// branches are tested.
		/// </summary>
		private static void AddActivities(CompositeActivity aParent, params Activity[] aChildren)
		{
			foreach (var child in aChildren)
			{
				aParent.Activities.Add(child);
			}
		}

		private static SetStateActivity CreateSetState(string aName, string aTargetStateName)
		{
			// Only the name is stored; nothing here checks that a state with that name exists.
			var activity = new SetStateActivity();
			activity.Name = aName;
			activity.TargetStateName = aTargetStateName;
			return activity;
		}

		private static CodeActivity CreateCode(string aName, EventHandler aHandler)
		{
			var activity = new CodeActivity();
			activity.Name = aName;
			activity.ExecuteCode += aHandler;
			return activity;
		}

		/// <summary>
		/// aCommand is the command text the UI raises, such as Next, Cancel or Retry; choosing it
		/// moves the machine to aTargetStateName.
		/// </summary>
		private static UICommandActivity CreateUICommand(string aName, string aCommand, string aTargetStateName)
		{
			var activity = new UICommandActivity();
			activity.Command = aCommand;
			activity.Name = aName;
			activity.TargetStateName = aTargetStateName;
			return activity;
		}

		/// <summary>
		/// aRoutineResult is compared with the result the enclosing routine reports; all three
		/// commands built here are children of callRoutineCheckEncryptButtonUsed.
		/// </summary>
		private static RoutineCommandActivity CreateRoutineCommand(string aName, string aRoutineResult, string aTargetStateName)
		{
			var activity = new RoutineCommandActivity();
			activity.Name = aName;
			activity.RoutineResult = aRoutineResult;
			activity.TargetStateName = aTargetStateName;
			return activity;
		}

		/// <summary>
		/// One routine type can back several activities with different bindings, as both
		/// SetHomePlugDAKsStateRoutine calls do; a routine gets only the parameters bound here.
		/// </summary>
		private static CallRoutineActivity CreateCallRoutine(string aName, Type aRoutineType, params WorkflowParameterBinding[] aBindings)
		{
			var activity = new CallRoutineActivity();
			activity.Name = aName;
			foreach (var binding in aBindings)
			{
				activity.ParameterBindings.Add(binding);
			}
			activity.RoutineType = aRoutineType;
			return activity;
		}

		/// <summary>
		/// Each progress step needs its own activity instance because a workflow activity can have
		/// only one parent; all four are built with identical bindings.
		/// </summary>
		private static CallRoutineActivity CreateShowProgress(string aName)
		{
			return CreateCallRoutine(
				aName,
				typeof(ShowProgressStateRoutine),
				BindParameter("ModelObject", "ScenarioModel.ProgressModel"),
				ValueParameter("HeaderResourceID", HeaderResourceId));
		}

		/// <summary>
		/// The disable path and the turn-on path share these bindings, so which setting is written
		/// depends on ScenarioModel.HomePlugTurnedOn when the routine runs.
		/// </summary>
		private static CallRoutineActivity CreateSetBaseParameters(string aName)
		{
			return CreateCallRoutine(
				aName,
				typeof(SetHomePlugBaseParametersStateRoutine),
				BindParameter("HomePlugIsTurnedOn", "ScenarioModel.HomePlugTurnedOn"),
				BindParameter("HomePlugNMK", "ScenarioModel.NMKKey"),
				BindParameter("Result", "StateRoutineResult"),
				BindParameter("TelnetClient", "ScenarioModel.TelnetClient"),
				BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));
		}

		/// <summary>
		/// Only the name is stored; it is matched exactly against the workflow's rule definitions
		/// when the branch is evaluated.
		/// </summary>
		private static RuleConditionReference CreateRuleCondition(string aConditionName)
		{
			var condition = new RuleConditionReference();
			condition.ConditionName = aConditionName;
			return condition;
		}

		/// <summary>
		/// A null condition leaves the branch unconditional, which makes it the else branch. In an
		/// IfElseActivity, only the last branch may be unconditional.
		/// </summary>
		private static IfElseBranchActivity CreateBranch(string aName, ActivityCondition aCondition, params Activity[] aActivities)
		{
			var branch = new IfElseBranchActivity();
			AddActivities(branch, aActivities);
			// ifElseBranchActivity2 and ifElse are the two branches built without a condition.
			if (aCondition != null)
			{
				branch.Condition = aCondition;
			}
			branch.Name = aName;
			return branch;
		}

		/// <summary>
		/// The first branch whose condition is true runs and the rest are skipped; if none is true
		/// and none is unconditional, no branch runs, so no transition comes from this activity.
		/// </summary>
		private static IfElseActivity CreateIfElse(string aName, params IfElseBranchActivity[] aBranches)
		{
			var activity = new IfElseActivity();
			AddActivities(activity, aBranches);
			activity.Name = aName;
			return activity;
		}

		/// <summary>
		/// Every process built here ends in a SetStateActivity or an IfElseActivity that leads to
		/// one, except prcFinish, which has no children.
		/// </summary>
		private static ProcessActivity CreateProcess(string aName, params Activity[] aActivities)
		{
			var process = new ProcessActivity();
			AddActivities(process, aActivities);
			process.Name = aName;
			return process;
		}

		/// <summary>
		/// aDoAddToHistory false keeps a state off the Back history. The first connection-lost
		/// screen uses this so Back does not return to it. aModelPath is bound through BindTo, so
		/// it is a path on this workflow.
		/// </summary>
		private static UIStateActivity CreateUIState(string aName, string aDataTemplateKey, string aViewModelKey, bool aDoAddToHistory, bool aIsBackAllowed, string aModelPath, params Activity[] aCommands)
		{
			// uiStateEnterDAKs also takes uiErrorCommandActivity1, which opens the DAK error
			// screen with DoClearHistory false and so keeps the history that the Retry step later
			// trims.
			var state = new UIStateActivity();
			AddActivities(state, aCommands);
			state.DataTemplateKey = aDataTemplateKey;
			state.DoAddToHistory = aDoAddToHistory;
			// Every UI state gets the shared header and no sub-header.
			state.HeaderResourceId = HeaderResourceId;
			state.IsBackAllowed = aIsBackAllowed;
			state.Name = aName;
			state.SubHeaderResourceId = null;
			state.ViewModelKey = aViewModelKey;
			// Message screens bind to one entry under ScenarioModel.ErrorAndInfoMessages; edit and
			// finished screens bind to the whole ScenarioModel.
			state.SetBinding(UIStateActivity.ModelObjectProperty, BindTo(aModelPath));
			return state;
		}
	}
}
