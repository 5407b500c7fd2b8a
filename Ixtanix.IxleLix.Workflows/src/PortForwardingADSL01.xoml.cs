/*
 * Runs a wizard that reads the router's port forwarding, NAT, firewall and static DHCP data over
 * telnet, lets the user edit the rules and sends generated telnet commands back to the router.
 * Every step shares one PortForwardingScenarioModel: code activities call its methods, and routine
 * activities read and write its properties through bindings resolved by path at run time. Routine
 * results and UI commands pick the next state by its name string. The main path runs prcStart,
 * device discovery, data read, config check, edit view, command generation and execution, an
 * optional restart, the success view, and then prcCompleted. Statistics are sent from
 * prcSuccessful or prcFailed, and the telnet client is disconnected in OnClosed.
 */
namespace Ixtanix.IxleLix.Workflows {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.PortForwarding;
    using Ixtanix.IxleLix.Domain.StateRoutines.PortForwarding;
    using Ixtanix.IxleLix.Resources;
    using Ixtanix.UIDrivenStateMachine;
    using Ixtanix.IxleLix.Domain.Telnet;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.UIDrivenStateMachine.Services;
    
    
    /// <summary>
    /// Wizard state machine that reads the router's port forwarding rules over telnet, lets the
    /// user edit them and writes them back. It starts in prcStart and ends in prcCompleted. Cancel
    /// on the edit view goes straight to prcCompleted, so that path sends no statistics.
    /// </summary>
    public class PortForwardingADSL01 : Ixtanix.UIDrivenStateMachine.UIDrivenStateMachineActivity {
        
        /// <summary>
        /// Every ActivityBind resolves its path against the activity with this name, so it must
        /// stay equal to the Name set at the end of InitializeComponent.
        /// </summary>
        private const string WorkflowName = "PortForwardingADSL01";
        
        /// <summary>
        /// Header used by all three progress routines, both connection-lost screens, the
        /// incorrect-config screen and the edit view. The success view uses its own header instead.
        /// </summary>
        private const string PortForwardingHeaderResourceId = "ScenarioTypePortForwardingConfigurationHeader";
        
        /// <summary>
        /// Null until codeInit runs as the first step of prcStart. Every binding path in
        /// InitializeComponent starts at ScenarioModel, so each one reads through this field.
        /// </summary>
        private PortForwardingScenarioModel _ScenarioModel;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity3;
        
        private System.Workflow.Activities.CodeActivity codeBuildExistingRuleSet;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity4;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity6;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity7;
        
        private System.Workflow.Activities.CodeActivity codeGenerateDataSetsToConfigure;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity12;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity11;
        
        private System.Workflow.Activities.IfElseBranchActivity ifElseBranchActivity2;
        
        private System.Workflow.Activities.IfElseBranchActivity ifIncorrect;
        
        private System.Workflow.Activities.IfElseBranchActivity ifElseBranchActivity3;
        
        private System.Workflow.Activities.IfElseBranchActivity ifDeviceConfigIsRequired;
        
        private System.Workflow.Activities.IfElseBranchActivity ifElseBranchActivity4;
        
        private System.Workflow.Activities.IfElseBranchActivity ifRequiresRestart;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity1;
        
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineInitTelnet;
        
        private System.Workflow.Activities.CodeActivity StartDataCollectingCode;
        
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineShowProgress;
        
        private System.Workflow.Activities.CodeActivity codeInit;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity8;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity7;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity9;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity2;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity2;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity1;
        
        private System.Workflow.Activities.IfElseActivity ifElseCurrentConfigIsCorrect;
        
        private System.Workflow.Activities.CodeActivity codeInitDevicesAvailableForMapping;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity5;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity1;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity4;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity3;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity5;
        
        private System.Workflow.Activities.CodeActivity codeSetRequiresIncorrectRulesCleanup;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity2;
        
        private System.Workflow.Activities.CodeActivity codeOnFailed;
        
        private System.Workflow.Activities.IfElseActivity checkIfDeviceConfigurationIsRequired;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity8;
        
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineGenerateCommands;
        
        private System.Workflow.Activities.CodeActivity StartConfigurationSavingCode;
        
        private System.Workflow.Activities.CodeActivity SucceedDataCollectingCode;
        
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineShowProgress2;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity6;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity5;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity4;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity3;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity8;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity6;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity10;
        
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineShowProgress3;
        
        private System.Workflow.Activities.IfElseActivity ifElseActivity1;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity10;
        
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity9;
        
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity7;
        
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity9;
        
        private System.Workflow.Activities.CodeActivity codeOnSuccessful;
        
        /// <summary>
        /// Initial state. It creates the model, shows progress, starts data collecting and
        /// initialises the telnet client with the device's address, login and password, in that
        /// order, and then moves to device discovery.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcStart;
        
        /// <summary>
        /// Fills ScenarioModel.FoundLocalNetworkDevices. Successful goes on to reading the port
        /// forwarding data, and Failed goes to uiErrTelnetConnectionIsLost1.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.CallRoutineExActivity GetLocalNetworkDevicesStateRoutine;
        
        /// <summary>
        /// Shows the Err022 message with Back disabled. Retry restarts at prcStart and Cancel goes
        /// to prcFailed.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiErrTelnetConnectionIsLost1;
        
        /// <summary>
        /// Writes the device's custom services, firewall rules, NAT rules, static DHCP entries and
        /// the firewall requirement flag into the model. Successful goes to prcProcessExistingRules
        /// and Failed goes to uiErrTelnetConnectionIsLost1.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.CallRoutineExActivity callGetADSLPortForwardingDataStateRoutine;
        
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcProcessExistingRules;
        
        /// <summary>
        /// Its model object is the whole ScenarioModel, so the view edits the model's rule lists in
        /// place. Those are the lists that GenerateDataSetsToConfigure later reads.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiPortForwardingListEditView;
        
