/*
 * Runs a guided ADSL router setup as a WF state machine whose states and transitions are all built
 * in InitializeComponent; the handlers below only update ScenarioModel. Routines get their inputs
 * (AdslConfig, TelnetClient, DeviceCommandFactory, TelnetCommands) through ActivityBind paths on
 * ScenarioModel. A plain CallRoutineActivity writes its outcome to CallRoutineResult, and a
 * following IfElse tests it with named rule conditions. A CallRoutineExActivity state instead maps
 * each named result to a target state through its RoutineCommandActivity children, and UI states
 * map Next, Retry and Cancel to states. Most Cancel paths pass through prcConfigurationFailed and
 * then prcCompleted.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using Ixtanix.UIDrivenStateMachine;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using SetStateActivity = Ixtanix.UIDrivenStateMachine.SetStateActivity;

namespace Ixtanix.IxleLix.Workflows
{
	/// <summary>
	/// State machine that starts in prcInit and ends in prcCompleted. The main path is: init
	/// telnet, unplug WAN cable, generate and send ADSL commands, plug the cable back in, wait for
	/// the line, check the link by encapsulation, then check the PC's own access. Both Next and
	/// Cancel on the cable screens lead to the same next state.
	/// </summary>
	[WorkflowMarkupSource("D:\\Data\\Build\\Temp\\Sources\\Setup-Current-Version\\ReleaseBranch-2.03\\Source\\IxleLix\\Ixtanix.IxleLix.Workflows\\InternetThroughADSL01DeviceConfigure.xoml", "20851F1B3B383F850F22E1663258B99E")]
	public class InternetThroughADSL01DeviceConfigure : UIDrivenStateMachineActivity
	{
		/// <summary>
		/// Else branch of the restart result check, so a restart outcome that is neither connection
		/// loss nor success shows uiErrNoBranch.
		/// </summary>
		private SetStateActivity setStateActivity11;
		private SetStateActivity setStateActivity4;
		private SetStateActivity setStateActivity15;
		private IfElseBranchActivity ifNoBranch;
		private IfElseBranchActivity ifSuccessful;
		private IfElseBranchActivity ifTelnetConnectionLost;
		private SetStateActivity setStateActivity10;
		private SetStateActivity setStateActivity3;
		private SetStateActivity setStateActivity9;
		private SetStateActivity setStateActivity8;
		private SetStateActivity setStateActivity30;
		private SetStateActivity setStateActivity6;
		private SetStateActivity setStateActivity29;
		private SetStateActivity setStateActivity13;
		private SetStateActivity setStateActivity1;
		private SetStateActivity setStateActivity5;
		/// <summary>
		/// Branches are tested in order: connection lost, then Successful, then the else branch. It
		/// runs only inside ifRestartRequired, whose condition is false.
		/// </summary>
		private IfElseActivity ifElseRestartDeviceAndWaitResult;
		/// <summary>
		/// Writes its outcome to CallRoutineResult, which ifElseRestartDeviceAndWaitResult reads
		/// right after, before any other routine can overwrite it.
		/// </summary>
		private CallRoutineActivity callRoutineRestartDeviceAndWait;
		private IfElseBranchActivity ifElseBranchActivity2;
		/// <summary>
		/// Successful telnet execution leads to StartConnectionCheckProgressProcess, which marks
		/// saving done before the line checks begin.
		/// </summary>
		private IfElseBranchActivity ifSuccessful1;
		private IfElseBranchActivity ifUnknownError1;
		private IfElseBranchActivity ifTelnetConnectionLost1;
		private IfElseBranchActivity ifElseBranchActivity3;
		private IfElseBranchActivity ifSwitchEnetEncap;
		/// <summary>
		/// Added first to ifElseSwitchByEncapsulation, so PPPoE and PPPoA win over the EnetEncap
		/// test.
		/// </summary>
		private IfElseBranchActivity ifSwitchPPPoE;
		private IfElseBranchActivity ifElseBranchActivity4;
		private IfElseBranchActivity ifModulationNotAutoConfigure;
		private IfElseBranchActivity ifElseBranchActivity5;
		private IfElseBranchActivity ifRestartRequired;
		/// <summary>
		/// Attached to prcStart with no handler activities added.
		/// </summary>
		private FaultHandlersActivity faultHandlersActivity1;
		private SetStateActivity setStateActivity2;
		/// <summary>
		/// Fills ScenarioModel.TelnetCommands through its TelnetCommandsToExecute binding, so it
		/// has to run after codeStartProgress has emptied that list.
		/// </summary>
		private CallRoutineActivity callRoutineGenerateSetupADSLCommands;
		private CodeActivity StartConfigurationSavingCode;
		private CodeActivity codeStartProgress;
		private CallRoutineActivity callRoutineShowProgress0;
		/// <summary>
		/// Tests ErrTelnetConnectionLost, then UnknownError, then Successful; any other value goes
		/// to uiErrNoBranch.
		/// </summary>
		private IfElseActivity ifElseExecuteTelnetResult;
		private CallRoutineActivity callRoutineExecuteTelnetCommands;
		private CodeActivity codeStopProgress;
		private SetStateActivity setStateActivity7;
		private CodeActivity codeOnFailed;
		private CodeActivity FailConfigurationSavingCode;
		private SetStateActivity setStateActivity24;
		private CodeActivity codeOnSuccessfull;
		private CodeActivity SucceedConnectionCheckingCode;
		private IfElseActivity ifElseSwitchByEncapsulation;
		/// <summary>
		/// Together with routineCommandActivity7 to 14, maps each CheckPPPoEConnection result to a
		/// state. Telnet loss is keyed here as ErrTelnetConnectionIsLost and, like VPIVCIIncorrect,
		/// goes to uiErrCheckPPPConnectionNoConnection.
		/// </summary>
		private RoutineCommandActivity routineCommandActivity14;
		private RoutineCommandActivity routineCommandActivity13;
		private RoutineCommandActivity routineCommandActivity12;
		private RoutineCommandActivity routineCommandActivity11;
		private RoutineCommandActivity routineCommandActivity10;
		private RoutineCommandActivity routineCommandActivity9;
		private RoutineCommandActivity routineCommandActivity8;
		private RoutineCommandActivity routineCommandActivity7;
		private RoutineCommandActivity routineCommandActivity6;
		private UICommandActivity uiCommandActivity20;
		private UICommandActivity uiCommandActivity21;
		private SetStateActivity setStateActivity28;
		private CallRoutineActivity callRoutineShowProgress7;
		/// <summary>
		/// With routineCommandActivity1 to 4, maps the line wait results: AdslInit and
		/// AdslUpUnstable both go to prcWaitAdslLineUpIsNotStable, and only AdslUpStable reaches
		/// the encapsulation switch.
		/// </summary>
		private RoutineCommandActivity routineCommandActivity5;
		private RoutineCommandActivity routineCommandActivity4;
		private RoutineCommandActivity routineCommandActivity3;
		private RoutineCommandActivity routineCommandActivity2;
		private RoutineCommandActivity routineCommandActivity1;
		/// <summary>
		/// With routineCommandActivity15 to 21, maps EnetEncap check results. The two VPIVCI
		/// results pick the static or dynamic IP error screen.
		/// </summary>
		private RoutineCommandActivity routineCommandActivity22;
		private RoutineCommandActivity routineCommandActivity21;
		private RoutineCommandActivity routineCommandActivity20;
		private RoutineCommandActivity routineCommandActivity19;
		private RoutineCommandActivity routineCommandActivity18;
		private RoutineCommandActivity routineCommandActivity17;
		private RoutineCommandActivity routineCommandActivity16;
		private RoutineCommandActivity routineCommandActivity15;
		private UICommandActivity uiCommandActivity23;
		private UICommandActivity uiCommandActivity22;
		private UICommandActivity uiCommandActivity24;
		private UICommandActivity uiCommandActivity26;
		private UICommandActivity uiCommandActivity25;
		private UICommandActivity uiCommandActivity5;
		private UICommandActivity uiCommandActivity10;
		private UICommandActivity uiCommandActivity27;
		/// <summary>
		/// With routineCommandActivity24 and 25, maps the localhost check; note its DNS key is
		/// spelled DNSError, unlike DnsError in the device checks.
		/// </summary>
		private RoutineCommandActivity routineCommandActivity25;
		private RoutineCommandActivity routineCommandActivity24;
		private RoutineCommandActivity routineCommandActivity23;
		private UICommandActivity uiCommandActivity7;
		private UICommandActivity uiCommandActivity11;
		private UICommandActivity uiCommandActivity33;
		private UICommandActivity uiCommandActivity6;
		private UICommandActivity uiCommandActivity16;
		private UICommandActivity uiCommandActivity17;
		private UICommandActivity uiCommandActivity18;
		private UICommandActivity uiCommandActivity19;
		private UICommandActivity uiCommandActivity4;
		private UICommandActivity uiCommandActivity9;
		private SetStateActivity setStateActivity27;
		private CallRoutineActivity callRoutineShowProgress3;
		private IfElseActivity ifElseModulationAutoConfigure;
		private UICommandActivity uiCommandActivity29;
		private UICommandActivity uiCommandActivity28;
		private SetStateActivity setStateActivity12;
		private CallRoutineActivity callRoutineShowProgress2;
		/// <summary>
		/// Must stay the first child of prcSetAdslModulationAutoConfigure so the wait routine sees
		/// the flag as true.
		/// </summary>
		private CodeActivity codeSetFlagModulationAutoConfigure;
		private UICommandActivity uiCommandActivity30;
		private UICommandActivity uiCommandActivity34;
		private UICommandActivity uiCommandActivity31;
		private UICommandActivity uiCommandActivity35;
		private UICommandActivity uiCommandActivity32;
		private SetStateActivity setStateActivity14;
		private CallRoutineActivity callRoutineShowProgress23;
		/// <summary>
		/// Successful and Failed both return to callRoutineCheckPPPoEConnection, so the new
		/// credentials are judged only by the next PPP check.
		/// </summary>
		private RoutineCommandActivity routineCommandActivity27;
		private RoutineCommandActivity routineCommandActivity26;
		private SetStateActivity setStateActivity16;
		private CallRoutineActivity callRoutineShowProgress24;
		/// <summary>
		/// Same as the credentials pair: either result of the static IP routine reruns the PPP
		/// check.
		/// </summary>
		private RoutineCommandActivity routineCommandActivity29;
		private RoutineCommandActivity routineCommandActivity28;
		private UICommandActivity uiCommandActivity39;
		private UICommandActivity uiCommandActivity36;
		private UICommandActivity uiCommandActivity38;
		private UICommandActivity uiCommandActivity37;
		private UICommandActivity uiCommandActivity2;
		private UICommandActivity uiCommandActivity12;
		private UICommandActivity uiCommandActivity13;
		private UICommandActivity uiCommandActivity1;
		private UICommandActivity uiCommandActivity8;
		private SetStateActivity setStateActivity25;
		private CallRoutineActivity callRoutineShowProgress1;
		/// <summary>
		/// Its first branch holds the restart routine and its result switch; the else branch moves
		/// to uiStatePlugInWanCable.
		/// </summary>
		private IfElseActivity ifElseIsRestartRequired;
		private SetStateActivity setStateActivity26;
		private CallRoutineActivity callRoutineActivity1;
		private UICommandActivity uiCommandActivity14;
		private UICommandActivity uiCommandActivity15;
		private UICommandActivity uiCommandActivity40;
		private UICommandActivity uiCommandActivity3;
		private SetStateActivity setStateActivity17;
		private CodeActivity StartConnectionCheckingCode;
		private CodeActivity SucceedConfigurationSavingCode;
		private UICommandActivity uiCommandActivity42;
		private UICommandActivity uiCommandActivity41;
		private UICommandActivity uiCommandActivity44;
		private UICommandActivity uiCommandActivity43;
		private SetStateActivity setStateActivity19;
		/// <summary>
		/// Shows the progress view after either button on the plug-in screen, before the line wait
		/// starts.
		/// </summary>
		private CallRoutineActivity callRoutineStartProgress92;
		private SetStateActivity setStateActivity18;
		/// <summary>
		/// Gets the device IPAddress, Login and Password from DeviceToConfigure and prepares the
		/// shared TelnetClient used by every later routine.
		/// </summary>
		private CallRoutineActivity callRoutineInitTelnetClient;
		private CodeActivity codeInit;
		/// <summary>
		/// Runs, in order, show progress, StartProgress, StartConfigurationSaving and command
		/// generation, then goes to prcExecuteTelnetCommands. It is entered from both buttons of
		/// uiStatePlugOutWanCable and from Retry on
		/// uiErrExecuteTelnetCommandsErrTelnetConnectionLost.
		/// </summary>
		private ProcessActivity prcStart;
		private ProcessActivity prcExecuteTelnetCommands;
		private ProcessActivity prcCompleted;
		private ProcessActivity prcConfigurationFailed;
		private ProcessActivity prcConfigurationSucceeded;
		private ProcessActivity prcSwitchByEncapsulationType;
		/// <summary>
		/// Has no Result binding; the routine's outcome is routed only by its child
		/// RoutineCommandActivity entries.
		/// </summary>
		private CallRoutineExActivity callRoutineCheckPPPoEConnection;
		private UIStateActivity uiStateErrAuthServerDisconnected;
		private ProcessActivity prcRetryCheckPPPConnection;
		/// <summary>
		/// AutoConfigureModulationsAndAnnexMode is bound to
		/// ScenarioModel.AdslModulationAutoConfigure, so each entry reads the flag's current value.
		/// </summary>
		private CallRoutineExActivity callRoutineWaitAdslLineIsUpUserModulation;
		private CallRoutineExActivity callRoutineCheckEnetEncapConnection;
		private UIStateActivity uiErrDeviceNoInternetAccess;
		private UIStateActivity uiErrDeviceDNSError;
		private UIStateActivity uiErrAdslHasBeenDisconnected;
		private UIStateActivity uiErrAuthServerRefusedIPAddress;
		private UIStateActivity uiErrCheckPPPConnectionNoConnection;
		private UIStateActivity uiErrVPIVCIIncorrectDynamic;
		/// <summary>
		/// Its only input is ScenarioModel.AdslConfig.ConnectionCheckingAddress, and
		/// InternetSuccess here is the single way into prcConfigurationSucceeded.
		/// </summary>
		private CallRoutineExActivity callCheckLocalhostInternetConnectionStateRoutine;
		private UIStateActivity uiErrLocalhostDNSError;
		private UIStateActivity uiErrLocalhostNoInternetAccess;
		private UIStateActivity uiErrCheckPPPConnectionIncorrectCredentials;
		private UIStateActivity uiErrWaitADSLLineUsUpTelnetConnetionLost;
		private UIStateActivity uiErrWaitADSLLineIsIpAdslLineIsDown;
		private UIStateActivity uiErrWaitADSLLineIsUpErrAdslLineIsDown;
		/// <summary>
		/// Reruns the line wait without touching the auto-configure flag.
		/// </summary>
		private ProcessActivity prcRetryWaitADSLLineIsUp;
		private ProcessActivity prcWaitAdslLineUpIsNotStable;
		private UIStateActivity uiErrPredefinedAdslNotStable;
		/// <summary>
		/// Sets the flag, shows progress, then re-enters the line wait.
		/// </summary>
		private ProcessActivity prcSetAdslModulationAutoConfigure;
		private UIStateActivity uiErrAutoConfigureAdslNotStable;
		/// <summary>
		/// Edits the object at ScenarioModel.InternetPvc; Next leads to the user name and password
		/// routine and then a new PPP check.
		/// </summary>
		private UIStateActivity uiStateReenterLoginPassword;
		private UIStateActivity uiStateReenterIPSettings;
		private ProcessActivity prcRetryCheckPPPWithNewCredentials;
		private CallRoutineExActivity callConfigureAdslInternetPVCUserNamePasswordStateRoutine;
		private ProcessActivity prcRetryCheckPPPWithNewIP;
		private CallRoutineExActivity callConfigureAdslInternetPVCStaticIPParamsStateRoutine;
		private UIStateActivity uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost;
		private UIStateActivity uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost;
		private UIStateActivity uiErrExecuteTelnetCommandsUnknownError;
		private UIStateActivity uiErrExecuteTelnetCommandsConnectionLost;
		private UIStateActivity uiErrExecuteTelnetCommandsErrTelnetConnectionLost;
		/// <summary>
		/// Re-sends the already generated TelnetCommands without regenerating them, unlike Retry
		/// into prcStart.
		/// </summary>
		private ProcessActivity prcRetryExecuteTelnetCommands;
		/// <summary>
		/// Because CheckIfDeviceRequiresRestart returns false, this state always passes straight to
		/// uiStatePlugInWanCable.
		/// </summary>
		private ProcessActivity prcRestartDeviceAndWait;
		private ProcessActivity prcRetryRestartDeviceAndWait;
		private UIStateActivity uiErrRestartDeviceAndWaitTelnetConnectionLost;
		private UIStateActivity uiErrVPIVCIIncorrectStatic;
		private UIStateActivity uiErrNoBranch;
		/// <summary>
		/// Reached only after a Successful telnet execution; calls SucceedConfigurationSaving, then
		/// StartConnectionChecking, then moves to prcRestartDeviceAndWait.
		/// </summary>
		private ProcessActivity StartConnectionCheckProgressProcess;
		/// <summary>
		/// Back is allowed and the screen is not added to history; Next and Cancel both lead to
		/// prcStart.
		/// </summary>
		private UIStateActivity uiStatePlugOutWanCable;
		private UIStateActivity uiStatePlugInWanCable;
		private ProcessActivity prcAfterWanCablePluggedIn;
		/// <summary>
		/// Initial state: sets the result flag and normalises the PVC list before telnet is
		/// prepared.
		/// </summary>
		private ProcessActivity prcInit;
		#region Workflow Properties

        /// <summary>
        /// Must be assigned before the workflow starts, because every activity binding and handler
        /// reads through it and codeInit dereferences it first.
        /// </summary>
        public InternetThroughADSLScenarioModel ScenarioModel
        {
            get { return this.mScenarioModel; }
            set { this.mScenarioModel = value; }
        }
        /// <summary>
        /// Backing field of ScenarioModel; it stays null until the host sets the property.
        /// </summary>
        InternetThroughADSLScenarioModel mScenarioModel = default(InternetThroughADSLScenarioModel);
        /// <summary>
        /// Shared Result output of every routine call, so each call overwrites it. A branch that
        /// depends on it has to be evaluated before the next routine runs.
        /// </summary>
        public String CallRoutineResult
        {
            get { return this.mCallRoutineResult; }
            set { this.mCallRoutineResult = value; }
        }
        String mCallRoutineResult = default(String);
		#endregion

		#region Workflow Event Handlers

        protected void OnFinalCode(System.Object aSender, System.EventArgs aEventArgs)
        {
           this.ScenarioModel.RefreshConfigurtionScenarioProblemState();
        }

        /// <summary>
        /// Disconnects telnet however the machine ends. Only TelnetClientException is caught and
        /// logged; any other exception from Disconnect propagates.
        /// </summary>
        protected override void OnClosed(System.IServiceProvider aProvider)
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

		#region Activity Event Handlers

        protected void StartProgress(System.Object aSender, System.EventArgs aEventArgs)
        {
            // Empties the shared command list before the generate routine writes to it, so
            // commands from an earlier pass through prcStart are not sent again.
            ScenarioModel.ProgressModel.ProgressItems.Clear();
            // Progress items are cleared before StartProgress, so a second pass through prcStart
            // begins with an empty progress list.
            ScenarioModel.ProgressModel.StartProgress();
            ScenarioModel.TelnetCommands.Clear();
        }

        /// <summary>
        /// Runs in prcCompleted, which is reached after success, after failure, and directly from
        /// Cancel on the restart error screen, which skips prcConfigurationFailed.
        /// </summary>
        protected void StopProgress(System.Object aSender, System.EventArgs aEventArgs)
        {
            ScenarioModel.ProgressModel.StopProgress();
        }

        protected void StartConfigurationSaving(System.Object aSender, System.EventArgs aEventArgs)
        {
            // Runs on each pass through prcStart. The matching SucceedConfigurationSaving runs in
            // StartConnectionCheckProgressProcess, and FailConfigurationSaving in
            // prcConfigurationFailed.
            ScenarioModel.StartConfigurationSaving();
        }

        /// <summary>
        /// Called from StartConnectionCheckProgressProcess, only after the telnet commands report
        /// Successful. The connection check is started right after this.
        /// </summary>
        protected void SucceedConfigurationSaving(System.Object aSender, System.EventArgs aEventArgs)
        {
            ScenarioModel.SucceedConfigurationSaving();
        }

        protected void FailConfigurationSaving(System.Object aSender, System.EventArgs aEventArgs)
        {
            // Runs on every entry to prcConfigurationFailed. That includes failures after
            // SucceedConfigurationSaving has already run, such as a line or PPP error.
            ScenarioModel.FailConfigurationSaving();
        }

        protected void StartConnectionChecking(System.Object aSender, System.EventArgs aEventArgs)
        {
            // Runs after SucceedConfigurationSaving in the same state, before the restart check
            // and the cable screen.
            ScenarioModel.StartConnectionChecking();
        }

        protected void SucceedConnectionChecking(System.Object aSender, System.EventArgs aEventArgs)
        {
            // Runs first in prcConfigurationSucceeded, before the scenario and result flag are
            // updated.
            ScenarioModel.SucceedConnectionChecking();
        }

        protected void FailConnectionChecking(System.Object aSender, System.EventArgs aEventArgs)
        {
            ScenarioModel.FailConnectionChecking();
        }

        protected void ConditionIsCheckPPPConnectionRequired(System.Object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            // PPPoA is grouped with PPPoE, so both go to callRoutineCheckPPPoEConnection. A
            // missing Internet PVC gives false.
            var lPvc = ScenarioModel.AdslConfig.GetPvcByServiceType(ServiceType.Internet);
            // Example: an Internet PVC with EncapsulationType Pppoa gives true, so
            // setStateActivity29 moves to callRoutineCheckPPPoEConnection.
            aEventArgs.Result = lPvc != null && (
                lPvc.EncapsulationType == EncapsulationType.Pppoe ||
                lPvc.EncapsulationType == EncapsulationType.Pppoa
                );
        }

        /// <summary>
        /// Always false, so prcRestartDeviceAndWait always takes its else branch straight to
        /// uiStatePlugInWanCable.
        /// </summary>
        protected void CheckIfDeviceRequiresRestart(System.Object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = false;
        }

        /// <summary>
        /// Tested only after the PPP branch is false. If neither branch matches, including when
        /// there is no Internet PVC, the flow goes directly to the localhost internet check.
        /// </summary>
        protected void ConditionIsCheckEnetEncapConnectionRequired(System.Object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            var lPvc = ScenarioModel.AdslConfig.GetPvcByServiceType(ServiceType.Internet);
            // Example: an Internet PVC with EnetEncap gives true and moves to
            // callRoutineCheckEnetEncapConnection; any other type falls through to the localhost
            // check.
            aEventArgs.Result = lPvc != null && lPvc.EncapsulationType == EncapsulationType.EnetEncap;
        }

        /// <summary>
        /// The first unstable or initialising line result, while the flag is false, leads to
        /// uiErrPredefinedAdslNotStable, where Next turns on auto-configure and waits again. If the
        /// line is still unstable with the flag true, the flow ends at
        /// uiErrAutoConfigureAdslNotStable, which offers only Cancel.
        /// </summary>
        protected void ConditionIsModulationNotAutoConfigure(System.Object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            // Example: on the first AdslUpUnstable the flag is still false, so the result is true
            // and uiErrPredefinedAdslNotStable is shown.
            aEventArgs.Result = !ScenarioModel.AdslModulationAutoConfigure;
        }

        /// <summary>
        /// The flag is bound to the wait routine's AutoConfigureModulationsAndAnnexMode, so it has
        /// to be set before prcSetAdslModulationAutoConfigure re-enters that routine. Retries after
        /// a line-down error keep whatever value it already has.
        /// </summary>
        protected void CodeSetModulationAutoConfigure(System.Object aSender, System.EventArgs aEventArgs)
        {
            ScenarioModel.AdslModulationAutoConfigure = true;
        }

        protected void codeInit_ExecuteCode(System.Object aSender, System.EventArgs aEventArgs)
        {
            //Mark as unsuccessful (it will be marked as successful in the end of the
            //scenario

			ScenarioModel.LastConfigurationResult = false; //Set to true in codeOnSuccessfull
            // Runs once in prcInit, before command generation or any encapsulation check reads the
            // PVC list.
            ScenarioModel.AdslConfig.NormalizePvcList();
        }

		/// <summary>
		/// Runs after FailConfigurationSaving in prcConfigurationFailed. If the device has no
		/// AdslConfiguration scenario, only the result flag and statistics are updated. The flag
		/// is set before SendStatistics so the statistics carry the final result.
		/// </summary>
		protected void codeOnFailed_ExecuteCode(object aSender, EventArgs aEventArgs)
		{
		    // Only the first scenario of type AdslConfiguration is updated; with none, the lookup
		    // yields null.
		    var lInternetConfigScenario = ScenarioModel.DeviceToConfigure.ConfigurationScenarios
                .Where(lConfigurationScenario => lConfigurationScenario.ConfigurationScenarioType == ConfigurationScenarioType.AdslConfiguration)
                .FirstOrDefault();

		    if (lInternetConfigScenario != null)
		    {
		        // Records the not-configured text as the scenario's problem, so the device shows
		        // it after this run.
		        lInternetConfigScenario.ConfigurationProblems = Localizable.InternetConnectionNotConfigured;
		    }

		    ScenarioModel.LastConfigurationResult = false;

            // Sent after the flag is set so the statistics report a failed run.
            ScenarioModel.SendStatistics();
		}

		/// <summary>
		/// Reached only from an InternetSuccess of the localhost check. A device check that
		/// succeeds still has to pass that check, so success means both the router and this PC
		/// reach the internet. A null problem value marks the scenario as configured.
		/// </summary>
		protected void codeOnSuccessfull_ExecuteCode(object aSender, EventArgs aEventArgs)
		{
            // Same lookup as codeOnFailed: the first AdslConfiguration scenario, or null.
            var lInternetConfigScenario = ScenarioModel.DeviceToConfigure.ConfigurationScenarios
                .Where(lConfigurationScenario => lConfigurationScenario.ConfigurationScenarioType == ConfigurationScenarioType.AdslConfiguration)
                .FirstOrDefault();

            if (lInternetConfigScenario != null)
            {
                lInternetConfigScenario.ConfigurationProblems = null;
            }

            // Overwrites the false set in codeInit; this is the only place it becomes true.
            ScenarioModel.LastConfigurationResult = true;

            // Sent after the flag is set to true, so the statistics report success.
            ScenarioModel.SendStatistics();
		}
		#endregion

		#endregion

		#region Constructor

        public InternetThroughADSL01DeviceConfigure()
        {
            // Builds the full activity tree; bindings are stored as path strings, so ScenarioModel
            // can still be null at this point.
            InitializeComponent();
        }

		#endregion

		/// <summary>
		/// Activities can be changed only between the CanModifyActivities true and false lines.
		/// Each TargetStateName must equal a state's Name string exactly, since transitions are
		/// resolved by name; InitialStateName is prcInit and CompletedStateName is prcCompleted.
		/// </summary>
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			RuleConditionReference condition1 = new RuleConditionReference();
			RuleConditionReference condition2 = new RuleConditionReference();
			WorkflowParameterBinding workflowparameterbinding_3 = new WorkflowParameterBinding();
			ActivityBind activitybind_6 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_1 = new WorkflowParameterBinding();
			ActivityBind activitybind_4 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_2 = new WorkflowParameterBinding();
			ActivityBind activitybind_5 = new ActivityBind();
			RuleConditionReference condition3 = new RuleConditionReference();
			RuleConditionReference condition4 = new RuleConditionReference();
			RuleConditionReference condition5 = new RuleConditionReference();
			CodeCondition codecondition1 = new CodeCondition();
			CodeCondition codecondition2 = new CodeCondition();
			CodeCondition codecondition3 = new CodeCondition();
			CodeCondition codecondition4 = new CodeCondition();
			WorkflowParameterBinding workflowparameterbinding_5 = new WorkflowParameterBinding();
			ActivityBind activitybind_8 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_11 = new WorkflowParameterBinding();
			ActivityBind activitybind_10 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_4 = new WorkflowParameterBinding();
			ActivityBind activitybind_7 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_12 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_13 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_14 = new WorkflowParameterBinding();
			ActivityBind activitybind_12 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_15 = new WorkflowParameterBinding();
			ActivityBind activitybind_13 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_16 = new WorkflowParameterBinding();
			ActivityBind activitybind_14 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_17 = new WorkflowParameterBinding();
			ActivityBind activitybind_15 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_18 = new WorkflowParameterBinding();
			ActivityBind activitybind_16 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_19 = new WorkflowParameterBinding();
			ActivityBind activitybind_17 = new ActivityBind();
			ActivityBind activitybind_18 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_20 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_21 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_22 = new WorkflowParameterBinding();
			ActivityBind activitybind_19 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_23 = new WorkflowParameterBinding();
			ActivityBind activitybind_20 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_24 = new WorkflowParameterBinding();
			ActivityBind activitybind_21 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_25 = new WorkflowParameterBinding();
			ActivityBind activitybind_22 = new ActivityBind();
			ActivityBind activitybind_23 = new ActivityBind();
			ActivityBind activitybind_24 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_26 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_27 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_28 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_29 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_30 = new WorkflowParameterBinding();
			ActivityBind activitybind_25 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_31 = new WorkflowParameterBinding();
			ActivityBind activitybind_26 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_32 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_33 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_34 = new WorkflowParameterBinding();
			ActivityBind activitybind_27 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_35 = new WorkflowParameterBinding();
			ActivityBind activitybind_28 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_36 = new WorkflowParameterBinding();
			ActivityBind activitybind_29 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_37 = new WorkflowParameterBinding();
			ActivityBind activitybind_30 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_38 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_39 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_40 = new WorkflowParameterBinding();
			ActivityBind activitybind_31 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_41 = new WorkflowParameterBinding();
			ActivityBind activitybind_32 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_42 = new WorkflowParameterBinding();
			ActivityBind activitybind_33 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_43 = new WorkflowParameterBinding();
			ActivityBind activitybind_34 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_44 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_45 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_46 = new WorkflowParameterBinding();
			ActivityBind activitybind_35 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_47 = new WorkflowParameterBinding();
			ActivityBind activitybind_36 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_48 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_49 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_50 = new WorkflowParameterBinding();
			ActivityBind activitybind_38 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_51 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_52 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_53 = new WorkflowParameterBinding();
			ActivityBind activitybind_39 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_54 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_55 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_56 = new WorkflowParameterBinding();
			ActivityBind activitybind_40 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_57 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_58 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_59 = new WorkflowParameterBinding();
			ActivityBind activitybind_41 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_60 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_61 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_62 = new WorkflowParameterBinding();
			ActivityBind activitybind_42 = new ActivityBind();
			ActivityBind activitybind_43 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_63 = new WorkflowParameterBinding();
			ActivityBind activitybind_44 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_64 = new WorkflowParameterBinding();
			ActivityBind activitybind_45 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_65 = new WorkflowParameterBinding();
			ActivityBind activitybind_46 = new ActivityBind();
			ActivityBind activitybind_47 = new ActivityBind();
			ActivityBind activitybind_48 = new ActivityBind();
			ActivityBind activitybind_49 = new ActivityBind();
			ActivityBind activitybind_50 = new ActivityBind();
			ActivityBind activitybind_51 = new ActivityBind();
			ActivityBind activitybind_52 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_66 = new WorkflowParameterBinding();
			ActivityBind activitybind_53 = new ActivityBind();
			ActivityBind activitybind_54 = new ActivityBind();
			ActivityBind activitybind_55 = new ActivityBind();
			ActivityBind activitybind_56 = new ActivityBind();
			ActivityBind activitybind_57 = new ActivityBind();
			ActivityBind activitybind_58 = new ActivityBind();
			ActivityBind activitybind_59 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_67 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_68 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_69 = new WorkflowParameterBinding();
			ActivityBind activitybind_60 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_70 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_71 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_72 = new WorkflowParameterBinding();
			ActivityBind activitybind_61 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_73 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_74 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_75 = new WorkflowParameterBinding();
			ActivityBind activitybind_62 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_76 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_77 = new WorkflowParameterBinding();
			WorkflowParameterBinding workflowparameterbinding_78 = new WorkflowParameterBinding();
			ActivityBind activitybind_63 = new ActivityBind();
			ActivityBind activitybind_64 = new ActivityBind();
			ActivityBind activitybind_65 = new ActivityBind();
			ActivityBind activitybind_66 = new ActivityBind();
			ActivityBind activitybind_67 = new ActivityBind();
			ActivityBind activitybind_68 = new ActivityBind();
			ActivityBind activitybind_69 = new ActivityBind();
			WorkflowParameterBinding workflowparameterbinding_79 = new WorkflowParameterBinding();
			ActivityBind activitybind_70 = new ActivityBind();
			ActivityBind activitybind_71 = new ActivityBind();
			ActivityBind activitybind_72 = new ActivityBind();
			ActivityBind activitybind_73 = new ActivityBind();
			ActivityBind activitybind_74 = new ActivityBind();
			ActivityBind activitybind_75 = new ActivityBind();
			ActivityBind activitybind_76 = new ActivityBind();
			this.setStateActivity11 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity4 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity15 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.ifNoBranch = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifSuccessful = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifTelnetConnectionLost = new System.Workflow.Activities.IfElseBranchActivity();
			this.setStateActivity10 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity3 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity9 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity8 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity30 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity6 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity29 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity13 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity1 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity5 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.ifElseRestartDeviceAndWaitResult = new System.Workflow.Activities.IfElseActivity();
			this.callRoutineRestartDeviceAndWait = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.ifElseBranchActivity2 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifSuccessful1 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifUnknownError1 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifTelnetConnectionLost1 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifElseBranchActivity3 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifSwitchEnetEncap = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifSwitchPPPoE = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifElseBranchActivity4 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifModulationNotAutoConfigure = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifElseBranchActivity5 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifRestartRequired = new System.Workflow.Activities.IfElseBranchActivity();
			this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
			this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineGenerateSetupADSLCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.StartConfigurationSavingCode = new System.Workflow.Activities.CodeActivity();
			this.codeStartProgress = new System.Workflow.Activities.CodeActivity();
			this.callRoutineShowProgress0 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.ifElseExecuteTelnetResult = new System.Workflow.Activities.IfElseActivity();
			this.callRoutineExecuteTelnetCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.codeStopProgress = new System.Workflow.Activities.CodeActivity();
			this.setStateActivity7 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.codeOnFailed = new System.Workflow.Activities.CodeActivity();
			this.FailConfigurationSavingCode = new System.Workflow.Activities.CodeActivity();
			this.setStateActivity24 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.codeOnSuccessfull = new System.Workflow.Activities.CodeActivity();
			this.SucceedConnectionCheckingCode = new System.Workflow.Activities.CodeActivity();
			this.ifElseSwitchByEncapsulation = new System.Workflow.Activities.IfElseActivity();
			this.routineCommandActivity14 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity13 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity12 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity11 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity10 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity9 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity8 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity7 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity6 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.uiCommandActivity20 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity21 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity28 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineShowProgress7 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.routineCommandActivity5 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity4 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity3 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity2 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity1 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity22 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity21 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity20 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity19 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity18 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity17 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity16 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity15 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.uiCommandActivity23 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity22 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity24 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity26 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity25 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity5 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity10 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity27 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.routineCommandActivity25 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity24 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity23 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.uiCommandActivity7 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity11 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity33 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity6 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity16 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity17 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity18 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity19 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity9 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity27 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineShowProgress3 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.ifElseModulationAutoConfigure = new System.Workflow.Activities.IfElseActivity();
			this.uiCommandActivity29 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity28 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity12 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineShowProgress2 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.codeSetFlagModulationAutoConfigure = new System.Workflow.Activities.CodeActivity();
			this.uiCommandActivity30 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity34 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity31 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity35 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity32 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity14 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineShowProgress23 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.routineCommandActivity27 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity26 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.setStateActivity16 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineShowProgress24 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.routineCommandActivity29 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity28 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.uiCommandActivity39 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity36 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity38 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity37 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity12 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity13 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity8 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity25 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineShowProgress1 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.ifElseIsRestartRequired = new System.Workflow.Activities.IfElseActivity();
			this.setStateActivity26 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineActivity1 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.uiCommandActivity14 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity15 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity40 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity17 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.StartConnectionCheckingCode = new System.Workflow.Activities.CodeActivity();
			this.SucceedConfigurationSavingCode = new System.Workflow.Activities.CodeActivity();
			this.uiCommandActivity42 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity41 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity44 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity43 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity19 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineStartProgress92 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.setStateActivity18 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineInitTelnetClient = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.codeInit = new System.Workflow.Activities.CodeActivity();
			this.prcStart = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcExecuteTelnetCommands = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcCompleted = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcConfigurationFailed = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcConfigurationSucceeded = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcSwitchByEncapsulationType = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.callRoutineCheckPPPoEConnection = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
			this.uiStateErrAuthServerDisconnected = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcRetryCheckPPPConnection = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.callRoutineWaitAdslLineIsUpUserModulation = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
			this.callRoutineCheckEnetEncapConnection = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
			this.uiErrDeviceNoInternetAccess = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrDeviceDNSError = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrAdslHasBeenDisconnected = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrAuthServerRefusedIPAddress = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrCheckPPPConnectionNoConnection = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrVPIVCIIncorrectDynamic = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.callCheckLocalhostInternetConnectionStateRoutine = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
			this.uiErrLocalhostDNSError = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrLocalhostNoInternetAccess = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrCheckPPPConnectionIncorrectCredentials = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrWaitADSLLineIsIpAdslLineIsDown = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcRetryWaitADSLLineIsUp = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcWaitAdslLineUpIsNotStable = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiErrPredefinedAdslNotStable = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcSetAdslModulationAutoConfigure = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiErrAutoConfigureAdslNotStable = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiStateReenterLoginPassword = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiStateReenterIPSettings = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcRetryCheckPPPWithNewCredentials = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
			this.prcRetryCheckPPPWithNewIP = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrExecuteTelnetCommandsUnknownError = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrExecuteTelnetCommandsConnectionLost = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcRetryExecuteTelnetCommands = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcRestartDeviceAndWait = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcRetryRestartDeviceAndWait = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrVPIVCIIncorrectStatic = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrNoBranch = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.StartConnectionCheckProgressProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiStatePlugOutWanCable = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiStatePlugInWanCable = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcAfterWanCablePluggedIn = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcInit = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			// 
			// setStateActivity11
			// 
			this.setStateActivity11.Name = "setStateActivity11";
			this.setStateActivity11.TargetStateName = "uiErrNoBranch";
			// 
			// setStateActivity4
			// 
			this.setStateActivity4.Name = "setStateActivity4";
			this.setStateActivity4.TargetStateName = "uiStatePlugInWanCable";
			// 
			// setStateActivity15
			// 
			this.setStateActivity15.Name = "setStateActivity15";
			this.setStateActivity15.TargetStateName = "uiErrRestartDeviceAndWaitTelnetConnectionLost";
			// 
			// ifNoBranch
			// 
			this.ifNoBranch.Activities.Add(this.setStateActivity11);
			this.ifNoBranch.Name = "ifNoBranch";
			// 
			// ifSuccessful
			// 
			this.ifSuccessful.Activities.Add(this.setStateActivity4);
			condition1.ConditionName = "RestartDeviceAndWaitStateRoutine Successful";
			this.ifSuccessful.Condition = condition1;
			this.ifSuccessful.Name = "ifSuccessful";
			// 
			// ifTelnetConnectionLost
			// 
			this.ifTelnetConnectionLost.Activities.Add(this.setStateActivity15);
			condition2.ConditionName = "RestartDeviceAndWaitStateRoutine ErrDeviceConnectionLost";
			this.ifTelnetConnectionLost.Condition = condition2;
			this.ifTelnetConnectionLost.Name = "ifTelnetConnectionLost";
			// 
			// setStateActivity10
			// 
			this.setStateActivity10.Name = "setStateActivity10";
			this.setStateActivity10.TargetStateName = "uiErrNoBranch";
			// 
			// setStateActivity3
			// 
			this.setStateActivity3.Name = "setStateActivity3";
			this.setStateActivity3.TargetStateName = "StartConnectionCheckProgressProcess";
			// 
			// setStateActivity9
			// 
			this.setStateActivity9.Name = "setStateActivity9";
			this.setStateActivity9.TargetStateName = "uiErrExecuteTelnetCommandsUnknownError";
			// 
			// setStateActivity8
			// 
			this.setStateActivity8.Name = "setStateActivity8";
			this.setStateActivity8.TargetStateName = "uiErrExecuteTelnetCommandsConnectionLost";
			// 
			// setStateActivity30
			// 
			this.setStateActivity30.Name = "setStateActivity30";
			this.setStateActivity30.TargetStateName = "callCheckLocalhostInternetConnectionStateRoutine";
			// 
			// setStateActivity6
			// 
			this.setStateActivity6.Name = "setStateActivity6";
			this.setStateActivity6.TargetStateName = "callRoutineCheckEnetEncapConnection";
			// 
			// setStateActivity29
			// 
			this.setStateActivity29.Name = "setStateActivity29";
			this.setStateActivity29.TargetStateName = "callRoutineCheckPPPoEConnection";
			// 
			// setStateActivity13
			// 
			this.setStateActivity13.Name = "setStateActivity13";
			this.setStateActivity13.TargetStateName = "uiErrAutoConfigureAdslNotStable";
			// 
			// setStateActivity1
			// 
			this.setStateActivity1.Name = "setStateActivity1";
			this.setStateActivity1.TargetStateName = "uiErrPredefinedAdslNotStable";
			// 
			// setStateActivity5
			// 
			this.setStateActivity5.Name = "setStateActivity5";
			this.setStateActivity5.TargetStateName = "uiStatePlugInWanCable";
			// 
			// ifElseRestartDeviceAndWaitResult
			// 
			this.ifElseRestartDeviceAndWaitResult.Activities.Add(this.ifTelnetConnectionLost);
			this.ifElseRestartDeviceAndWaitResult.Activities.Add(this.ifSuccessful);
			this.ifElseRestartDeviceAndWaitResult.Activities.Add(this.ifNoBranch);
			this.ifElseRestartDeviceAndWaitResult.Name = "ifElseRestartDeviceAndWaitResult";
			// 
			// callRoutineRestartDeviceAndWait
			// 
			this.callRoutineRestartDeviceAndWait.Name = "callRoutineRestartDeviceAndWait";
			activitybind_6.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_6.Path = "CallRoutineResult";
			workflowparameterbinding_3.ParameterName = "Result";
			workflowparameterbinding_3.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_6);
			activitybind_4.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_4.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding_1.ParameterName = "CommandFactory";
			workflowparameterbinding_1.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_4);
			activitybind_5.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_5.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_2.ParameterName = "TelnetClient";
			workflowparameterbinding_2.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_5);
			this.callRoutineRestartDeviceAndWait.ParameterBindings.Add(workflowparameterbinding_3);
			this.callRoutineRestartDeviceAndWait.ParameterBindings.Add(workflowparameterbinding_1);
			this.callRoutineRestartDeviceAndWait.ParameterBindings.Add(workflowparameterbinding_2);
			this.callRoutineRestartDeviceAndWait.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.RestartDeviceAndWaitStateRoutine);
			// 
			// ifElseBranchActivity2
			// 
			this.ifElseBranchActivity2.Activities.Add(this.setStateActivity10);
			this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
			// 
			// ifSuccessful1
			// 
			this.ifSuccessful1.Activities.Add(this.setStateActivity3);
			condition3.ConditionName = "ExecuteTelnetCommandsStateRoutine Successful";
			this.ifSuccessful1.Condition = condition3;
			this.ifSuccessful1.Name = "ifSuccessful1";
			// 
			// ifUnknownError1
			// 
			this.ifUnknownError1.Activities.Add(this.setStateActivity9);
			condition4.ConditionName = "ExecuteTelnetCommandsStateRoutine UnknownError";
			this.ifUnknownError1.Condition = condition4;
			this.ifUnknownError1.Name = "ifUnknownError1";
			// 
			// ifTelnetConnectionLost1
			// 
			this.ifTelnetConnectionLost1.Activities.Add(this.setStateActivity8);
			condition5.ConditionName = "ExecuteTelnetCommandsStateRoutine ErrTelnetConnectionLost";
			this.ifTelnetConnectionLost1.Condition = condition5;
			this.ifTelnetConnectionLost1.Name = "ifTelnetConnectionLost1";
			// 
			// ifElseBranchActivity3
			// 
			this.ifElseBranchActivity3.Activities.Add(this.setStateActivity30);
			this.ifElseBranchActivity3.Name = "ifElseBranchActivity3";
			// 
			// ifSwitchEnetEncap
			// 
			this.ifSwitchEnetEncap.Activities.Add(this.setStateActivity6);
			codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionIsCheckEnetEncapConnectionRequired);
			this.ifSwitchEnetEncap.Condition = codecondition1;
			this.ifSwitchEnetEncap.Name = "ifSwitchEnetEncap";
			// 
			// ifSwitchPPPoE
			// 
			this.ifSwitchPPPoE.Activities.Add(this.setStateActivity29);
			codecondition2.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionIsCheckPPPConnectionRequired);
			this.ifSwitchPPPoE.Condition = codecondition2;
			this.ifSwitchPPPoE.Name = "ifSwitchPPPoE";
			// 
			// ifElseBranchActivity4
			// 
			this.ifElseBranchActivity4.Activities.Add(this.setStateActivity13);
			this.ifElseBranchActivity4.Name = "ifElseBranchActivity4";
			// 
			// ifModulationNotAutoConfigure
			// 
			this.ifModulationNotAutoConfigure.Activities.Add(this.setStateActivity1);
			codecondition3.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionIsModulationNotAutoConfigure);
			this.ifModulationNotAutoConfigure.Condition = codecondition3;
			this.ifModulationNotAutoConfigure.Name = "ifModulationNotAutoConfigure";
			// 
			// ifElseBranchActivity5
			// 
			this.ifElseBranchActivity5.Activities.Add(this.setStateActivity5);
			this.ifElseBranchActivity5.Name = "ifElseBranchActivity5";
			// 
			// ifRestartRequired
			// 
			this.ifRestartRequired.Activities.Add(this.callRoutineRestartDeviceAndWait);
			this.ifRestartRequired.Activities.Add(this.ifElseRestartDeviceAndWaitResult);
			codecondition4.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckIfDeviceRequiresRestart);
			this.ifRestartRequired.Condition = codecondition4;
			this.ifRestartRequired.Name = "ifRestartRequired";
			// 
			// faultHandlersActivity1
			// 
			this.faultHandlersActivity1.Name = "faultHandlersActivity1";
			// 
			// setStateActivity2
			// 
			this.setStateActivity2.Name = "setStateActivity2";
			this.setStateActivity2.TargetStateName = "prcExecuteTelnetCommands";
			// 
			// callRoutineGenerateSetupADSLCommands
			// 
			this.callRoutineGenerateSetupADSLCommands.Name = "callRoutineGenerateSetupADSLCommands";
			activitybind_8.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_8.Path = "ScenarioModel.AdslConfig";
			workflowparameterbinding_5.ParameterName = "AdslConfig";
			workflowparameterbinding_5.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_8);
			activitybind_10.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_10.Path = "ScenarioModel.AdslPart";
			workflowparameterbinding_11.ParameterName = "AdslPart";
			workflowparameterbinding_11.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_10);
			activitybind_7.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_7.Path = "ScenarioModel.TelnetCommands";
			workflowparameterbinding_4.ParameterName = "TelnetCommandsToExecute";
			workflowparameterbinding_4.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_7);
			activitybind_12.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_12.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding_12.ParameterName = "CommandFactory";
			workflowparameterbinding_12.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_12);
			activitybind_13.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_13.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_13.ParameterName = "TelnetClient";
			workflowparameterbinding_13.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_13);
			this.callRoutineGenerateSetupADSLCommands.ParameterBindings.Add(workflowparameterbinding_5);
			this.callRoutineGenerateSetupADSLCommands.ParameterBindings.Add(workflowparameterbinding_11);
			this.callRoutineGenerateSetupADSLCommands.ParameterBindings.Add(workflowparameterbinding_4);
			this.callRoutineGenerateSetupADSLCommands.ParameterBindings.Add(workflowparameterbinding_12);
			this.callRoutineGenerateSetupADSLCommands.ParameterBindings.Add(workflowparameterbinding_13);
			this.callRoutineGenerateSetupADSLCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL.GenerateADSLPartCommandsStateRoutine);
			// 
			// StartConfigurationSavingCode
			// 
			this.StartConfigurationSavingCode.Name = "StartConfigurationSavingCode";
			this.StartConfigurationSavingCode.ExecuteCode += new System.EventHandler(this.StartConfigurationSaving);
			// 
			// codeStartProgress
			// 
			this.codeStartProgress.Name = "codeStartProgress";
			this.codeStartProgress.ExecuteCode += new System.EventHandler(this.StartProgress);
			// 
			// callRoutineShowProgress0
			// 
			this.callRoutineShowProgress0.Name = "callRoutineShowProgress0";
			activitybind_14.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_14.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_14.ParameterName = "ModelObject";
			workflowparameterbinding_14.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_14);
			workflowparameterbinding_15.ParameterName = "HeaderResourceID";
			workflowparameterbinding_15.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_16.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_16.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding_14);
			this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding_15);
			this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding_16);
			this.callRoutineShowProgress0.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// ifElseExecuteTelnetResult
			// 
			this.ifElseExecuteTelnetResult.Activities.Add(this.ifTelnetConnectionLost1);
			this.ifElseExecuteTelnetResult.Activities.Add(this.ifUnknownError1);
			this.ifElseExecuteTelnetResult.Activities.Add(this.ifSuccessful1);
			this.ifElseExecuteTelnetResult.Activities.Add(this.ifElseBranchActivity2);
			this.ifElseExecuteTelnetResult.Name = "ifElseExecuteTelnetResult";
			// 
			// callRoutineExecuteTelnetCommands
			// 
			this.callRoutineExecuteTelnetCommands.Name = "callRoutineExecuteTelnetCommands";
			activitybind_15.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_15.Path = "ScenarioModel.TelnetCommands";
			workflowparameterbinding_17.ParameterName = "TelnetCommandsToExecute";
			workflowparameterbinding_17.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_15);
			activitybind_16.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_16.Path = "CallRoutineResult";
			workflowparameterbinding_18.ParameterName = "Result";
			workflowparameterbinding_18.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_16);
			activitybind_18.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_18.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_19.ParameterName = "TelnetClient";
			workflowparameterbinding_19.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_18);
			activitybind_17.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_17.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding_20.ParameterName = "CommandFactory";
			workflowparameterbinding_20.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_17);
			this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding_17);
			this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding_18);
			this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding_19);
			this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding_20);
			this.callRoutineExecuteTelnetCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ExecuteTelnetCommandsStateRoutine);
			// 
			// codeStopProgress
			// 
			this.codeStopProgress.Name = "codeStopProgress";
			this.codeStopProgress.ExecuteCode += new System.EventHandler(this.StopProgress);
			// 
			// setStateActivity7
			// 
			this.setStateActivity7.Name = "setStateActivity7";
			this.setStateActivity7.TargetStateName = "prcCompleted";
			// 
			// codeOnFailed
			// 
			this.codeOnFailed.Name = "codeOnFailed";
			this.codeOnFailed.ExecuteCode += new System.EventHandler(this.codeOnFailed_ExecuteCode);
			// 
			// FailConfigurationSavingCode
			// 
			this.FailConfigurationSavingCode.Name = "FailConfigurationSavingCode";
			this.FailConfigurationSavingCode.ExecuteCode += new System.EventHandler(this.FailConfigurationSaving);
			// 
			// setStateActivity24
			// 
			this.setStateActivity24.Name = "setStateActivity24";
			this.setStateActivity24.TargetStateName = "prcCompleted";
			// 
			// codeOnSuccessfull
			// 
			this.codeOnSuccessfull.Name = "codeOnSuccessfull";
			this.codeOnSuccessfull.ExecuteCode += new System.EventHandler(this.codeOnSuccessfull_ExecuteCode);
			// 
			// SucceedConnectionCheckingCode
			// 
			this.SucceedConnectionCheckingCode.Name = "SucceedConnectionCheckingCode";
			this.SucceedConnectionCheckingCode.ExecuteCode += new System.EventHandler(this.SucceedConnectionChecking);
			// 
			// ifElseSwitchByEncapsulation
			// 
			this.ifElseSwitchByEncapsulation.Activities.Add(this.ifSwitchPPPoE);
			this.ifElseSwitchByEncapsulation.Activities.Add(this.ifSwitchEnetEncap);
			this.ifElseSwitchByEncapsulation.Activities.Add(this.ifElseBranchActivity3);
			this.ifElseSwitchByEncapsulation.Name = "ifElseSwitchByEncapsulation";
			// 
			// routineCommandActivity14
			// 
			this.routineCommandActivity14.Name = "routineCommandActivity14";
			this.routineCommandActivity14.RoutineResult = "ErrTelnetConnectionIsLost";
			this.routineCommandActivity14.TargetStateName = "uiErrCheckPPPConnectionNoConnection";
			// 
			// routineCommandActivity13
			// 
			this.routineCommandActivity13.Name = "routineCommandActivity13";
			this.routineCommandActivity13.RoutineResult = "AdslDisconnect";
			this.routineCommandActivity13.TargetStateName = "uiErrAdslHasBeenDisconnected";
			// 
			// routineCommandActivity12
			// 
			this.routineCommandActivity12.Name = "routineCommandActivity12";
			this.routineCommandActivity12.RoutineResult = "VPIVCIIncorrect";
			this.routineCommandActivity12.TargetStateName = "uiErrCheckPPPConnectionNoConnection";
			// 
			// routineCommandActivity11
			// 
			this.routineCommandActivity11.Name = "routineCommandActivity11";
			this.routineCommandActivity11.RoutineResult = "PPPDisconnect";
			this.routineCommandActivity11.TargetStateName = "uiStateErrAuthServerDisconnected";
			// 
			// routineCommandActivity10
			// 
			this.routineCommandActivity10.Name = "routineCommandActivity10";
			this.routineCommandActivity10.RoutineResult = "IPSettingsIncorrect";
			this.routineCommandActivity10.TargetStateName = "uiErrAuthServerRefusedIPAddress";
			// 
			// routineCommandActivity9
			// 
			this.routineCommandActivity9.Name = "routineCommandActivity9";
			this.routineCommandActivity9.RoutineResult = "UserNamePasswordIncorrect";
			this.routineCommandActivity9.TargetStateName = "uiErrCheckPPPConnectionIncorrectCredentials";
			// 
			// routineCommandActivity8
			// 
			this.routineCommandActivity8.Name = "routineCommandActivity8";
			this.routineCommandActivity8.RoutineResult = "NoInternetAccess";
			this.routineCommandActivity8.TargetStateName = "uiErrDeviceNoInternetAccess";
			// 
			// routineCommandActivity7
			// 
			this.routineCommandActivity7.Name = "routineCommandActivity7";
			this.routineCommandActivity7.RoutineResult = "DnsError";
			this.routineCommandActivity7.TargetStateName = "uiErrDeviceDNSError";
			// 
			// routineCommandActivity6
			// 
			this.routineCommandActivity6.Name = "routineCommandActivity6";
			this.routineCommandActivity6.RoutineResult = "InternetSuccess";
			this.routineCommandActivity6.TargetStateName = "callCheckLocalhostInternetConnectionStateRoutine";
			// 
			// uiCommandActivity20
			// 
			this.uiCommandActivity20.Command = "Cancel";
			this.uiCommandActivity20.Name = "uiCommandActivity20";
			this.uiCommandActivity20.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity21
			// 
			this.uiCommandActivity21.Command = "Retry";
			this.uiCommandActivity21.Name = "uiCommandActivity21";
			this.uiCommandActivity21.TargetStateName = "prcRetryCheckPPPConnection";
			// 
			// setStateActivity28
			// 
			this.setStateActivity28.Name = "setStateActivity28";
			this.setStateActivity28.TargetStateName = "callRoutineCheckPPPoEConnection";
			// 
			// callRoutineShowProgress7
			// 
			this.callRoutineShowProgress7.Name = "callRoutineShowProgress7";
			activitybind_19.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_19.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_22.ParameterName = "ModelObject";
			workflowparameterbinding_22.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_19);
			workflowparameterbinding_23.ParameterName = "HeaderResourceID";
			workflowparameterbinding_23.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_24.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_24.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			this.callRoutineShowProgress7.ParameterBindings.Add(workflowparameterbinding_22);
			this.callRoutineShowProgress7.ParameterBindings.Add(workflowparameterbinding_23);
			this.callRoutineShowProgress7.ParameterBindings.Add(workflowparameterbinding_24);
			this.callRoutineShowProgress7.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// routineCommandActivity5
			// 
			this.routineCommandActivity5.Name = "routineCommandActivity5";
			this.routineCommandActivity5.RoutineResult = "AdslUpStable";
			this.routineCommandActivity5.TargetStateName = "prcSwitchByEncapsulationType";
			// 
			// routineCommandActivity4
			// 
			this.routineCommandActivity4.Name = "routineCommandActivity4";
			this.routineCommandActivity4.RoutineResult = "AdslUpUnstable";
			this.routineCommandActivity4.TargetStateName = "prcWaitAdslLineUpIsNotStable";
			// 
			// routineCommandActivity3
			// 
			this.routineCommandActivity3.Name = "routineCommandActivity3";
			this.routineCommandActivity3.RoutineResult = "AdslInit";
			this.routineCommandActivity3.TargetStateName = "prcWaitAdslLineUpIsNotStable";
			// 
			// routineCommandActivity2
			// 
			this.routineCommandActivity2.Name = "routineCommandActivity2";
			this.routineCommandActivity2.RoutineResult = "AdslDown";
			this.routineCommandActivity2.TargetStateName = "uiErrWaitADSLLineIsUpErrAdslLineIsDown";
			// 
			// routineCommandActivity1
			// 
			this.routineCommandActivity1.Name = "routineCommandActivity1";
			this.routineCommandActivity1.RoutineResult = "ErrTelnetConnectionLost";
			this.routineCommandActivity1.TargetStateName = "uiErrWaitADSLLineUsUpTelnetConnetionLost";
			// 
			// routineCommandActivity22
			// 
			this.routineCommandActivity22.Name = "routineCommandActivity22";
			this.routineCommandActivity22.RoutineResult = "UserNamePasswordIncorrect";
			this.routineCommandActivity22.TargetStateName = "uiStateErrAuthServerDisconnected";
			// 
			// routineCommandActivity21
			// 
			this.routineCommandActivity21.Name = "routineCommandActivity21";
			this.routineCommandActivity21.RoutineResult = "ErrTelnetConnectionIsLost";
			this.routineCommandActivity21.TargetStateName = "uiErrCheckPPPConnectionNoConnection";
			// 
			// routineCommandActivity20
			// 
			this.routineCommandActivity20.Name = "routineCommandActivity20";
			this.routineCommandActivity20.RoutineResult = "AdslDisconnect";
			this.routineCommandActivity20.TargetStateName = "uiErrAdslHasBeenDisconnected";
			// 
			// routineCommandActivity19
			// 
			this.routineCommandActivity19.Name = "routineCommandActivity19";
			this.routineCommandActivity19.RoutineResult = "VPIVCIIncorrectIPSettingsNotRecieved";
			this.routineCommandActivity19.TargetStateName = "uiErrVPIVCIIncorrectDynamic";
			// 
			// routineCommandActivity18
			// 
			this.routineCommandActivity18.Name = "routineCommandActivity18";
			this.routineCommandActivity18.RoutineResult = "VPIVCIIncorrectIPSettingsIncorrect";
			this.routineCommandActivity18.TargetStateName = "uiErrVPIVCIIncorrectStatic";
			// 
			// routineCommandActivity17
			// 
			this.routineCommandActivity17.Name = "routineCommandActivity17";
			this.routineCommandActivity17.RoutineResult = "NoInternetAccess";
			this.routineCommandActivity17.TargetStateName = "uiErrDeviceNoInternetAccess";
			// 
			// routineCommandActivity16
			// 
			this.routineCommandActivity16.Name = "routineCommandActivity16";
			this.routineCommandActivity16.RoutineResult = "DnsError";
			this.routineCommandActivity16.TargetStateName = "uiErrDeviceDNSError";
			// 
			// routineCommandActivity15
			// 
			this.routineCommandActivity15.Name = "routineCommandActivity15";
			this.routineCommandActivity15.RoutineResult = "InternetSuccess";
			this.routineCommandActivity15.TargetStateName = "callCheckLocalhostInternetConnectionStateRoutine";
			// 
			// uiCommandActivity23
			// 
			this.uiCommandActivity23.Command = "Cancel";
			this.uiCommandActivity23.Name = "uiCommandActivity23";
			this.uiCommandActivity23.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity22
			// 
			this.uiCommandActivity22.Command = "Cancel";
			this.uiCommandActivity22.Name = "uiCommandActivity22";
			this.uiCommandActivity22.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity24
			// 
			this.uiCommandActivity24.Command = "Cancel";
			this.uiCommandActivity24.Name = "uiCommandActivity24";
			this.uiCommandActivity24.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity26
			// 
			this.uiCommandActivity26.Command = "Cancel";
			this.uiCommandActivity26.Name = "uiCommandActivity26";
			this.uiCommandActivity26.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity25
			// 
			this.uiCommandActivity25.Command = "Next";
			this.uiCommandActivity25.Name = "uiCommandActivity25";
			this.uiCommandActivity25.TargetStateName = "uiStateReenterIPSettings";
			// 
			// uiCommandActivity5
			// 
			this.uiCommandActivity5.Command = "Cancel";
			this.uiCommandActivity5.Name = "uiCommandActivity5";
			this.uiCommandActivity5.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity10
			// 
			this.uiCommandActivity10.Command = "Retry";
			this.uiCommandActivity10.Name = "uiCommandActivity10";
			this.uiCommandActivity10.TargetStateName = "prcRetryCheckPPPConnection";
			// 
			// uiCommandActivity27
			// 
			this.uiCommandActivity27.Command = "Cancel";
			this.uiCommandActivity27.Name = "uiCommandActivity27";
			this.uiCommandActivity27.TargetStateName = "prcConfigurationFailed";
			// 
			// routineCommandActivity25
			// 
			this.routineCommandActivity25.Name = "routineCommandActivity25";
			this.routineCommandActivity25.RoutineResult = "NoInternetAccess";
			this.routineCommandActivity25.TargetStateName = "uiErrLocalhostNoInternetAccess";
			// 
			// routineCommandActivity24
			// 
			this.routineCommandActivity24.Name = "routineCommandActivity24";
			this.routineCommandActivity24.RoutineResult = "DNSError";
			this.routineCommandActivity24.TargetStateName = "uiErrLocalhostDNSError";
			// 
			// routineCommandActivity23
			// 
			this.routineCommandActivity23.Name = "routineCommandActivity23";
			this.routineCommandActivity23.RoutineResult = "InternetSuccess";
			this.routineCommandActivity23.TargetStateName = "prcConfigurationSucceeded";
			// 
			// uiCommandActivity7
			// 
			this.uiCommandActivity7.Command = "Cancel";
			this.uiCommandActivity7.Name = "uiCommandActivity7";
			this.uiCommandActivity7.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity11
			// 
			this.uiCommandActivity11.Command = "Cancel";
			this.uiCommandActivity11.Name = "uiCommandActivity11";
			this.uiCommandActivity11.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity33
			// 
			this.uiCommandActivity33.Command = "Retry";
			this.uiCommandActivity33.Name = "uiCommandActivity33";
			this.uiCommandActivity33.TargetStateName = "uiStateReenterLoginPassword";
			// 
			// uiCommandActivity6
			// 
			this.uiCommandActivity6.Command = "Cancel";
			this.uiCommandActivity6.Name = "uiCommandActivity6";
			this.uiCommandActivity6.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity16
			// 
			this.uiCommandActivity16.Command = "Cancel";
			this.uiCommandActivity16.Name = "uiCommandActivity16";
			this.uiCommandActivity16.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity17
			// 
			this.uiCommandActivity17.Command = "Retry";
			this.uiCommandActivity17.Name = "uiCommandActivity17";
			this.uiCommandActivity17.TargetStateName = "prcRetryWaitADSLLineIsUp";
			// 
			// uiCommandActivity18
			// 
			this.uiCommandActivity18.Command = "Cancel";
			this.uiCommandActivity18.Name = "uiCommandActivity18";
			this.uiCommandActivity18.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity19
			// 
			this.uiCommandActivity19.Command = "Retry";
			this.uiCommandActivity19.Name = "uiCommandActivity19";
			this.uiCommandActivity19.TargetStateName = "prcRetryWaitADSLLineIsUp";
			// 
			// uiCommandActivity4
			// 
			this.uiCommandActivity4.Command = "Cancel";
			this.uiCommandActivity4.Name = "uiCommandActivity4";
			this.uiCommandActivity4.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity9
			// 
			this.uiCommandActivity9.Command = "Retry";
			this.uiCommandActivity9.Name = "uiCommandActivity9";
			this.uiCommandActivity9.TargetStateName = "prcRetryWaitADSLLineIsUp";
			// 
			// setStateActivity27
			// 
			this.setStateActivity27.Name = "setStateActivity27";
			this.setStateActivity27.TargetStateName = "callRoutineWaitAdslLineIsUpUserModulation";
			// 
			// callRoutineShowProgress3
			// 
			this.callRoutineShowProgress3.Name = "callRoutineShowProgress3";
			activitybind_20.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_20.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_25.ParameterName = "ModelObject";
			workflowparameterbinding_25.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_20);
			workflowparameterbinding_26.ParameterName = "HeaderResourceID";
			workflowparameterbinding_26.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_27.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_27.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding_25);
			this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding_26);
			this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding_27);
			this.callRoutineShowProgress3.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// ifElseModulationAutoConfigure
			// 
			this.ifElseModulationAutoConfigure.Activities.Add(this.ifModulationNotAutoConfigure);
			this.ifElseModulationAutoConfigure.Activities.Add(this.ifElseBranchActivity4);
			this.ifElseModulationAutoConfigure.Name = "ifElseModulationAutoConfigure";
			// 
			// uiCommandActivity29
			// 
			this.uiCommandActivity29.Command = "Next";
			this.uiCommandActivity29.Name = "uiCommandActivity29";
			this.uiCommandActivity29.TargetStateName = "prcSetAdslModulationAutoConfigure";
			// 
			// uiCommandActivity28
			// 
			this.uiCommandActivity28.Command = "Cancel";
			this.uiCommandActivity28.Name = "uiCommandActivity28";
			this.uiCommandActivity28.TargetStateName = "prcConfigurationFailed";
			// 
			// setStateActivity12
			// 
			this.setStateActivity12.Name = "setStateActivity12";
			this.setStateActivity12.TargetStateName = "callRoutineWaitAdslLineIsUpUserModulation";
			// 
			// callRoutineShowProgress2
			// 
			this.callRoutineShowProgress2.Name = "callRoutineShowProgress2";
			workflowparameterbinding_28.ParameterName = "HeaderResourceID";
			workflowparameterbinding_28.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_29.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_29.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			activitybind_21.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_21.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_30.ParameterName = "ModelObject";
			workflowparameterbinding_30.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_21);
			this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding_28);
			this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding_29);
			this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding_30);
			this.callRoutineShowProgress2.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// codeSetFlagModulationAutoConfigure
			// 
			this.codeSetFlagModulationAutoConfigure.Name = "codeSetFlagModulationAutoConfigure";
			this.codeSetFlagModulationAutoConfigure.ExecuteCode += new System.EventHandler(this.CodeSetModulationAutoConfigure);
			// 
			// uiCommandActivity30
			// 
			this.uiCommandActivity30.Command = "Cancel";
			this.uiCommandActivity30.Name = "uiCommandActivity30";
			this.uiCommandActivity30.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity34
			// 
			this.uiCommandActivity34.Command = "Next";
			this.uiCommandActivity34.Name = "uiCommandActivity34";
			this.uiCommandActivity34.TargetStateName = "prcRetryCheckPPPWithNewCredentials";
			// 
			// uiCommandActivity31
			// 
			this.uiCommandActivity31.Command = "Cancel";
			this.uiCommandActivity31.Name = "uiCommandActivity31";
			this.uiCommandActivity31.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity35
			// 
			this.uiCommandActivity35.Command = "Next";
			this.uiCommandActivity35.Name = "uiCommandActivity35";
			this.uiCommandActivity35.TargetStateName = "prcRetryCheckPPPWithNewIP";
			// 
			// uiCommandActivity32
			// 
			this.uiCommandActivity32.Command = "Cancel";
			this.uiCommandActivity32.Name = "uiCommandActivity32";
			this.uiCommandActivity32.TargetStateName = "prcConfigurationFailed";
			// 
			// setStateActivity14
			// 
			this.setStateActivity14.Name = "setStateActivity14";
			this.setStateActivity14.TargetStateName = "callConfigureAdslInternetPVCUserNamePasswordStateRoutine";
			// 
			// callRoutineShowProgress23
			// 
			this.callRoutineShowProgress23.Name = "callRoutineShowProgress23";
			activitybind_22.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_22.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_31.ParameterName = "ModelObject";
			workflowparameterbinding_31.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_22);
			workflowparameterbinding_32.ParameterName = "HeaderResourceID";
			workflowparameterbinding_32.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_33.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_33.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			this.callRoutineShowProgress23.ParameterBindings.Add(workflowparameterbinding_31);
			this.callRoutineShowProgress23.ParameterBindings.Add(workflowparameterbinding_32);
			this.callRoutineShowProgress23.ParameterBindings.Add(workflowparameterbinding_33);
			this.callRoutineShowProgress23.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// routineCommandActivity27
			// 
			this.routineCommandActivity27.Name = "routineCommandActivity27";
			this.routineCommandActivity27.RoutineResult = "Failed";
			this.routineCommandActivity27.TargetStateName = "callRoutineCheckPPPoEConnection";
			// 
			// routineCommandActivity26
			// 
			this.routineCommandActivity26.Name = "routineCommandActivity26";
			this.routineCommandActivity26.RoutineResult = "Successful";
			this.routineCommandActivity26.TargetStateName = "callRoutineCheckPPPoEConnection";
			// 
			// setStateActivity16
			// 
			this.setStateActivity16.Name = "setStateActivity16";
			this.setStateActivity16.TargetStateName = "callConfigureAdslInternetPVCStaticIPParamsStateRoutine";
			// 
			// callRoutineShowProgress24
			// 
			this.callRoutineShowProgress24.Name = "callRoutineShowProgress24";
			activitybind_23.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_23.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_34.ParameterName = "ModelObject";
			workflowparameterbinding_34.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_23);
			workflowparameterbinding_35.ParameterName = "HeaderResourceID";
			workflowparameterbinding_35.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_36.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_36.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			this.callRoutineShowProgress24.ParameterBindings.Add(workflowparameterbinding_34);
			this.callRoutineShowProgress24.ParameterBindings.Add(workflowparameterbinding_35);
			this.callRoutineShowProgress24.ParameterBindings.Add(workflowparameterbinding_36);
			this.callRoutineShowProgress24.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// routineCommandActivity29
			// 
			this.routineCommandActivity29.Name = "routineCommandActivity29";
			this.routineCommandActivity29.RoutineResult = "Failed";
			this.routineCommandActivity29.TargetStateName = "callRoutineCheckPPPoEConnection";
			// 
			// routineCommandActivity28
			// 
			this.routineCommandActivity28.Name = "routineCommandActivity28";
			this.routineCommandActivity28.RoutineResult = "Successful";
			this.routineCommandActivity28.TargetStateName = "callRoutineCheckPPPoEConnection";
			// 
			// uiCommandActivity39
			// 
			this.uiCommandActivity39.Command = "Cancel";
			this.uiCommandActivity39.Name = "uiCommandActivity39";
			this.uiCommandActivity39.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity36
			// 
			this.uiCommandActivity36.Command = "Retry";
			this.uiCommandActivity36.Name = "uiCommandActivity36";
			this.uiCommandActivity36.TargetStateName = "prcRetryCheckPPPWithNewCredentials";
			// 
			// uiCommandActivity38
			// 
			this.uiCommandActivity38.Command = "Cancel";
			this.uiCommandActivity38.Name = "uiCommandActivity38";
			this.uiCommandActivity38.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity37
			// 
			this.uiCommandActivity37.Command = "Retry";
			this.uiCommandActivity37.Name = "uiCommandActivity37";
			this.uiCommandActivity37.TargetStateName = "prcRetryCheckPPPWithNewIP";
			// 
			// uiCommandActivity2
			// 
			this.uiCommandActivity2.Command = "Cancel";
			this.uiCommandActivity2.Name = "uiCommandActivity2";
			this.uiCommandActivity2.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity12
			// 
			this.uiCommandActivity12.Command = "Cancel";
			this.uiCommandActivity12.Name = "uiCommandActivity12";
			this.uiCommandActivity12.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity13
			// 
			this.uiCommandActivity13.Command = "Retry";
			this.uiCommandActivity13.Name = "uiCommandActivity13";
			this.uiCommandActivity13.TargetStateName = "prcRetryExecuteTelnetCommands";
			// 
			// uiCommandActivity1
			// 
			this.uiCommandActivity1.Command = "Cancel";
			this.uiCommandActivity1.Name = "uiCommandActivity1";
			this.uiCommandActivity1.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity8
			// 
			this.uiCommandActivity8.Command = "Retry";
			this.uiCommandActivity8.Name = "uiCommandActivity8";
			this.uiCommandActivity8.TargetStateName = "prcStart";
			// 
			// setStateActivity25
			// 
			this.setStateActivity25.Name = "setStateActivity25";
			this.setStateActivity25.TargetStateName = "prcExecuteTelnetCommands";
			// 
			// callRoutineShowProgress1
			// 
			this.callRoutineShowProgress1.Name = "callRoutineShowProgress1";
			activitybind_24.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_24.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_37.ParameterName = "ModelObject";
			workflowparameterbinding_37.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_24);
			workflowparameterbinding_38.ParameterName = "HeaderResourceID";
			workflowparameterbinding_38.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_39.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_39.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding_37);
			this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding_38);
			this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding_39);
			this.callRoutineShowProgress1.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// ifElseIsRestartRequired
			// 
			this.ifElseIsRestartRequired.Activities.Add(this.ifRestartRequired);
			this.ifElseIsRestartRequired.Activities.Add(this.ifElseBranchActivity5);
			this.ifElseIsRestartRequired.Name = "ifElseIsRestartRequired";
			// 
			// setStateActivity26
			// 
			this.setStateActivity26.Name = "setStateActivity26";
			this.setStateActivity26.TargetStateName = "prcRestartDeviceAndWait";
			// 
			// callRoutineActivity1
			// 
			this.callRoutineActivity1.Name = "callRoutineActivity1";
			activitybind_25.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_25.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_40.ParameterName = "ModelObject";
			workflowparameterbinding_40.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_25);
			workflowparameterbinding_41.ParameterName = "HeaderResourceID";
			workflowparameterbinding_41.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_42.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_42.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			this.callRoutineActivity1.ParameterBindings.Add(workflowparameterbinding_40);
			this.callRoutineActivity1.ParameterBindings.Add(workflowparameterbinding_41);
			this.callRoutineActivity1.ParameterBindings.Add(workflowparameterbinding_42);
			this.callRoutineActivity1.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// uiCommandActivity14
			// 
			this.uiCommandActivity14.Command = "Cancel";
			this.uiCommandActivity14.Name = "uiCommandActivity14";
			this.uiCommandActivity14.TargetStateName = "prcCompleted";
			// 
			// uiCommandActivity15
			// 
			this.uiCommandActivity15.Command = "Retry";
			this.uiCommandActivity15.Name = "uiCommandActivity15";
			this.uiCommandActivity15.TargetStateName = "prcRetryRestartDeviceAndWait";
			// 
			// uiCommandActivity40
			// 
			this.uiCommandActivity40.Command = "Cancel";
			this.uiCommandActivity40.Name = "uiCommandActivity40";
			this.uiCommandActivity40.TargetStateName = "prcConfigurationFailed";
			// 
			// uiCommandActivity3
			// 
			this.uiCommandActivity3.Command = "Next";
			this.uiCommandActivity3.Name = "uiCommandActivity3";
			this.uiCommandActivity3.TargetStateName = "prcConfigurationFailed";
			// 
			// setStateActivity17
			// 
			this.setStateActivity17.Name = "setStateActivity17";
			this.setStateActivity17.TargetStateName = "prcRestartDeviceAndWait";
			// 
			// StartConnectionCheckingCode
			// 
			this.StartConnectionCheckingCode.Name = "StartConnectionCheckingCode";
			this.StartConnectionCheckingCode.ExecuteCode += new System.EventHandler(this.StartConnectionChecking);
			// 
			// SucceedConfigurationSavingCode
			// 
			this.SucceedConfigurationSavingCode.Name = "SucceedConfigurationSavingCode";
			this.SucceedConfigurationSavingCode.ExecuteCode += new System.EventHandler(this.SucceedConfigurationSaving);
			// 
			// uiCommandActivity42
			// 
			this.uiCommandActivity42.Command = "Cancel";
			this.uiCommandActivity42.Name = "uiCommandActivity42";
			this.uiCommandActivity42.TargetStateName = "prcStart";
			// 
			// uiCommandActivity41
			// 
			this.uiCommandActivity41.Command = "Next";
			this.uiCommandActivity41.Name = "uiCommandActivity41";
			this.uiCommandActivity41.TargetStateName = "prcStart";
			// 
			// uiCommandActivity44
			// 
			this.uiCommandActivity44.Command = "Cancel";
			this.uiCommandActivity44.Name = "uiCommandActivity44";
			this.uiCommandActivity44.TargetStateName = "prcAfterWanCablePluggedIn";
			// 
			// uiCommandActivity43
			// 
			this.uiCommandActivity43.Command = "Next";
			this.uiCommandActivity43.Name = "uiCommandActivity43";
			this.uiCommandActivity43.TargetStateName = "prcAfterWanCablePluggedIn";
			// 
			// setStateActivity19
			// 
			this.setStateActivity19.Name = "setStateActivity19";
			this.setStateActivity19.TargetStateName = "callRoutineWaitAdslLineIsUpUserModulation";
			// 
			// callRoutineStartProgress92
			// 
			this.callRoutineStartProgress92.Name = "callRoutineStartProgress92";
			activitybind_26.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_26.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding_43.ParameterName = "ModelObject";
			workflowparameterbinding_43.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_26);
			workflowparameterbinding_44.ParameterName = "HeaderResourceID";
			workflowparameterbinding_44.Value = "ScenarioTypeAdslConfigurationHeader";
			workflowparameterbinding_45.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding_45.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
			this.callRoutineStartProgress92.ParameterBindings.Add(workflowparameterbinding_43);
			this.callRoutineStartProgress92.ParameterBindings.Add(workflowparameterbinding_44);
			this.callRoutineStartProgress92.ParameterBindings.Add(workflowparameterbinding_45);
			this.callRoutineStartProgress92.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// setStateActivity18
			// 
			this.setStateActivity18.Name = "setStateActivity18";
			this.setStateActivity18.TargetStateName = "uiStatePlugOutWanCable";
			// 
			// callRoutineInitTelnetClient
			// 
			this.callRoutineInitTelnetClient.Name = "callRoutineInitTelnetClient";
			activitybind_27.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_27.Path = "ScenarioModel.DeviceToConfigure.IPAddress";
			workflowparameterbinding_46.ParameterName = "IPAddress";
			workflowparameterbinding_46.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_27);
			activitybind_28.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_28.Path = "ScenarioModel.DeviceToConfigure.Login";
			workflowparameterbinding_47.ParameterName = "Login";
			workflowparameterbinding_47.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_28);
			activitybind_29.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_29.Path = "ScenarioModel.DeviceToConfigure.Password";
			workflowparameterbinding_48.ParameterName = "Password";
			workflowparameterbinding_48.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_29);
			activitybind_30.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_30.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_49.ParameterName = "TelnetClient";
			workflowparameterbinding_49.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_30);
			this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding_46);
			this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding_47);
			this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding_48);
			this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding_49);
			this.callRoutineInitTelnetClient.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.InitTelnetClientStateRoutine);
			// 
			// codeInit
			// 
			this.codeInit.Name = "codeInit";
			this.codeInit.ExecuteCode += new System.EventHandler(this.codeInit_ExecuteCode);
			// 
			// prcStart
			// 
			this.prcStart.Activities.Add(this.callRoutineShowProgress0);
			this.prcStart.Activities.Add(this.codeStartProgress);
			this.prcStart.Activities.Add(this.StartConfigurationSavingCode);
			this.prcStart.Activities.Add(this.callRoutineGenerateSetupADSLCommands);
			this.prcStart.Activities.Add(this.setStateActivity2);
			this.prcStart.Activities.Add(this.faultHandlersActivity1);
			this.prcStart.Name = "prcStart";
			// 
			// prcExecuteTelnetCommands
			// 
			this.prcExecuteTelnetCommands.Activities.Add(this.callRoutineExecuteTelnetCommands);
			this.prcExecuteTelnetCommands.Activities.Add(this.ifElseExecuteTelnetResult);
			this.prcExecuteTelnetCommands.Name = "prcExecuteTelnetCommands";
			// 
			// prcCompleted
			// 
			this.prcCompleted.Activities.Add(this.codeStopProgress);
			this.prcCompleted.Name = "prcCompleted";
			// 
			// prcConfigurationFailed
			// 
			this.prcConfigurationFailed.Activities.Add(this.FailConfigurationSavingCode);
			this.prcConfigurationFailed.Activities.Add(this.codeOnFailed);
			this.prcConfigurationFailed.Activities.Add(this.setStateActivity7);
			this.prcConfigurationFailed.Name = "prcConfigurationFailed";
			// 
			// prcConfigurationSucceeded
			// 
			this.prcConfigurationSucceeded.Activities.Add(this.SucceedConnectionCheckingCode);
			this.prcConfigurationSucceeded.Activities.Add(this.codeOnSuccessfull);
			this.prcConfigurationSucceeded.Activities.Add(this.setStateActivity24);
			this.prcConfigurationSucceeded.Name = "prcConfigurationSucceeded";
			// 
			// prcSwitchByEncapsulationType
			// 
			this.prcSwitchByEncapsulationType.Activities.Add(this.ifElseSwitchByEncapsulation);
			this.prcSwitchByEncapsulationType.Name = "prcSwitchByEncapsulationType";
			// 
			// callRoutineCheckPPPoEConnection
			// 
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity6);
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity7);
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity8);
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity9);
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity10);
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity11);
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity12);
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity13);
			this.callRoutineCheckPPPoEConnection.Activities.Add(this.routineCommandActivity14);
			this.callRoutineCheckPPPoEConnection.Name = "callRoutineCheckPPPoEConnection";
			activitybind_31.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_31.Path = "ScenarioModel.AdslConfig";
			workflowparameterbinding_50.ParameterName = "AdslConfig";
			workflowparameterbinding_50.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_31);
			activitybind_32.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_32.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding_51.ParameterName = "CommandFactory";
			workflowparameterbinding_51.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_32);
			activitybind_33.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_33.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_52.ParameterName = "TelnetClient";
			workflowparameterbinding_52.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_33);
			this.callRoutineCheckPPPoEConnection.ParameterBindings.Add(workflowparameterbinding_50);
			this.callRoutineCheckPPPoEConnection.ParameterBindings.Add(workflowparameterbinding_51);
			this.callRoutineCheckPPPoEConnection.ParameterBindings.Add(workflowparameterbinding_52);
			this.callRoutineCheckPPPoEConnection.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL.CheckPPPoEConnectionStateRoutine);
			// 
			// uiStateErrAuthServerDisconnected
			// 
			this.uiStateErrAuthServerDisconnected.Activities.Add(this.uiCommandActivity21);
			this.uiStateErrAuthServerDisconnected.Activities.Add(this.uiCommandActivity20);
			this.uiStateErrAuthServerDisconnected.DataTemplateKey = "ErrorInfoView";
			this.uiStateErrAuthServerDisconnected.DoAddToHistory = true;
			this.uiStateErrAuthServerDisconnected.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiStateErrAuthServerDisconnected.IsBackAllowed = false;
			this.uiStateErrAuthServerDisconnected.Name = "uiStateErrAuthServerDisconnected";
			this.uiStateErrAuthServerDisconnected.SubHeaderResourceId = null;
			this.uiStateErrAuthServerDisconnected.ViewModelKey = "ErrorInfoViewModel";
			activitybind_35.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_35.Path = "ScenarioModel.ErrorMessages.Err734AuthenticationServerError";
			this.uiStateErrAuthServerDisconnected.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_35);
			// 
			// prcRetryCheckPPPConnection
			// 
			this.prcRetryCheckPPPConnection.Activities.Add(this.callRoutineShowProgress7);
			this.prcRetryCheckPPPConnection.Activities.Add(this.setStateActivity28);
			this.prcRetryCheckPPPConnection.Name = "prcRetryCheckPPPConnection";
			// 
			// callRoutineWaitAdslLineIsUpUserModulation
			// 
			this.callRoutineWaitAdslLineIsUpUserModulation.Activities.Add(this.routineCommandActivity1);
			this.callRoutineWaitAdslLineIsUpUserModulation.Activities.Add(this.routineCommandActivity2);
			this.callRoutineWaitAdslLineIsUpUserModulation.Activities.Add(this.routineCommandActivity3);
			this.callRoutineWaitAdslLineIsUpUserModulation.Activities.Add(this.routineCommandActivity4);
			this.callRoutineWaitAdslLineIsUpUserModulation.Activities.Add(this.routineCommandActivity5);
			this.callRoutineWaitAdslLineIsUpUserModulation.Name = "callRoutineWaitAdslLineIsUpUserModulation";
			activitybind_36.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_36.Path = "ScenarioModel.AdslConfig";
			workflowparameterbinding_53.ParameterName = "AdslConfig";
			workflowparameterbinding_53.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_36);
			activitybind_38.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_38.Path = "ScenarioModel.AdslPart";
			workflowparameterbinding_56.ParameterName = "AdslPart";
			workflowparameterbinding_56.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_38);
			activitybind_39.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_39.Path = "ScenarioModel.AdslModulationAutoConfigure";
			workflowparameterbinding_59.ParameterName = "AutoConfigureModulationsAndAnnexMode";
			workflowparameterbinding_59.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_39);
			activitybind_40.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_40.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding_62.ParameterName = "CommandFactory";
			workflowparameterbinding_62.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_40);
			activitybind_41.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_41.Path = "CallRoutineResult";
			workflowparameterbinding_54.ParameterName = "Result";
			workflowparameterbinding_54.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_41);
			activitybind_42.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_42.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_55.ParameterName = "TelnetClient";
			workflowparameterbinding_55.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_42);
			this.callRoutineWaitAdslLineIsUpUserModulation.ParameterBindings.Add(workflowparameterbinding_53);
			this.callRoutineWaitAdslLineIsUpUserModulation.ParameterBindings.Add(workflowparameterbinding_56);
			this.callRoutineWaitAdslLineIsUpUserModulation.ParameterBindings.Add(workflowparameterbinding_59);
			this.callRoutineWaitAdslLineIsUpUserModulation.ParameterBindings.Add(workflowparameterbinding_62);
			this.callRoutineWaitAdslLineIsUpUserModulation.ParameterBindings.Add(workflowparameterbinding_54);
			this.callRoutineWaitAdslLineIsUpUserModulation.ParameterBindings.Add(workflowparameterbinding_55);
			this.callRoutineWaitAdslLineIsUpUserModulation.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL.WaitADSLLineSetupStateRoutine);
			// 
			// callRoutineCheckEnetEncapConnection
			// 
			this.callRoutineCheckEnetEncapConnection.Activities.Add(this.routineCommandActivity15);
			this.callRoutineCheckEnetEncapConnection.Activities.Add(this.routineCommandActivity16);
			this.callRoutineCheckEnetEncapConnection.Activities.Add(this.routineCommandActivity17);
			this.callRoutineCheckEnetEncapConnection.Activities.Add(this.routineCommandActivity18);
			this.callRoutineCheckEnetEncapConnection.Activities.Add(this.routineCommandActivity19);
			this.callRoutineCheckEnetEncapConnection.Activities.Add(this.routineCommandActivity20);
			this.callRoutineCheckEnetEncapConnection.Activities.Add(this.routineCommandActivity21);
			this.callRoutineCheckEnetEncapConnection.Activities.Add(this.routineCommandActivity22);
			this.callRoutineCheckEnetEncapConnection.Name = "callRoutineCheckEnetEncapConnection";
			activitybind_43.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_43.Path = "ScenarioModel.AdslConfig";
			workflowparameterbinding_57.ParameterName = "AdslConfig";
			workflowparameterbinding_57.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_43);
			activitybind_44.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_44.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding_60.ParameterName = "CommandFactory";
			workflowparameterbinding_60.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_44);
			activitybind_45.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_45.Path = "CallRoutineResult";
			workflowparameterbinding_58.ParameterName = "Result";
			workflowparameterbinding_58.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_45);
			activitybind_46.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_46.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_61.ParameterName = "TelnetClient";
			workflowparameterbinding_61.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_46);
			this.callRoutineCheckEnetEncapConnection.ParameterBindings.Add(workflowparameterbinding_57);
			this.callRoutineCheckEnetEncapConnection.ParameterBindings.Add(workflowparameterbinding_60);
			this.callRoutineCheckEnetEncapConnection.ParameterBindings.Add(workflowparameterbinding_58);
			this.callRoutineCheckEnetEncapConnection.ParameterBindings.Add(workflowparameterbinding_61);
			this.callRoutineCheckEnetEncapConnection.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL.CheckEnetEncapConnectionStateRoutine);
			// 
			// uiErrDeviceNoInternetAccess
			// 
			this.uiErrDeviceNoInternetAccess.Activities.Add(this.uiCommandActivity23);
			this.uiErrDeviceNoInternetAccess.DataTemplateKey = "ErrorInfoView";
			this.uiErrDeviceNoInternetAccess.DoAddToHistory = true;
			this.uiErrDeviceNoInternetAccess.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrDeviceNoInternetAccess.IsBackAllowed = false;
			this.uiErrDeviceNoInternetAccess.Name = "uiErrDeviceNoInternetAccess";
			this.uiErrDeviceNoInternetAccess.SubHeaderResourceId = null;
			this.uiErrDeviceNoInternetAccess.ViewModelKey = "ErrorInfoViewModel";
			activitybind_47.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_47.Path = "ScenarioModel.ErrorMessages.Err054DeviceNoInternetAccess";
			this.uiErrDeviceNoInternetAccess.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_47);
			// 
			// uiErrDeviceDNSError
			// 
			this.uiErrDeviceDNSError.Activities.Add(this.uiCommandActivity22);
			this.uiErrDeviceDNSError.DataTemplateKey = "ErrorInfoView";
			this.uiErrDeviceDNSError.DoAddToHistory = true;
			this.uiErrDeviceDNSError.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrDeviceDNSError.IsBackAllowed = false;
			this.uiErrDeviceDNSError.Name = "uiErrDeviceDNSError";
			this.uiErrDeviceDNSError.SubHeaderResourceId = null;
			this.uiErrDeviceDNSError.ViewModelKey = "ErrorInfoViewModel";
			activitybind_48.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_48.Path = "ScenarioModel.ErrorMessages.Err053DeviceDNSError";
			this.uiErrDeviceDNSError.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_48);
			// 
			// uiErrAdslHasBeenDisconnected
			// 
			this.uiErrAdslHasBeenDisconnected.Activities.Add(this.uiCommandActivity24);
			this.uiErrAdslHasBeenDisconnected.DataTemplateKey = "ErrorInfoView";
			this.uiErrAdslHasBeenDisconnected.DoAddToHistory = true;
			this.uiErrAdslHasBeenDisconnected.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrAdslHasBeenDisconnected.IsBackAllowed = false;
			this.uiErrAdslHasBeenDisconnected.Name = "uiErrAdslHasBeenDisconnected";
			this.uiErrAdslHasBeenDisconnected.SubHeaderResourceId = null;
			this.uiErrAdslHasBeenDisconnected.ViewModelKey = "ErrorInfoViewModel";
			activitybind_49.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_49.Path = "ScenarioModel.ErrorMessages.Err028AdslHasBeenDisconnected";
			this.uiErrAdslHasBeenDisconnected.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_49);
			// 
			// uiErrAuthServerRefusedIPAddress
			// 
			this.uiErrAuthServerRefusedIPAddress.Activities.Add(this.uiCommandActivity25);
			this.uiErrAuthServerRefusedIPAddress.Activities.Add(this.uiCommandActivity26);
			this.uiErrAuthServerRefusedIPAddress.DataTemplateKey = "ErrorInfoView";
			this.uiErrAuthServerRefusedIPAddress.DoAddToHistory = true;
			this.uiErrAuthServerRefusedIPAddress.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrAuthServerRefusedIPAddress.IsBackAllowed = false;
			this.uiErrAuthServerRefusedIPAddress.Name = "uiErrAuthServerRefusedIPAddress";
			this.uiErrAuthServerRefusedIPAddress.SubHeaderResourceId = null;
			this.uiErrAuthServerRefusedIPAddress.ViewModelKey = "ErrorInfoViewModel";
			activitybind_50.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_50.Path = "ScenarioModel.ErrorMessages.Err735AuthServerRefusedIPAddress";
			this.uiErrAuthServerRefusedIPAddress.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_50);
			// 
			// uiErrCheckPPPConnectionNoConnection
			// 
			this.uiErrCheckPPPConnectionNoConnection.Activities.Add(this.uiCommandActivity10);
			this.uiErrCheckPPPConnectionNoConnection.Activities.Add(this.uiCommandActivity5);
			this.uiErrCheckPPPConnectionNoConnection.DataTemplateKey = "ErrorInfoView";
			this.uiErrCheckPPPConnectionNoConnection.DoAddToHistory = true;
			this.uiErrCheckPPPConnectionNoConnection.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrCheckPPPConnectionNoConnection.IsBackAllowed = false;
			this.uiErrCheckPPPConnectionNoConnection.Name = "uiErrCheckPPPConnectionNoConnection";
			this.uiErrCheckPPPConnectionNoConnection.SubHeaderResourceId = null;
			this.uiErrCheckPPPConnectionNoConnection.ViewModelKey = "ErrorInfoViewModel";
			activitybind_51.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_51.Path = "ScenarioModel.ErrorMessages.Err678AdslPppTunnelDialFailed";
			this.uiErrCheckPPPConnectionNoConnection.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_51);
			// 
			// uiErrVPIVCIIncorrectDynamic
			// 
			this.uiErrVPIVCIIncorrectDynamic.Activities.Add(this.uiCommandActivity27);
			this.uiErrVPIVCIIncorrectDynamic.DataTemplateKey = "ErrorInfoView";
			this.uiErrVPIVCIIncorrectDynamic.DoAddToHistory = true;
			this.uiErrVPIVCIIncorrectDynamic.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrVPIVCIIncorrectDynamic.IsBackAllowed = false;
			this.uiErrVPIVCIIncorrectDynamic.Name = "uiErrVPIVCIIncorrectDynamic";
			this.uiErrVPIVCIIncorrectDynamic.SubHeaderResourceId = null;
			this.uiErrVPIVCIIncorrectDynamic.ViewModelKey = "ErrorInfoViewModel";
			activitybind_52.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_52.Path = "ScenarioModel.ErrorMessages.Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIP";
			this.uiErrVPIVCIIncorrectDynamic.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_52);
			// 
			// callCheckLocalhostInternetConnectionStateRoutine
			// 
			this.callCheckLocalhostInternetConnectionStateRoutine.Activities.Add(this.routineCommandActivity23);
			this.callCheckLocalhostInternetConnectionStateRoutine.Activities.Add(this.routineCommandActivity24);
			this.callCheckLocalhostInternetConnectionStateRoutine.Activities.Add(this.routineCommandActivity25);
			this.callCheckLocalhostInternetConnectionStateRoutine.Name = "callCheckLocalhostInternetConnectionStateRoutine";
			activitybind_53.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_53.Path = "ScenarioModel.AdslConfig.ConnectionCheckingAddress";
			workflowparameterbinding_66.ParameterName = "ConnectionCheckDNSAddress";
			workflowparameterbinding_66.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_53);
			this.callCheckLocalhostInternetConnectionStateRoutine.ParameterBindings.Add(workflowparameterbinding_66);
			this.callCheckLocalhostInternetConnectionStateRoutine.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL.CheckLocalhostInternetConnectionStateRoutine);
			// 
			// uiErrLocalhostDNSError
			// 
			this.uiErrLocalhostDNSError.Activities.Add(this.uiCommandActivity7);
			this.uiErrLocalhostDNSError.DataTemplateKey = "ErrorInfoView";
			this.uiErrLocalhostDNSError.DoAddToHistory = true;
			this.uiErrLocalhostDNSError.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrLocalhostDNSError.IsBackAllowed = false;
			this.uiErrLocalhostDNSError.Name = "uiErrLocalhostDNSError";
			this.uiErrLocalhostDNSError.SubHeaderResourceId = null;
			this.uiErrLocalhostDNSError.ViewModelKey = "ErrorInfoViewModel";
			activitybind_54.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_54.Path = "ScenarioModel.ErrorMessages.Err071LocalhostDNSError";
			this.uiErrLocalhostDNSError.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_54);
			// 
			// uiErrLocalhostNoInternetAccess
			// 
			this.uiErrLocalhostNoInternetAccess.Activities.Add(this.uiCommandActivity11);
			this.uiErrLocalhostNoInternetAccess.DataTemplateKey = "ErrorInfoView";
			this.uiErrLocalhostNoInternetAccess.DoAddToHistory = true;
			this.uiErrLocalhostNoInternetAccess.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrLocalhostNoInternetAccess.IsBackAllowed = false;
			this.uiErrLocalhostNoInternetAccess.Name = "uiErrLocalhostNoInternetAccess";
			this.uiErrLocalhostNoInternetAccess.SubHeaderResourceId = null;
			this.uiErrLocalhostNoInternetAccess.ViewModelKey = "ErrorInfoViewModel";
			activitybind_55.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_55.Path = "ScenarioModel.ErrorMessages.Err072LocalhostNoInternetAccess";
			this.uiErrLocalhostNoInternetAccess.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_55);
			// 
			// uiErrCheckPPPConnectionIncorrectCredentials
			// 
			this.uiErrCheckPPPConnectionIncorrectCredentials.Activities.Add(this.uiCommandActivity6);
			this.uiErrCheckPPPConnectionIncorrectCredentials.Activities.Add(this.uiCommandActivity33);
			this.uiErrCheckPPPConnectionIncorrectCredentials.DataTemplateKey = "ErrorInfoView";
			this.uiErrCheckPPPConnectionIncorrectCredentials.DoAddToHistory = true;
			this.uiErrCheckPPPConnectionIncorrectCredentials.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrCheckPPPConnectionIncorrectCredentials.IsBackAllowed = false;
			this.uiErrCheckPPPConnectionIncorrectCredentials.Name = "uiErrCheckPPPConnectionIncorrectCredentials";
			this.uiErrCheckPPPConnectionIncorrectCredentials.SubHeaderResourceId = null;
			this.uiErrCheckPPPConnectionIncorrectCredentials.ViewModelKey = "ErrorInfoViewModel";
			activitybind_56.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_56.Path = "ScenarioModel.ErrorMessages.Err691InvalidCredentials";
			this.uiErrCheckPPPConnectionIncorrectCredentials.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_56);
			// 
			// uiErrWaitADSLLineUsUpTelnetConnetionLost
			// 
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.Activities.Add(this.uiCommandActivity17);
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.Activities.Add(this.uiCommandActivity16);
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.DataTemplateKey = "ErrorInfoView";
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.DoAddToHistory = true;
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.IsBackAllowed = false;
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.Name = "uiErrWaitADSLLineUsUpTelnetConnetionLost";
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.SubHeaderResourceId = null;
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.ViewModelKey = "ErrorInfoViewModel";
			activitybind_57.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_57.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
			this.uiErrWaitADSLLineUsUpTelnetConnetionLost.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_57);
			// 
			// uiErrWaitADSLLineIsIpAdslLineIsDown
			// 
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.Activities.Add(this.uiCommandActivity19);
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.Activities.Add(this.uiCommandActivity18);
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.DataTemplateKey = "ErrorInfoView";
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.DoAddToHistory = true;
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.IsBackAllowed = false;
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.Name = "uiErrWaitADSLLineIsIpAdslLineIsDown";
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.SubHeaderResourceId = null;
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.ViewModelKey = "ErrorInfoViewModel";
			activitybind_58.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_58.Path = "ScenarioModel.ErrorMessages.Err027AdslLineIsDown";
			this.uiErrWaitADSLLineIsIpAdslLineIsDown.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_58);
			// 
			// uiErrWaitADSLLineIsUpErrAdslLineIsDown
			// 
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.Activities.Add(this.uiCommandActivity9);
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.Activities.Add(this.uiCommandActivity4);
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.DataTemplateKey = "ErrorInfoView";
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.DoAddToHistory = true;
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.IsBackAllowed = false;
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.Name = "uiErrWaitADSLLineIsUpErrAdslLineIsDown";
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.SubHeaderResourceId = null;
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.ViewModelKey = "ErrorInfoViewModel";
			activitybind_59.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_59.Path = "ScenarioModel.ErrorMessages.Err027AdslLineIsDown";
			this.uiErrWaitADSLLineIsUpErrAdslLineIsDown.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_59);
			// 
			// prcRetryWaitADSLLineIsUp
			// 
			this.prcRetryWaitADSLLineIsUp.Activities.Add(this.callRoutineShowProgress3);
			this.prcRetryWaitADSLLineIsUp.Activities.Add(this.setStateActivity27);
			this.prcRetryWaitADSLLineIsUp.Name = "prcRetryWaitADSLLineIsUp";
			// 
			// prcWaitAdslLineUpIsNotStable
			// 
			this.prcWaitAdslLineUpIsNotStable.Activities.Add(this.ifElseModulationAutoConfigure);
			this.prcWaitAdslLineUpIsNotStable.Name = "prcWaitAdslLineUpIsNotStable";
			// 
			// uiErrPredefinedAdslNotStable
			// 
			this.uiErrPredefinedAdslNotStable.Activities.Add(this.uiCommandActivity28);
			this.uiErrPredefinedAdslNotStable.Activities.Add(this.uiCommandActivity29);
			this.uiErrPredefinedAdslNotStable.DataTemplateKey = "ErrorInfoView";
			this.uiErrPredefinedAdslNotStable.DoAddToHistory = true;
			this.uiErrPredefinedAdslNotStable.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrPredefinedAdslNotStable.IsBackAllowed = false;
			this.uiErrPredefinedAdslNotStable.Name = "uiErrPredefinedAdslNotStable";
			this.uiErrPredefinedAdslNotStable.SubHeaderResourceId = null;
			this.uiErrPredefinedAdslNotStable.ViewModelKey = "ErrorInfoViewModel";
			activitybind_60.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_60.Path = "ScenarioModel.ErrorMessages.Err018AdslLineIsNotStable";
			this.uiErrPredefinedAdslNotStable.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_60);
			// 
			// prcSetAdslModulationAutoConfigure
			// 
			this.prcSetAdslModulationAutoConfigure.Activities.Add(this.codeSetFlagModulationAutoConfigure);
			this.prcSetAdslModulationAutoConfigure.Activities.Add(this.callRoutineShowProgress2);
			this.prcSetAdslModulationAutoConfigure.Activities.Add(this.setStateActivity12);
			this.prcSetAdslModulationAutoConfigure.Name = "prcSetAdslModulationAutoConfigure";
			// 
			// uiErrAutoConfigureAdslNotStable
			// 
			this.uiErrAutoConfigureAdslNotStable.Activities.Add(this.uiCommandActivity30);
			this.uiErrAutoConfigureAdslNotStable.DataTemplateKey = "ErrorInfoView";
			this.uiErrAutoConfigureAdslNotStable.DoAddToHistory = true;
			this.uiErrAutoConfigureAdslNotStable.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrAutoConfigureAdslNotStable.IsBackAllowed = false;
			this.uiErrAutoConfigureAdslNotStable.Name = "uiErrAutoConfigureAdslNotStable";
			this.uiErrAutoConfigureAdslNotStable.SubHeaderResourceId = null;
			this.uiErrAutoConfigureAdslNotStable.ViewModelKey = "ErrorInfoViewModel";
			activitybind_61.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_61.Path = "ScenarioModel.ErrorMessages.Err019AdslLineIsDownAfterRetries";
			this.uiErrAutoConfigureAdslNotStable.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_61);
			// 
			// uiStateReenterLoginPassword
			// 
			this.uiStateReenterLoginPassword.Activities.Add(this.uiCommandActivity31);
			this.uiStateReenterLoginPassword.Activities.Add(this.uiCommandActivity34);
			this.uiStateReenterLoginPassword.DataTemplateKey = "PVCEnterLoginPasswordView";
			this.uiStateReenterLoginPassword.DoAddToHistory = true;
			this.uiStateReenterLoginPassword.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiStateReenterLoginPassword.IsBackAllowed = false;
			this.uiStateReenterLoginPassword.Name = "uiStateReenterLoginPassword";
			this.uiStateReenterLoginPassword.SubHeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiStateReenterLoginPassword.ViewModelKey = "PVCEnterLoginPasswordViewModel";
			activitybind_63.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_63.Path = "ScenarioModel.InternetPvc";
			this.uiStateReenterLoginPassword.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_63);
			// 
			// uiStateReenterIPSettings
			// 
			this.uiStateReenterIPSettings.Activities.Add(this.uiCommandActivity32);
			this.uiStateReenterIPSettings.Activities.Add(this.uiCommandActivity35);
			this.uiStateReenterIPSettings.DataTemplateKey = "PVCEnterStaticIPView";
			this.uiStateReenterIPSettings.DoAddToHistory = true;
			this.uiStateReenterIPSettings.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiStateReenterIPSettings.IsBackAllowed = false;
			this.uiStateReenterIPSettings.Name = "uiStateReenterIPSettings";
			this.uiStateReenterIPSettings.SubHeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiStateReenterIPSettings.ViewModelKey = "PVCEnterStaticIPViewModel";
			activitybind_64.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_64.Path = "ScenarioModel.InternetPvc";
			this.uiStateReenterIPSettings.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_64);
			// 
			// prcRetryCheckPPPWithNewCredentials
			// 
			this.prcRetryCheckPPPWithNewCredentials.Activities.Add(this.callRoutineShowProgress23);
			this.prcRetryCheckPPPWithNewCredentials.Activities.Add(this.setStateActivity14);
			this.prcRetryCheckPPPWithNewCredentials.Name = "prcRetryCheckPPPWithNewCredentials";
			// 
			// callConfigureAdslInternetPVCUserNamePasswordStateRoutine
			// 
			this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine.Activities.Add(this.routineCommandActivity26);
			this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine.Activities.Add(this.routineCommandActivity27);
			this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine.Name = "callConfigureAdslInternetPVCUserNamePasswordStateRoutine";
			activitybind_65.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_65.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_67.ParameterName = "TelnetClient";
			workflowparameterbinding_67.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_65);
			activitybind_66.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_66.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding_68.ParameterName = "CommandFactory";
			workflowparameterbinding_68.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_66);
			activitybind_67.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_67.Path = "ScenarioModel.AdslConfig";
			workflowparameterbinding_69.ParameterName = "AdslConfig";
			workflowparameterbinding_69.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_67);
			this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine.ParameterBindings.Add(workflowparameterbinding_67);
			this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine.ParameterBindings.Add(workflowparameterbinding_68);
			this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine.ParameterBindings.Add(workflowparameterbinding_69);
			this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL.ConfigureAdslInternetPVCUserNamePasswordStateRoutine);
			// 
			// prcRetryCheckPPPWithNewIP
			// 
			this.prcRetryCheckPPPWithNewIP.Activities.Add(this.callRoutineShowProgress24);
			this.prcRetryCheckPPPWithNewIP.Activities.Add(this.setStateActivity16);
			this.prcRetryCheckPPPWithNewIP.Name = "prcRetryCheckPPPWithNewIP";
			// 
			// callConfigureAdslInternetPVCStaticIPParamsStateRoutine
			// 
			this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine.Activities.Add(this.routineCommandActivity28);
			this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine.Activities.Add(this.routineCommandActivity29);
			this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine.Name = "callConfigureAdslInternetPVCStaticIPParamsStateRoutine";
			activitybind_68.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_68.Path = "ScenarioModel.AdslConfig";
			workflowparameterbinding_70.ParameterName = "AdslConfig";
			workflowparameterbinding_70.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_68);
			activitybind_69.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_69.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding_71.ParameterName = "CommandFactory";
			workflowparameterbinding_71.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_69);
			activitybind_70.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_70.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding_72.ParameterName = "TelnetClient";
			workflowparameterbinding_72.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind_70);
			this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine.ParameterBindings.Add(workflowparameterbinding_70);
			this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine.ParameterBindings.Add(workflowparameterbinding_71);
			this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine.ParameterBindings.Add(workflowparameterbinding_72);
			this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL.ConfigureAdslInternetPVCStaticIPParamsStateRoutine);
			// 
			// uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost
			// 
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.Activities.Add(this.uiCommandActivity36);
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.Activities.Add(this.uiCommandActivity39);
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.DataTemplateKey = "ErrorInfoView";
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.DoAddToHistory = true;
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.IsBackAllowed = false;
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.Name = "uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost";
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.SubHeaderResourceId = null;
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.ViewModelKey = "ErrorInfoViewModel";
			activitybind_71.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_71.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
			this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_71);
			// 
			// uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost
			// 
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.Activities.Add(this.uiCommandActivity37);
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.Activities.Add(this.uiCommandActivity38);
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.DataTemplateKey = "ErrorInfoView";
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.DoAddToHistory = true;
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.IsBackAllowed = false;
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.Name = "uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost";
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.SubHeaderResourceId = null;
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.ViewModelKey = "ErrorInfoViewModel";
			activitybind_72.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_72.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
			this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_72);
			// 
			// uiErrExecuteTelnetCommandsUnknownError
			// 
			this.uiErrExecuteTelnetCommandsUnknownError.Activities.Add(this.uiCommandActivity2);
			this.uiErrExecuteTelnetCommandsUnknownError.DataTemplateKey = "ErrorInfoView";
			this.uiErrExecuteTelnetCommandsUnknownError.DoAddToHistory = true;
			this.uiErrExecuteTelnetCommandsUnknownError.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrExecuteTelnetCommandsUnknownError.IsBackAllowed = false;
			this.uiErrExecuteTelnetCommandsUnknownError.Name = "uiErrExecuteTelnetCommandsUnknownError";
			this.uiErrExecuteTelnetCommandsUnknownError.SubHeaderResourceId = null;
			this.uiErrExecuteTelnetCommandsUnknownError.ViewModelKey = "ErrorInfoViewModel";
			activitybind_73.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_73.Path = "ScenarioModel.ErrorMessages.Err900UnknownError";
			this.uiErrExecuteTelnetCommandsUnknownError.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_73);
			// 
			// uiErrExecuteTelnetCommandsConnectionLost
			// 
			this.uiErrExecuteTelnetCommandsConnectionLost.Activities.Add(this.uiCommandActivity13);
			this.uiErrExecuteTelnetCommandsConnectionLost.Activities.Add(this.uiCommandActivity12);
			this.uiErrExecuteTelnetCommandsConnectionLost.DataTemplateKey = "ErrorInfoView";
			this.uiErrExecuteTelnetCommandsConnectionLost.DoAddToHistory = true;
			this.uiErrExecuteTelnetCommandsConnectionLost.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrExecuteTelnetCommandsConnectionLost.IsBackAllowed = false;
			this.uiErrExecuteTelnetCommandsConnectionLost.Name = "uiErrExecuteTelnetCommandsConnectionLost";
			this.uiErrExecuteTelnetCommandsConnectionLost.SubHeaderResourceId = null;
			this.uiErrExecuteTelnetCommandsConnectionLost.ViewModelKey = "ErrorInfoViewModel";
			activitybind_74.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_74.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
			this.uiErrExecuteTelnetCommandsConnectionLost.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_74);
			// 
			// uiErrExecuteTelnetCommandsErrTelnetConnectionLost
			// 
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.Activities.Add(this.uiCommandActivity8);
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.Activities.Add(this.uiCommandActivity1);
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.DataTemplateKey = "ErrorInfoView";
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.DoAddToHistory = true;
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.IsBackAllowed = false;
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.Name = "uiErrExecuteTelnetCommandsErrTelnetConnectionLost";
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.SubHeaderResourceId = null;
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.ViewModelKey = "ErrorInfoViewModel";
			activitybind_75.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_75.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
			this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_75);
			// 
			// prcRetryExecuteTelnetCommands
			// 
			this.prcRetryExecuteTelnetCommands.Activities.Add(this.callRoutineShowProgress1);
			this.prcRetryExecuteTelnetCommands.Activities.Add(this.setStateActivity25);
			this.prcRetryExecuteTelnetCommands.Name = "prcRetryExecuteTelnetCommands";
			// 
			// prcRestartDeviceAndWait
			// 
			this.prcRestartDeviceAndWait.Activities.Add(this.ifElseIsRestartRequired);
			this.prcRestartDeviceAndWait.Name = "prcRestartDeviceAndWait";
			// 
			// prcRetryRestartDeviceAndWait
			// 
			this.prcRetryRestartDeviceAndWait.Activities.Add(this.callRoutineActivity1);
			this.prcRetryRestartDeviceAndWait.Activities.Add(this.setStateActivity26);
			this.prcRetryRestartDeviceAndWait.Name = "prcRetryRestartDeviceAndWait";
			// 
			// uiErrRestartDeviceAndWaitTelnetConnectionLost
			// 
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.Activities.Add(this.uiCommandActivity15);
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.Activities.Add(this.uiCommandActivity14);
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.DataTemplateKey = "ErrorInfoView";
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.DoAddToHistory = true;
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.IsBackAllowed = false;
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.Name = "uiErrRestartDeviceAndWaitTelnetConnectionLost";
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.SubHeaderResourceId = null;
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.ViewModelKey = "ErrorInfoViewModel";
			activitybind_76.Name = "InternetThroughADSL01DeviceConfigure";
			activitybind_76.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
			this.uiErrRestartDeviceAndWaitTelnetConnectionLost.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind_76);
			// 
			// uiErrVPIVCIIncorrectStatic
			// 
			this.uiErrVPIVCIIncorrectStatic.Activities.Add(this.uiCommandActivity40);
			this.uiErrVPIVCIIncorrectStatic.DataTemplateKey = "ErrorInfoView";
			this.uiErrVPIVCIIncorrectStatic.DoAddToHistory = true;
			this.uiErrVPIVCIIncorrectStatic.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrVPIVCIIncorrectStatic.IsBackAllowed = false;
			this.uiErrVPIVCIIncorrectStatic.Name = "uiErrVPIVCIIncorrectStatic";
			this.uiErrVPIVCIIncorrectStatic.SubHeaderResourceId = null;
			this.uiErrVPIVCIIncorrectStatic.ViewModelKey = "ErrorInfoViewModel";
			this.uiErrVPIVCIIncorrectStatic.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, new System.Workflow.ComponentModel.ActivityBind("InternetThroughADSL01DeviceConfigure", "ScenarioModel.ErrorMessages.Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIP"));
			// 
			// uiErrNoBranch
			// 
			this.uiErrNoBranch.Activities.Add(this.uiCommandActivity3);
			this.uiErrNoBranch.DataTemplateKey = "ErrorInfoView";
			this.uiErrNoBranch.DoAddToHistory = true;
			this.uiErrNoBranch.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiErrNoBranch.IsBackAllowed = false;
			this.uiErrNoBranch.Name = "uiErrNoBranch";
			this.uiErrNoBranch.SubHeaderResourceId = null;
			this.uiErrNoBranch.ViewModelKey = "ErrorInfoViewModel";
			this.uiErrNoBranch.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, new System.Workflow.ComponentModel.ActivityBind("InternetThroughADSL01DeviceConfigure", "ScenarioModel.ErrorMessages.Err901NoWorkflowBranch"));
			// 
			// StartConnectionCheckProgressProcess
			// 
			this.StartConnectionCheckProgressProcess.Activities.Add(this.SucceedConfigurationSavingCode);
			this.StartConnectionCheckProgressProcess.Activities.Add(this.StartConnectionCheckingCode);
			this.StartConnectionCheckProgressProcess.Activities.Add(this.setStateActivity17);
			this.StartConnectionCheckProgressProcess.Name = "StartConnectionCheckProgressProcess";
			// 
			// uiStatePlugOutWanCable
			// 
			this.uiStatePlugOutWanCable.Activities.Add(this.uiCommandActivity41);
			this.uiStatePlugOutWanCable.Activities.Add(this.uiCommandActivity42);
			this.uiStatePlugOutWanCable.DataTemplateKey = "ShowMessageAndWaitView";
			this.uiStatePlugOutWanCable.DoAddToHistory = false;
			this.uiStatePlugOutWanCable.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiStatePlugOutWanCable.IsBackAllowed = true;
			this.uiStatePlugOutWanCable.Name = "uiStatePlugOutWanCable";
			this.uiStatePlugOutWanCable.SubHeaderResourceId = null;
			this.uiStatePlugOutWanCable.ViewModelKey = "AdslWanCableOutWaitingMessageViewModel";
			this.uiStatePlugOutWanCable.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, new System.Workflow.ComponentModel.ActivityBind("InternetThroughADSL01DeviceConfigure", "ScenarioModel"));
			// 
			// uiStatePlugInWanCable
			// 
			this.uiStatePlugInWanCable.Activities.Add(this.uiCommandActivity43);
			this.uiStatePlugInWanCable.Activities.Add(this.uiCommandActivity44);
			this.uiStatePlugInWanCable.DataTemplateKey = "ShowMessageAndWaitView";
			this.uiStatePlugInWanCable.DoAddToHistory = false;
			this.uiStatePlugInWanCable.HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";
			this.uiStatePlugInWanCable.IsBackAllowed = true;
			this.uiStatePlugInWanCable.Name = "uiStatePlugInWanCable";
			this.uiStatePlugInWanCable.SubHeaderResourceId = null;
			this.uiStatePlugInWanCable.ViewModelKey = "AdslWanCableInWaitingMessageViewModel";
			this.uiStatePlugInWanCable.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, new System.Workflow.ComponentModel.ActivityBind("InternetThroughADSL01DeviceConfigure", "ScenarioModel"));
			// 
			// prcAfterWanCablePluggedIn
			// 
			this.prcAfterWanCablePluggedIn.Activities.Add(this.callRoutineStartProgress92);
			this.prcAfterWanCablePluggedIn.Activities.Add(this.setStateActivity19);
			this.prcAfterWanCablePluggedIn.Name = "prcAfterWanCablePluggedIn";
			// 
			// prcInit
			// 
			this.prcInit.Activities.Add(this.codeInit);
			this.prcInit.Activities.Add(this.callRoutineInitTelnetClient);
			this.prcInit.Activities.Add(this.setStateActivity18);
			this.prcInit.Name = "prcInit";
			// 
			// InternetThroughADSL01DeviceConfigure
			// 
			this.Activities.Add(this.prcInit);
			this.Activities.Add(this.prcAfterWanCablePluggedIn);
			this.Activities.Add(this.uiStatePlugInWanCable);
			this.Activities.Add(this.uiStatePlugOutWanCable);
			this.Activities.Add(this.StartConnectionCheckProgressProcess);
			this.Activities.Add(this.uiErrNoBranch);
			this.Activities.Add(this.uiErrVPIVCIIncorrectStatic);
			this.Activities.Add(this.uiErrRestartDeviceAndWaitTelnetConnectionLost);
			this.Activities.Add(this.prcRetryRestartDeviceAndWait);
			this.Activities.Add(this.prcRestartDeviceAndWait);
			this.Activities.Add(this.prcRetryExecuteTelnetCommands);
			this.Activities.Add(this.uiErrExecuteTelnetCommandsErrTelnetConnectionLost);
			this.Activities.Add(this.uiErrExecuteTelnetCommandsConnectionLost);
			this.Activities.Add(this.uiErrExecuteTelnetCommandsUnknownError);
			this.Activities.Add(this.uiErrConfigureAdslInternetPVCStaticIPParamsTelnetConnectionLost);
			this.Activities.Add(this.uiErrConfigureAdslInternetPVCUserNamePasswordTelnetConnectionLost);
			this.Activities.Add(this.callConfigureAdslInternetPVCStaticIPParamsStateRoutine);
			this.Activities.Add(this.prcRetryCheckPPPWithNewIP);
			this.Activities.Add(this.callConfigureAdslInternetPVCUserNamePasswordStateRoutine);
			this.Activities.Add(this.prcRetryCheckPPPWithNewCredentials);
			this.Activities.Add(this.uiStateReenterIPSettings);
			this.Activities.Add(this.uiStateReenterLoginPassword);
			this.Activities.Add(this.uiErrAutoConfigureAdslNotStable);
			this.Activities.Add(this.prcSetAdslModulationAutoConfigure);
			this.Activities.Add(this.uiErrPredefinedAdslNotStable);
			this.Activities.Add(this.prcWaitAdslLineUpIsNotStable);
			this.Activities.Add(this.prcRetryWaitADSLLineIsUp);
			this.Activities.Add(this.uiErrWaitADSLLineIsUpErrAdslLineIsDown);
			this.Activities.Add(this.uiErrWaitADSLLineIsIpAdslLineIsDown);
			this.Activities.Add(this.uiErrWaitADSLLineUsUpTelnetConnetionLost);
			this.Activities.Add(this.uiErrCheckPPPConnectionIncorrectCredentials);
			this.Activities.Add(this.uiErrLocalhostNoInternetAccess);
			this.Activities.Add(this.uiErrLocalhostDNSError);
			this.Activities.Add(this.callCheckLocalhostInternetConnectionStateRoutine);
			this.Activities.Add(this.uiErrVPIVCIIncorrectDynamic);
			this.Activities.Add(this.uiErrCheckPPPConnectionNoConnection);
			this.Activities.Add(this.uiErrAuthServerRefusedIPAddress);
			this.Activities.Add(this.uiErrAdslHasBeenDisconnected);
			this.Activities.Add(this.uiErrDeviceDNSError);
			this.Activities.Add(this.uiErrDeviceNoInternetAccess);
			this.Activities.Add(this.callRoutineCheckEnetEncapConnection);
			this.Activities.Add(this.callRoutineWaitAdslLineIsUpUserModulation);
			this.Activities.Add(this.prcRetryCheckPPPConnection);
			this.Activities.Add(this.uiStateErrAuthServerDisconnected);
			this.Activities.Add(this.callRoutineCheckPPPoEConnection);
			this.Activities.Add(this.prcSwitchByEncapsulationType);
			this.Activities.Add(this.prcConfigurationSucceeded);
			this.Activities.Add(this.prcConfigurationFailed);
			this.Activities.Add(this.prcCompleted);
			this.Activities.Add(this.prcExecuteTelnetCommands);
			this.Activities.Add(this.prcStart);
			this.CompletedStateName = "prcCompleted";
			this.InitialStateName = "prcInit";
			this.Name = "InternetThroughADSL01DeviceConfigure";
			this.CanModifyActivities = false;

		}
	}
}