        /// <summary>
        /// The only state here with IsBackAllowed set to true. It shows the Err091 message, Next
        /// leads to prcCleanScenarioRuleSet and Cancel leads to prcFailed.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiErrCurrentConfigIsIncorrect;
        
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcCleanScenarioRuleSet;
        
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcFailed;
        
        /// <summary>
        /// Holds only the IfElse on CheckDeviceConfigurationIsRequired, which runs after Next on
        /// the edit view.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcRulesRoConfigurePostProcess;
        
        /// <summary>
        /// Order matters. The progress screen is shown first, then the collecting phase is closed
        /// and saving is started, and only then are commands generated into
        /// ScenarioModel.TelnetCommands before execution.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcTryConfig;
        
        /// <summary>
        /// Sends ScenarioModel.TelnetCommands through the shared telnet client. Four result strings
        /// are mapped: Canceled, ErrTelnetConnectionLost, ErrUnknownError and Successful.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.CallRoutineExActivity callRoutineExecuteTelnetCommands;
        
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiErrTelnetConnectionIsLost2;
        
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcRetryConfig;
        
        /// <summary>
        /// Chooses between callRoutineRestartDevice and the success view from
        /// PortForwardingRequiresDeviceRestart.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcCheckIfRequiresRestart;
        
        /// <summary>
        /// Maps ErrDeviceConnectionLost to uiErrTelnetConnectionIsLost2 and Successful to the
        /// success view. This routine reports its loss with a different result string than command
        /// execution does.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.CallRoutineExActivity callRoutineRestartDevice;
        
        /// <summary>
        /// Reuses the edit view's view model key and binds to the same ScenarioModel, but with its
        /// own template and header. Its only command is Next, which leads to prcSuccessful.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiStateConfigurationSuccessfullyFinished;
        
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcSuccessful;
        
        /// <summary>
        /// Has no child activities. It is the CompletedStateName, and prcSuccessful, prcFailed,
        /// Cancel on the edit view and the no-changes branch all end here.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcCompleted;
        
        /// <summary>
        /// Only builds the activity tree. No model exists until the workflow runs prcStart.
        /// </summary>
        public PortForwardingADSL01() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// The getter is public because the views bind their ModelObject to this path. The private
        /// setter means only this class replaces the model, which happens in codeInit.
        /// </summary>
        public PortForwardingScenarioModel ScenarioModel {
            get {
                return this._ScenarioModel;
            }
            private set {
                this._ScenarioModel = value;
            }
        }
        
        /// <summary>
        /// Only TelnetClientException is caught and logged, so a failed disconnect does not fail
        /// the close. Any other exception still propagates.
        /// </summary>
        protected override void OnClosed(System.IServiceProvider provider) {
            try {
                // This is the same client object that every telnet routine received through its
                // TelnetClient binding.
                this.ScenarioModel.TelnetClient.Disconnect();
            }
            catch (TelnetClientException e) {
                ExceptionHandlingPolicy.LogException(e);
            }
        }
        
        #region Generated event handlers
        /// <summary>
        /// This is the first step of prcStart. Retry on uiErrTelnetConnectionIsLost1 returns to
        /// prcStart, so every retry replaces the model and discards the data collected so far.
        /// </summary>
        protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel = new PortForwardingScenarioModel();
            // Set before callRoutineShowProgress, which is bound to this ProgressModel.
            // prcTryConfig and prcRetryConfig show the same ProgressModel, and no other step in
            // this class changes its text.
            this.ScenarioModel.ProgressModel.Text = Localizable.UIProgressDiagnosticsProgressText;
        }
        
        /// <summary>
        /// The original list is built before the editable list is populated from the data read by
        /// GetADSLPortForwardingDataStateRoutine. This runs only when the current config passes the
        /// check. The cleanup path reaches the edit view without it.
        /// </summary>
        protected void codeBuildExistingRuleSet_ExecuteCode(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.BuildOriginalPortForwardingRulesList();
            this.ScenarioModel.PopulateEditablePortForwardingRulesList();
        }
        
        /// <summary>
        /// The result is negated because ifIncorrect is the first branch of the IfElse. The
        /// unconditioned second branch is taken when the check passes.
        /// </summary>
        protected void ConditionCurrentPortForwardingConfigIsIncorrect(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs) {
            aEventArgs.Result = !this.ScenarioModel.CheckCurrentDeviceConfigIsCorrect();
        }
        
        /// <summary>
        /// After the user accepts the warning with Next, this flag is set and the wizard moves to
        /// the edit view. Cancel on that screen goes to prcFailed instead.
        /// </summary>
        protected void codeSetRequiresIncorrectRulesCleanup_ExecuteCode(object aSender, EventArgs aEventArgs) {
            // Set before setStateActivity5 moves to the edit view, so the flag is already on the
            // model when the user edits the rules.
            this.ScenarioModel.RequiresIncorrectRulesCleanup = true;
        }
        
        /// <summary>
        /// When this returns false, the wizard goes directly to prcCompleted. No commands run and
        /// codeOnSuccessful is skipped.
        /// </summary>
        protected void ConditionIsDeviceConfigRequired(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs) {
            // Evaluated after Next on the edit view, so it sees the user's edits to the model.
            aEventArgs.Result = this.ScenarioModel.CheckDeviceConfigurationIsRequired();
        }
        
        /// <summary>
        /// This must run before prcTryConfig. The command generation routine reads the *ToConfigure
        /// sets and RequiresFirewallToBeConfigured that this call fills in.
        /// </summary>
        protected void codeGenerateDataSetsToConfigure_ExecuteCode(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.GenerateDataSetsToConfigure();
        }
        
        /// <summary>
        /// The outcome is set before SendStatistics so the report carries it. This runs only from
        /// Next on the success view.
        /// </summary>
        protected void codeOnSuccessfull_ExecuteCode(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.SetScenarioSucceededState(true);
            this.ScenarioModel.SendStatistics();
        }
        
        /// <summary>
        /// Reached by Cancel on either connection-lost screen, by Cancel on the incorrect-config
        /// screen, or by a Canceled result from command execution. The failure outcome is recorded
        /// before the statistics are sent.
        /// </summary>
        protected void codeOnFailed_ExecuteCode(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.SetScenarioSucceededState(false);
            this.ScenarioModel.SendStatistics();
        }
        
        protected void codeInitDevicesAvailableForMapping_ExecuteCode(object aSender, EventArgs aEventArgs) {
            // Runs before the config check in prcProcessExistingRules. Both the correct path and
            // the cleanup path therefore reach the edit view with this list filled.
            this.ScenarioModel.PopulateDevicesAvailableForPortMapping();
        }
        
        /// <summary>
        /// This is read after ExecuteTelnetCommands returns Successful. A lost connection during
        /// the restart leads to uiErrTelnetConnectionIsLost2. Retry there re-executes the same
        /// commands rather than restarting again.
        /// </summary>
        protected void ConditionCheckIfRequiresDeviceRestart(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs) {
            aEventArgs.Result = this.ScenarioModel.PortForwardingRequiresDeviceRestart;
        }
        
        /// <summary>
        /// Runs in prcStart after the progress screen and before telnet initialisation. Retry from
        /// uiErrTelnetConnectionIsLost1 calls it again on the fresh model that codeInit creates.
        /// </summary>
        protected void StartDataCollecting(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.StartDataCollecting();
        }
        
        /// <summary>
        /// In prcTryConfig this must come before StartConfigurationSaving, which ends the
        /// collecting phase before saving begins.
        /// </summary>
        protected void SucceedDataCollecting(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.SucceedDataCollecting();
        }
        
        protected void FailDataCollecting(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.FailDataCollecting();
        }
        
        /// <summary>
        /// Runs in prcTryConfig before callRoutineGenerateCommands. prcRetryConfig skips
        /// prcTryConfig, so a retry does not start saving again.
        /// </summary>
        protected void StartConfigurationSaving(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.StartConfigurationSaving();
        }
        
        protected void SucceedConfigurationSaving(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.SucceedConfigurationSaving();
        }
        
        protected void FailConfigurationSaving(object aSender, EventArgs aEventArgs) {
            this.ScenarioModel.FailConfigurationSaving();
        }
        #endregion
        
        /// <summary>
        /// Binds to a member path on this workflow, such as "ScenarioModel.TelnetClient". The path
        /// is resolved at run time, so renaming a model property breaks it without a build error.
        /// </summary>
        private static System.Workflow.ComponentModel.ActivityBind BindToWorkflow(string aPath) {
            System.Workflow.ComponentModel.ActivityBind bind = new System.Workflow.ComponentModel.ActivityBind();
            bind.Name = WorkflowName;
            bind.Path = aPath;
            return bind;
        }
        
        /// <summary>
        /// Example: BindParameter("TelnetClient", "ScenarioModel.TelnetClient") passes the model's
        /// telnet client to the routine's TelnetClient parameter.
        /// </summary>
        private static System.Workflow.ComponentModel.WorkflowParameterBinding BindParameter(string aParameterName, string aPath) {
            System.Workflow.ComponentModel.WorkflowParameterBinding binding = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            binding.ParameterName = aParameterName;
            // The value comes through ValueProperty from the workflow path, unlike ParameterValue,
            // which stores a fixed Value.
            binding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, BindToWorkflow(aPath));
            return binding;
        }
        
        /// <summary>
        /// Passes a fixed value instead of a binding. The progress routines use it for the header
        /// resource id.
        /// </summary>
        private static System.Workflow.ComponentModel.WorkflowParameterBinding ParameterValue(string aParameterName, object aValue) {
            System.Workflow.ComponentModel.WorkflowParameterBinding binding = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            binding.ParameterName = aParameterName;
            binding.Value = aValue;
            return binding;
        }
        
        /// <summary>
        /// Activities can be added only while CanModifyActivities is true. States refer to each
        /// other by name string, so renaming a state means updating every TargetStateName that
        /// points to it. Retry from uiErrTelnetConnectionIsLost2 goes through prcRetryConfig. That
        /// state shows the progress screen again and reruns the already generated
        /// ScenarioModel.TelnetCommands without regenerating them. A Canceled result from command
        /// execution goes to prcFailed. Both ErrTelnetConnectionLost and ErrUnknownError lead to
        /// the same connection-lost screen.
        /// </summary>
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.Activities.CodeCondition configIsIncorrectCondition = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition deviceConfigIsRequiredCondition = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition requiresRestartCondition = new System.Workflow.Activities.CodeCondition();
            
            this.setStateActivity3 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeBuildExistingRuleSet = new System.Workflow.Activities.CodeActivity();
            this.setStateActivity4 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity6 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity7 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeGenerateDataSetsToConfigure = new System.Workflow.Activities.CodeActivity();
            this.setStateActivity12 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity11 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.ifElseBranchActivity2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifIncorrect = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifElseBranchActivity3 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifDeviceConfigIsRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifElseBranchActivity4 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifRequiresRestart = new System.Workflow.Activities.IfElseBranchActivity();
            this.setStateActivity1 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.callRoutineInitTelnet = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.StartDataCollectingCode = new System.Workflow.Activities.CodeActivity();
            this.callRoutineShowProgress = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.codeInit = new System.Workflow.Activities.CodeActivity();
            this.routineCommandActivity8 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity7 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.uiCommandActivity9 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.routineCommandActivity2 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity1 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.ifElseCurrentConfigIsCorrect = new System.Workflow.Activities.IfElseActivity();
            this.codeInitDevicesAvailableForMapping = new System.Workflow.Activities.CodeActivity();
            this.uiCommandActivity5 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity5 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeSetRequiresIncorrectRulesCleanup = new System.Workflow.Activities.CodeActivity();
            this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeOnFailed = new System.Workflow.Activities.CodeActivity();
            this.checkIfDeviceConfigurationIsRequired = new System.Workflow.Activities.IfElseActivity();
            this.setStateActivity8 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.callRoutineGenerateCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.StartConfigurationSavingCode = new System.Workflow.Activities.CodeActivity();
            this.SucceedDataCollectingCode = new System.Workflow.Activities.CodeActivity();
            this.callRoutineShowProgress2 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.routineCommandActivity6 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity5 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity4 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity3 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.uiCommandActivity8 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity6 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity10 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.callRoutineShowProgress3 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.ifElseActivity1 = new System.Workflow.Activities.IfElseActivity();
            this.routineCommandActivity10 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity9 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.uiCommandActivity7 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity9 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeOnSuccessful = new System.Workflow.Activities.CodeActivity();
            this.prcStart = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.GetLocalNetworkDevicesStateRoutine = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.uiErrTelnetConnectionIsLost1 = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.callGetADSLPortForwardingDataStateRoutine = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.prcProcessExistingRules = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.uiPortForwardingListEditView = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.uiErrCurrentConfigIsIncorrect = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcCleanScenarioRuleSet = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcFailed = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcRulesRoConfigurePostProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcTryConfig = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.callRoutineExecuteTelnetCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.uiErrTelnetConnectionIsLost2 = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcRetryConfig = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcCheckIfRequiresRestart = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.callRoutineRestartDevice = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.uiStateConfigurationSuccessfullyFinished = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcSuccessful = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcCompleted = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            
            // setStateActivity3
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "uiPortForwardingListEditView";
            // codeBuildExistingRuleSet
            this.codeBuildExistingRuleSet.Name = "codeBuildExistingRuleSet";
            this.codeBuildExistingRuleSet.ExecuteCode += new EventHandler(this.codeBuildExistingRuleSet_ExecuteCode);
            // setStateActivity4
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "uiErrCurrentConfigIsIncorrect";
            // setStateActivity6
            this.setStateActivity6.Name = "setStateActivity6";
            this.setStateActivity6.TargetStateName = "prcCompleted";
            // setStateActivity7
            this.setStateActivity7.Name = "setStateActivity7";
            this.setStateActivity7.TargetStateName = "prcTryConfig";
            // codeGenerateDataSetsToConfigure
            this.codeGenerateDataSetsToConfigure.Name = "codeGenerateDataSetsToConfigure";
            this.codeGenerateDataSetsToConfigure.ExecuteCode += new EventHandler(this.codeGenerateDataSetsToConfigure_ExecuteCode);
            // setStateActivity12
            this.setStateActivity12.Name = "setStateActivity12";
            this.setStateActivity12.TargetStateName = "uiStateConfigurationSuccessfullyFinished";
            // setStateActivity11
            this.setStateActivity11.Name = "setStateActivity11";
            this.setStateActivity11.TargetStateName = "callRoutineRestartDevice";
            // ifElseBranchActivity2
            this.ifElseBranchActivity2.Activities.Add(this.codeBuildExistingRuleSet);
            this.ifElseBranchActivity2.Activities.Add(this.setStateActivity3);
            this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
            // ifIncorrect
            this.ifIncorrect.Activities.Add(this.setStateActivity4);
            configIsIncorrectCondition.Condition += new EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionCurrentPortForwardingConfigIsIncorrect);
            this.ifIncorrect.Condition = configIsIncorrectCondition;
            this.ifIncorrect.Name = "ifIncorrect";
            // ifElseBranchActivity3
            this.ifElseBranchActivity3.Activities.Add(this.setStateActivity6);
            this.ifElseBranchActivity3.Name = "ifElseBranchActivity3";
            // ifDeviceConfigIsRequired
            this.ifDeviceConfigIsRequired.Activities.Add(this.codeGenerateDataSetsToConfigure);
            this.ifDeviceConfigIsRequired.Activities.Add(this.setStateActivity7);
            deviceConfigIsRequiredCondition.Condition += new EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionIsDeviceConfigRequired);
            this.ifDeviceConfigIsRequired.Condition = deviceConfigIsRequiredCondition;
            this.ifDeviceConfigIsRequired.Name = "ifDeviceConfigIsRequired";
            // ifElseBranchActivity4
            this.ifElseBranchActivity4.Activities.Add(this.setStateActivity12);
            this.ifElseBranchActivity4.Name = "ifElseBranchActivity4";
            // ifRequiresRestart
            this.ifRequiresRestart.Activities.Add(this.setStateActivity11);
            requiresRestartCondition.Condition += new EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionCheckIfRequiresDeviceRestart);
            this.ifRequiresRestart.Condition = requiresRestartCondition;
            this.ifRequiresRestart.Name = "ifRequiresRestart";
            // setStateActivity1
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "GetLocalNetworkDevicesStateRoutine";
            // callRoutineInitTelnet
            this.callRoutineInitTelnet.Name = "callRoutineInitTelnet";
            this.callRoutineInitTelnet.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
            this.callRoutineInitTelnet.ParameterBindings.Add(BindParameter("IPAddress", "ScenarioModel.DeviceToConfigure.IPAddress"));
            this.callRoutineInitTelnet.ParameterBindings.Add(BindParameter("Login", "ScenarioModel.DeviceToConfigure.Login"));
            this.callRoutineInitTelnet.ParameterBindings.Add(BindParameter("Password", "ScenarioModel.DeviceToConfigure.Password"));
            this.callRoutineInitTelnet.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.InitTelnetClientStateRoutine);
            // StartDataCollectingCode
            this.StartDataCollectingCode.Name = "StartDataCollectingCode";
            this.StartDataCollectingCode.ExecuteCode += new EventHandler(this.StartDataCollecting);
            // callRoutineShowProgress
            this.callRoutineShowProgress.Name = "callRoutineShowProgress";
            this.callRoutineShowProgress.ParameterBindings.Add(BindParameter("ModelObject", "ScenarioModel.ProgressModel"));
            this.callRoutineShowProgress.ParameterBindings.Add(ParameterValue("HeaderResourceID", PortForwardingHeaderResourceId));
            this.callRoutineShowProgress.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
            // codeInit
            this.codeInit.Name = "codeInit";
            this.codeInit.ExecuteCode += new EventHandler(this.codeInit_ExecuteCode);
            // routineCommandActivity8
            this.routineCommandActivity8.Name = "routineCommandActivity8";
            this.routineCommandActivity8.RoutineResult = "Failed";
            this.routineCommandActivity8.TargetStateName = "uiErrTelnetConnectionIsLost1";
            // routineCommandActivity7
            this.routineCommandActivity7.Name = "routineCommandActivity7";
            this.routineCommandActivity7.RoutineResult = "Successful";
            this.routineCommandActivity7.TargetStateName = "callGetADSLPortForwardingDataStateRoutine";
            // uiCommandActivity9
            this.uiCommandActivity9.Command = "Retry";
            this.uiCommandActivity9.Name = "uiCommandActivity9";
            this.uiCommandActivity9.TargetStateName = "prcStart";
            // uiCommandActivity2
            this.uiCommandActivity2.Command = "Cancel";
            this.uiCommandActivity2.Name = "uiCommandActivity2";
            this.uiCommandActivity2.TargetStateName = "prcFailed";
            // routineCommandActivity2
            this.routineCommandActivity2.Name = "routineCommandActivity2";
            this.routineCommandActivity2.RoutineResult = "Failed";
            this.routineCommandActivity2.TargetStateName = "uiErrTelnetConnectionIsLost1";
            // routineCommandActivity1
            this.routineCommandActivity1.Name = "routineCommandActivity1";
            this.routineCommandActivity1.RoutineResult = "Successful";
            this.routineCommandActivity1.TargetStateName = "prcProcessExistingRules";
            // ifElseCurrentConfigIsCorrect
            this.ifElseCurrentConfigIsCorrect.Activities.Add(this.ifIncorrect);
            this.ifElseCurrentConfigIsCorrect.Activities.Add(this.ifElseBranchActivity2);
            this.ifElseCurrentConfigIsCorrect.Name = "ifElseCurrentConfigIsCorrect";
            // codeInitDevicesAvailableForMapping
            this.codeInitDevicesAvailableForMapping.Name = "codeInitDevicesAvailableForMapping";
            this.codeInitDevicesAvailableForMapping.ExecuteCode += new EventHandler(this.codeInitDevicesAvailableForMapping_ExecuteCode);
            // uiCommandActivity5
            this.uiCommandActivity5.Command = "Cancel";
            this.uiCommandActivity5.Name = "uiCommandActivity5";
            this.uiCommandActivity5.TargetStateName = "prcCompleted";
            // uiCommandActivity1
            this.uiCommandActivity1.Command = "Next";
            this.uiCommandActivity1.Name = "uiCommandActivity1";
            this.uiCommandActivity1.TargetStateName = "prcRulesRoConfigurePostProcess";
            // uiCommandActivity4
            this.uiCommandActivity4.Command = "Cancel";
            this.uiCommandActivity4.Name = "uiCommandActivity4";
            this.uiCommandActivity4.TargetStateName = "prcFailed";
            // uiCommandActivity3
            this.uiCommandActivity3.Command = "Next";
            this.uiCommandActivity3.Name = "uiCommandActivity3";
            this.uiCommandActivity3.TargetStateName = "prcCleanScenarioRuleSet";
            // setStateActivity5
            this.setStateActivity5.Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "uiPortForwardingListEditView";
            // codeSetRequiresIncorrectRulesCleanup
            this.codeSetRequiresIncorrectRulesCleanup.Name = "codeSetRequiresIncorrectRulesCleanup";
            this.codeSetRequiresIncorrectRulesCleanup.ExecuteCode += new EventHandler(this.codeSetRequiresIncorrectRulesCleanup_ExecuteCode);
            // setStateActivity2
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "prcCompleted";
            // codeOnFailed
            this.codeOnFailed.Name = "codeOnFailed";
            this.codeOnFailed.ExecuteCode += new EventHandler(this.codeOnFailed_ExecuteCode);
            // checkIfDeviceConfigurationIsRequired
            this.checkIfDeviceConfigurationIsRequired.Activities.Add(this.ifDeviceConfigIsRequired);
            this.checkIfDeviceConfigurationIsRequired.Activities.Add(this.ifElseBranchActivity3);
            this.checkIfDeviceConfigurationIsRequired.Name = "checkIfDeviceConfigurationIsRequired";
            // setStateActivity8
            this.setStateActivity8.Name = "setStateActivity8";
            this.setStateActivity8.TargetStateName = "callRoutineExecuteTelnetCommands";
            // callRoutineGenerateCommands
            this.callRoutineGenerateCommands.Name = "callRoutineGenerateCommands";
            this.callRoutineGenerateCommands.ParameterBindings.Add(BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));
            this.callRoutineGenerateCommands.ParameterBindings.Add(BindParameter("CustomServicesToConfigure", "ScenarioModel.CustomServicesToConfigure"));
            this.callRoutineGenerateCommands.ParameterBindings.Add(BindParameter("FirewallRulesToConfigure", "ScenarioModel.FirewallRulesToConfigure"));
            this.callRoutineGenerateCommands.ParameterBindings.Add(BindParameter("NatRulesToConfigure", "ScenarioModel.NatRulesToConfigure"));
            this.callRoutineGenerateCommands.ParameterBindings.Add(BindParameter("RequiresFirewallToBeConfigured", "ScenarioModel.RequiresFirewallToBeConfigured"));
            this.callRoutineGenerateCommands.ParameterBindings.Add(BindParameter("StaticDHCPEntriesToConfigure", "ScenarioModel.StaticDHCPEntriesToConfigure"));
            this.callRoutineGenerateCommands.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
            this.callRoutineGenerateCommands.ParameterBindings.Add(BindParameter("TelnetCommandsToExecute", "ScenarioModel.TelnetCommands"));
            this.callRoutineGenerateCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.PortForwarding.GenerateADSLPortForwardingCommandsStateRoutine);
            // StartConfigurationSavingCode
            this.StartConfigurationSavingCode.Name = "StartConfigurationSavingCode";
            this.StartConfigurationSavingCode.ExecuteCode += new EventHandler(this.StartConfigurationSaving);
            // SucceedDataCollectingCode
            this.SucceedDataCollectingCode.Name = "SucceedDataCollectingCode";
            this.SucceedDataCollectingCode.ExecuteCode += new EventHandler(this.SucceedDataCollecting);
            // callRoutineShowProgress2
            this.callRoutineShowProgress2.Name = "callRoutineShowProgress2";
            this.callRoutineShowProgress2.ParameterBindings.Add(BindParameter("ModelObject", "ScenarioModel.ProgressModel"));
            this.callRoutineShowProgress2.ParameterBindings.Add(ParameterValue("HeaderResourceID", PortForwardingHeaderResourceId));
            this.callRoutineShowProgress2.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
            // routineCommandActivity6
            this.routineCommandActivity6.Name = "routineCommandActivity6";
            this.routineCommandActivity6.RoutineResult = "Successful";
            this.routineCommandActivity6.TargetStateName = "prcCheckIfRequiresRestart";
            // routineCommandActivity5
            this.routineCommandActivity5.Name = "routineCommandActivity5";
            this.routineCommandActivity5.RoutineResult = "ErrUnknownError";
            this.routineCommandActivity5.TargetStateName = "uiErrTelnetConnectionIsLost2";
            // routineCommandActivity4
            this.routineCommandActivity4.Name = "routineCommandActivity4";
            this.routineCommandActivity4.RoutineResult = "ErrTelnetConnectionLost";
            this.routineCommandActivity4.TargetStateName = "uiErrTelnetConnectionIsLost2";
            // routineCommandActivity3
            this.routineCommandActivity3.Name = "routineCommandActivity3";
            this.routineCommandActivity3.RoutineResult = "Canceled";
            this.routineCommandActivity3.TargetStateName = "prcFailed";
            // uiCommandActivity8
            this.uiCommandActivity8.Command = "Retry";
            this.uiCommandActivity8.Name = "uiCommandActivity8";
            this.uiCommandActivity8.TargetStateName = "prcRetryConfig";
            // uiCommandActivity6
            this.uiCommandActivity6.Command = "Cancel";
            this.uiCommandActivity6.Name = "uiCommandActivity6";
            this.uiCommandActivity6.TargetStateName = "prcFailed";
            // setStateActivity10
            this.setStateActivity10.Name = "setStateActivity10";
            this.setStateActivity10.TargetStateName = "callRoutineExecuteTelnetCommands";
            // callRoutineShowProgress3
            this.callRoutineShowProgress3.Name = "callRoutineShowProgress3";
            this.callRoutineShowProgress3.ParameterBindings.Add(ParameterValue("HeaderResourceID", PortForwardingHeaderResourceId));
            this.callRoutineShowProgress3.ParameterBindings.Add(BindParameter("ModelObject", "ScenarioModel.ProgressModel"));
            this.callRoutineShowProgress3.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
            // ifElseActivity1
            this.ifElseActivity1.Activities.Add(this.ifRequiresRestart);
            this.ifElseActivity1.Activities.Add(this.ifElseBranchActivity4);
            this.ifElseActivity1.Name = "ifElseActivity1";
            // routineCommandActivity10
            this.routineCommandActivity10.Name = "routineCommandActivity10";
            this.routineCommandActivity10.RoutineResult = "Successful";
            this.routineCommandActivity10.TargetStateName = "uiStateConfigurationSuccessfullyFinished";
            // routineCommandActivity9
            this.routineCommandActivity9.Name = "routineCommandActivity9";
            this.routineCommandActivity9.RoutineResult = "ErrDeviceConnectionLost";
            this.routineCommandActivity9.TargetStateName = "uiErrTelnetConnectionIsLost2";
            // uiCommandActivity7
            this.uiCommandActivity7.Command = "Next";
            this.uiCommandActivity7.Name = "uiCommandActivity7";
            this.uiCommandActivity7.TargetStateName = "prcSuccessful";
            // setStateActivity9
            this.setStateActivity9.Name = "setStateActivity9";
            this.setStateActivity9.TargetStateName = "prcCompleted";
            // codeOnSuccessful
            this.codeOnSuccessful.Name = "codeOnSuccessful";
            this.codeOnSuccessful.ExecuteCode += new EventHandler(this.codeOnSuccessfull_ExecuteCode);
            // prcStart
            this.prcStart.Activities.Add(this.codeInit);
            this.prcStart.Activities.Add(this.callRoutineShowProgress);
            this.prcStart.Activities.Add(this.StartDataCollectingCode);
            this.prcStart.Activities.Add(this.callRoutineInitTelnet);
            this.prcStart.Activities.Add(this.setStateActivity1);
            this.prcStart.Name = "prcStart";
            // GetLocalNetworkDevicesStateRoutine
            this.GetLocalNetworkDevicesStateRoutine.Activities.Add(this.routineCommandActivity7);
            this.GetLocalNetworkDevicesStateRoutine.Activities.Add(this.routineCommandActivity8);
            this.GetLocalNetworkDevicesStateRoutine.Name = "GetLocalNetworkDevicesStateRoutine";
            this.GetLocalNetworkDevicesStateRoutine.ParameterBindings.Add(BindParameter("FoundDevices", "ScenarioModel.FoundLocalNetworkDevices"));
            this.GetLocalNetworkDevicesStateRoutine.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.GetLocalNetworkDevicesStateRoutine);
            // uiErrTelnetConnectionIsLost1
            this.uiErrTelnetConnectionIsLost1.Activities.Add(this.uiCommandActivity2);
            this.uiErrTelnetConnectionIsLost1.Activities.Add(this.uiCommandActivity9);
            this.uiErrTelnetConnectionIsLost1.DataTemplateKey = "ErrorInfoView";
            this.uiErrTelnetConnectionIsLost1.DoAddToHistory = true;
            this.uiErrTelnetConnectionIsLost1.HeaderResourceId = PortForwardingHeaderResourceId;
            this.uiErrTelnetConnectionIsLost1.IsBackAllowed = false;
            this.uiErrTelnetConnectionIsLost1.Name = "uiErrTelnetConnectionIsLost1";
            this.uiErrTelnetConnectionIsLost1.SubHeaderResourceId = null;
            this.uiErrTelnetConnectionIsLost1.ViewModelKey = "ErrorInfoViewModel";
            this.uiErrTelnetConnectionIsLost1.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, BindToWorkflow("ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed"));
            // callGetADSLPortForwardingDataStateRoutine
            this.callGetADSLPortForwardingDataStateRoutine.Activities.Add(this.routineCommandActivity1);
            this.callGetADSLPortForwardingDataStateRoutine.Activities.Add(this.routineCommandActivity2);
            this.callGetADSLPortForwardingDataStateRoutine.Name = "callGetADSLPortForwardingDataStateRoutine";
            this.callGetADSLPortForwardingDataStateRoutine.ParameterBindings.Add(BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));
            this.callGetADSLPortForwardingDataStateRoutine.ParameterBindings.Add(BindParameter("DeviceRequiresFirewallConfiguration", "ScenarioModel.RequiresFirewallToBeConfigured"));
            this.callGetADSLPortForwardingDataStateRoutine.ParameterBindings.Add(BindParameter("FirewallCustomServices", "ScenarioModel.FirewallCustomServices"));
            this.callGetADSLPortForwardingDataStateRoutine.ParameterBindings.Add(BindParameter("FirewallRules", "ScenarioModel.FirewallRules"));
            this.callGetADSLPortForwardingDataStateRoutine.ParameterBindings.Add(BindParameter("NATRules", "ScenarioModel.NATRules"));
            this.callGetADSLPortForwardingDataStateRoutine.ParameterBindings.Add(BindParameter("StaticDHCPEntries", "ScenarioModel.StaticDHCPEntries"));
            this.callGetADSLPortForwardingDataStateRoutine.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
            this.callGetADSLPortForwardingDataStateRoutine.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.PortForwarding.GetADSLPortForwardingDataStateRoutine);
            // prcProcessExistingRules
            this.prcProcessExistingRules.Activities.Add(this.codeInitDevicesAvailableForMapping);
            this.prcProcessExistingRules.Activities.Add(this.ifElseCurrentConfigIsCorrect);
            this.prcProcessExistingRules.Name = "prcProcessExistingRules";
            // uiPortForwardingListEditView
            this.uiPortForwardingListEditView.Activities.Add(this.uiCommandActivity1);
            this.uiPortForwardingListEditView.Activities.Add(this.uiCommandActivity5);
            this.uiPortForwardingListEditView.DataTemplateKey = "PortForwardingListEditView";
            this.uiPortForwardingListEditView.DoAddToHistory = true;
            this.uiPortForwardingListEditView.HeaderResourceId = PortForwardingHeaderResourceId;
            this.uiPortForwardingListEditView.IsBackAllowed = false;
            this.uiPortForwardingListEditView.Name = "uiPortForwardingListEditView";
            this.uiPortForwardingListEditView.SubHeaderResourceId = "PortForwardingOpenPortListSubHeader";
            this.uiPortForwardingListEditView.ViewModelKey = "PortForwardingListEditViewModel";
            this.uiPortForwardingListEditView.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, BindToWorkflow("ScenarioModel"));
            // uiErrCurrentConfigIsIncorrect
            this.uiErrCurrentConfigIsIncorrect.Activities.Add(this.uiCommandActivity3);
            this.uiErrCurrentConfigIsIncorrect.Activities.Add(this.uiCommandActivity4);
            this.uiErrCurrentConfigIsIncorrect.DataTemplateKey = "ErrorInfoView";
            this.uiErrCurrentConfigIsIncorrect.DoAddToHistory = true;
            this.uiErrCurrentConfigIsIncorrect.HeaderResourceId = PortForwardingHeaderResourceId;
            this.uiErrCurrentConfigIsIncorrect.IsBackAllowed = true;
            this.uiErrCurrentConfigIsIncorrect.Name = "uiErrCurrentConfigIsIncorrect";
            this.uiErrCurrentConfigIsIncorrect.SubHeaderResourceId = null;
            this.uiErrCurrentConfigIsIncorrect.ViewModelKey = "ErrorInfoViewModel";
            this.uiErrCurrentConfigIsIncorrect.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, BindToWorkflow("ScenarioModel.ErrorMessages.Err091CurrentDevicePortForwardingConfigIsIncorrect"));
            // prcCleanScenarioRuleSet
            this.prcCleanScenarioRuleSet.Activities.Add(this.codeSetRequiresIncorrectRulesCleanup);
            this.prcCleanScenarioRuleSet.Activities.Add(this.setStateActivity5);
            this.prcCleanScenarioRuleSet.Name = "prcCleanScenarioRuleSet";
            // prcFailed
            this.prcFailed.Activities.Add(this.codeOnFailed);
            this.prcFailed.Activities.Add(this.setStateActivity2);
            this.prcFailed.Name = "prcFailed";
            // prcRulesRoConfigurePostProcess
            this.prcRulesRoConfigurePostProcess.Activities.Add(this.checkIfDeviceConfigurationIsRequired);
            this.prcRulesRoConfigurePostProcess.Name = "prcRulesRoConfigurePostProcess";
            // prcTryConfig
            this.prcTryConfig.Activities.Add(this.callRoutineShowProgress2);
            this.prcTryConfig.Activities.Add(this.SucceedDataCollectingCode);
            this.prcTryConfig.Activities.Add(this.StartConfigurationSavingCode);
            this.prcTryConfig.Activities.Add(this.callRoutineGenerateCommands);
            this.prcTryConfig.Activities.Add(this.setStateActivity8);
            this.prcTryConfig.Name = "prcTryConfig";
            // callRoutineExecuteTelnetCommands
            this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity3);
            this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity4);
            this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity5);
            this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity6);
            this.callRoutineExecuteTelnetCommands.Name = "callRoutineExecuteTelnetCommands";
            this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(BindParameter("TelnetCommandsToExecute", "ScenarioModel.TelnetCommands"));
            this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
            this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));
            this.callRoutineExecuteTelnetCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ExecuteTelnetCommandsStateRoutine);
            // uiErrTelnetConnectionIsLost2
            this.uiErrTelnetConnectionIsLost2.Activities.Add(this.uiCommandActivity6);
            this.uiErrTelnetConnectionIsLost2.Activities.Add(this.uiCommandActivity8);
            this.uiErrTelnetConnectionIsLost2.DataTemplateKey = "ErrorInfoView";
            this.uiErrTelnetConnectionIsLost2.DoAddToHistory = true;
            this.uiErrTelnetConnectionIsLost2.HeaderResourceId = PortForwardingHeaderResourceId;
            this.uiErrTelnetConnectionIsLost2.IsBackAllowed = false;
            this.uiErrTelnetConnectionIsLost2.Name = "uiErrTelnetConnectionIsLost2";
            this.uiErrTelnetConnectionIsLost2.SubHeaderResourceId = null;
            this.uiErrTelnetConnectionIsLost2.ViewModelKey = "ErrorInfoViewModel";
            this.uiErrTelnetConnectionIsLost2.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, BindToWorkflow("ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed"));
            // prcRetryConfig
            this.prcRetryConfig.Activities.Add(this.callRoutineShowProgress3);
            this.prcRetryConfig.Activities.Add(this.setStateActivity10);
            this.prcRetryConfig.Name = "prcRetryConfig";
            // prcCheckIfRequiresRestart
            this.prcCheckIfRequiresRestart.Activities.Add(this.ifElseActivity1);
            this.prcCheckIfRequiresRestart.Name = "prcCheckIfRequiresRestart";
            // callRoutineRestartDevice
            this.callRoutineRestartDevice.Activities.Add(this.routineCommandActivity9);
            this.callRoutineRestartDevice.Activities.Add(this.routineCommandActivity10);
            this.callRoutineRestartDevice.Name = "callRoutineRestartDevice";
            this.callRoutineRestartDevice.ParameterBindings.Add(BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));
            this.callRoutineRestartDevice.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
            this.callRoutineRestartDevice.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.RestartDeviceAndWaitStateRoutine);
            // uiStateConfigurationSuccessfullyFinished
            this.uiStateConfigurationSuccessfullyFinished.Activities.Add(this.uiCommandActivity7);
            this.uiStateConfigurationSuccessfullyFinished.DataTemplateKey = "PortForwardingSuccessfulView";
            this.uiStateConfigurationSuccessfullyFinished.DoAddToHistory = true;
            this.uiStateConfigurationSuccessfullyFinished.HeaderResourceId = "ScenarioTypePortForwardingConfigurationSuccessfulHeader";
            this.uiStateConfigurationSuccessfullyFinished.IsBackAllowed = false;
            this.uiStateConfigurationSuccessfullyFinished.Name = "uiStateConfigurationSuccessfullyFinished";
            this.uiStateConfigurationSuccessfullyFinished.SubHeaderResourceId = "PortForwardingOpenPortListSubHeader";
            this.uiStateConfigurationSuccessfullyFinished.ViewModelKey = "PortForwardingListEditViewModel";
            this.uiStateConfigurationSuccessfullyFinished.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, BindToWorkflow("ScenarioModel"));
            // prcSuccessful
            this.prcSuccessful.Activities.Add(this.codeOnSuccessful);
            this.prcSuccessful.Activities.Add(this.setStateActivity9);
            this.prcSuccessful.Name = "prcSuccessful";
            // prcCompleted
            this.prcCompleted.Name = "prcCompleted";
            // PortForwardingADSL01
            this.Activities.Add(this.prcCompleted);
            this.Activities.Add(this.prcSuccessful);
            this.Activities.Add(this.uiStateConfigurationSuccessfullyFinished);
            this.Activities.Add(this.callRoutineRestartDevice);
            this.Activities.Add(this.prcCheckIfRequiresRestart);
            this.Activities.Add(this.prcRetryConfig);
            this.Activities.Add(this.uiErrTelnetConnectionIsLost2);
            this.Activities.Add(this.callRoutineExecuteTelnetCommands);
            this.Activities.Add(this.prcTryConfig);
            this.Activities.Add(this.prcRulesRoConfigurePostProcess);
            this.Activities.Add(this.prcFailed);
            this.Activities.Add(this.prcCleanScenarioRuleSet);
            this.Activities.Add(this.uiErrCurrentConfigIsIncorrect);
            this.Activities.Add(this.uiPortForwardingListEditView);
            this.Activities.Add(this.prcProcessExistingRules);
            this.Activities.Add(this.callGetADSLPortForwardingDataStateRoutine);
            this.Activities.Add(this.uiErrTelnetConnectionIsLost1);
            this.Activities.Add(this.GetLocalNetworkDevicesStateRoutine);
            this.Activities.Add(this.prcStart);
            this.CompletedStateName = "prcCompleted";
            this.InitialStateName = "prcStart";
            this.Name = WorkflowName;
            this.CanModifyActivities = false;
        }
    }
}
