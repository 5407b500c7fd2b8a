/*
 * Checks Internet access over an Ethernet WAN link as one step of a UI-driven state machine, and
 * shows one screen per outcome. The constructor builds the activity tree in InitializeComponent.
 * At run time InitializeProcess shows progress and prepares ScenarioModel, then
 * CheckInternetConnection runs a state routine whose result string picks one of twelve message
 * screens. Data flows through the ScenarioModel property: the routine reads its inputs and writes
 * its result there by binding path, and each screen's view model is one entry of
 * ScenarioModel.ErrorMessages. The step's own handlers call into ScenarioModel and set
 * IsInternetConnectionExists.
 */
#pragma warning disable 1591

namespace Ixtanix.IxleLix.Workflows.EthernetWan {
    
    
    /// <summary>
    /// Wizard step built as a UI-driven state machine. It starts in InitializeProcess and completes
    /// in FinalStateProcess. Each result of the connection check opens one screen, and every
    /// screen's Next leads to FinalStateProcess. Only the success screen passes through
    /// prcInternetConnectionExists on the way, so IsInternetConnectionExists ends true only after
    /// success is acknowledged.
    /// </summary>
    [global::System.Workflow.ComponentModel.Compiler.WorkflowMarkupSourceAttribute(@"D:\Data\Build\Temp\Sources\Setup-Current-Version\ReleaseBranch-2.03\Source\IxleLix\Ixtanix.IxleLix.Workflows\EthernetWan\CheckInternetConnectionTroughEthernetWan.xoml", "74A4987DE69183501D14616F468022C3")]
    public class CheckInternetConnectionTroughEthernetWan : Ixtanix.UIDrivenStateMachine.UIDrivenStateMachineActivity {
        
        /// <summary>
        /// Transitions name their target state by string. Renaming a state activity means updating
        /// every TargetStateName that points to it.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity1;
        
        /// <summary>
        /// Commands belong to screens by where they are added, not by field number: 3 (Retry) and 4
        /// (Next) sit on the 049 screen, 6 and 7 on 061, 8 and 9 on 062, 11 and 12 on 064, while 2,
        /// 5, 10, 13 and 14 are the lone Next commands of 040, 060, 063, 691 and 734.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity2;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity4;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity3;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity5;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity7;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity6;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity9;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity8;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity10;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity12;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity11;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity13;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity14;

        /// <summary>
        /// Each routineCommandActivity maps one RoutineResult string of CheckInternetConnection to
        /// the screen for it. FailedWithError goes to the common error screen and TelnetClientError
        /// to the telnet error screen.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity12;

        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity11;

        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity10;
        
        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity9;

        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity8;

        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity7;

        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity6;

        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity5;

        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity4;
        
        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity3;
        
        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity2;
        
        private global::Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity1;
        
        private global::Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity2;

        private global::System.Workflow.Activities.CodeActivity codeOnInternetConnectionExists;

        private global::Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity1;

        private global::System.Workflow.Activities.CodeActivity RefreshConfigurtionScenarioProblemStateCode;

        private global::System.Workflow.Activities.CodeActivity StartConnectionCheckingCode;

        /// <summary>
        /// Shows the progress screen through ShowProgressStateRoutine, passing
        /// ScenarioModel.ProgressModel by binding and the header and sub-header resource keys as
        /// fixed strings.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineActivity1;

        private global::System.Workflow.Activities.CodeActivity codeOnStart;

        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity15;
        
        private global::Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity16;

        /// <summary>
        /// Uses the same error view and view model as the failure screens but its own title
        /// resource, and its single Next goes to prcInternetConnectionExists rather than straight
        /// to FinalStateProcess.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowSuccessMessageUIState;

        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError040MessageUIState;

        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError049MessageUIState;

        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError060MessageUIState;

        /// <summary>
        /// The only screen here with a sub-header resource, and it uses the same key as its message
        /// entry, Err061ConnectionErrorCausedByProvider.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError061MessageUIState;

        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError062MessageUIState;

        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError063MessageUIState;

        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError064MessageUIState;

        /// <summary>
        /// The 691 and 734 screens are the only ones with DoAddToHistory set to true; every other
        /// screen, success included, stays out of history, and no screen allows Back.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError691MessageUIState;

        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity ShowError734MessageUIState;

        /// <summary>
        /// Takes the device command factory, WAN configuration and telnet client from
        /// ScenarioModel, and writes its outcome to ScenarioModel.CheckInternetConnectionResult.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.CallRoutineExActivity CheckInternetConnection;

        /// <summary>
        /// Reached only through Next on the success screen. It sets the flag first, then moves to
        /// FinalStateProcess.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.ProcessActivity prcInternetConnectionExists;

        /// <summary>
        /// Holds no activities; InitializeComponent names it CompletedStateName, so entering it
        /// ends the step with whatever IsInternetConnectionExists was last set to.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.ProcessActivity FinalStateProcess;

        /// <summary>
        /// Initial state, and its steps run in order. The flag is reset to false, the progress
        /// screen is shown, StartConnectionChecking and the problem-state refresh run, and only
        /// then does the machine move to CheckInternetConnection. Retry on errors 049, 061, 062 and
        /// 064 re-enters here, so every retry starts with the flag cleared.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.ProcessActivity InitializeProcess;

        /// <summary>
        /// Shown for FailedWithError with ErrorMessages.Err900UnknownError as its view model, and
        /// it offers only Next, no Retry.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity CommonErrorUIState;

        /// <summary>
        /// Bound to ErrorMessages.Err022TelnetDeviceConnectionFailed; like the common error screen
        /// it has no Retry, so a telnet failure ends the step.
        /// </summary>
        private global::Ixtanix.UIDrivenStateMachine.UIStateActivity TelnetClientErrorUIState;

        /// <summary>
        /// Must be assigned before the workflow starts. Every binding path and every handler goes
        /// through it, and the handlers dereference it without a null check.
        /// </summary>
        private Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan.InternetThroughEthernetScenarioModel scenarioModel;
        
        /// <summary>
        /// Gets or sets <see cref="ScenarioModel"/> as <see cref="Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan.InternetThroughEthernetScenarioModel"/>
        /// </summary>
        public Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan.InternetThroughEthernetScenarioModel ScenarioModel {
            // Every ActivityBind in InitializeComponent names this workflow and a path starting
            // with ScenarioModel, so renaming this property breaks all bindings without a compile
            // error.
            get {
                return this.scenarioModel;
            }
            set {
                this.scenarioModel = value;
            }
        }
        
        protected void RefreshConfigurtionScenarioProblemState(object aSender, global::System.EventArgs aEventArgs) {
            // Wired to RefreshConfigurtionScenarioProblemStateCode by delegate, so a rename here
            // is caught by the compiler, unlike the state names held as strings.
            ScenarioModel.RefreshConfigurtionScenarioProblemState();
        }
        
        /// <summary>
        /// Runs only after the user confirms the success screen.
        /// </summary>
        protected void codeOnInternetConnectionExists_ExecuteCode(object aSender, global::System.EventArgs aEventArgs) {
            ScenarioModel.IsInternetConnectionExists = true;
        }
        
        /// <summary>
        /// Because the flag is cleared at the start, a run that ends on any error screen finishes
        /// with false, even if an earlier run had set it.
        /// </summary>
        protected void codeOnStart_ExecuteCode(object aSender, global::System.EventArgs aEventArgs) {
            ScenarioModel.IsInternetConnectionExists = false;
        }
        
        protected void StartConnectionChecking(object aSender, global::System.EventArgs aEventArgs) {
            ScenarioModel.StartConnectionChecking();
        }
        
        protected void SucceedConnectionChecking(object aSender, global::System.EventArgs aEventArgs) {
            ScenarioModel.SucceedConnectionChecking();
        }
        
        protected void FailConnectionChecking(object aSender, global::System.EventArgs aEventArgs) {
            ScenarioModel.FailConnectionChecking();
        }
        
        public CheckInternetConnectionTroughEthernetWan() {
            // InitializeComponent ends by setting CanModifyActivities to false, so the activity
            // tree is fixed once construction returns; ScenarioModel is still null at this point.
            this.InitializeComponent();
        }
        
        #region Designer generated code
        
        #region Do not modify contents of this region. Use partial class to add code instead.
        
        /// <summary>
        /// Creates every activity first, then configures each, and only then adds the states to the
        /// workflow and sets InitialStateName and CompletedStateName; each Name string set here
        /// must match any TargetStateName that points to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Workflow.Compiler", "3.0.0.0")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            global::System.Workflow.ComponentModel.ActivityBind activitybind3 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind4 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind5 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind6 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind7 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind8 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind9 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind10 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind11 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind12 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind13 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind14 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind15 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding5 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind16 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding6 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind17 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind18 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind19 = new global::System.Workflow.ComponentModel.ActivityBind();
            this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity5 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity7 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity6 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity9 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity8 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity10 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity12 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity11 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity13 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity14 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.routineCommandActivity12 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity11 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity10 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity9 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity8 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity7 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity6 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity5 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity4 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity3 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity2 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity1 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeOnInternetConnectionExists = new System.Workflow.Activities.CodeActivity();
            this.setStateActivity1 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.RefreshConfigurtionScenarioProblemStateCode = new System.Workflow.Activities.CodeActivity();
            this.StartConnectionCheckingCode = new System.Workflow.Activities.CodeActivity();
            this.callRoutineActivity1 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.codeOnStart = new System.Workflow.Activities.CodeActivity();
            this.uiCommandActivity15 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity16 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.ShowSuccessMessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError040MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError049MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError060MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError061MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError062MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError063MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError064MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError691MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowError734MessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.CheckInternetConnection = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.prcInternetConnectionExists = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.FinalStateProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.InitializeProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.CommonErrorUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.TelnetClientErrorUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            // 
            // uiCommandActivity1
            // 
            this.uiCommandActivity1.Command = "Next";
            this.uiCommandActivity1.Name = "uiCommandActivity1";
            this.uiCommandActivity1.TargetStateName = "prcInternetConnectionExists";
            // 
            // uiCommandActivity2
            // 
            this.uiCommandActivity2.Command = "Next";
            this.uiCommandActivity2.Name = "uiCommandActivity2";
            this.uiCommandActivity2.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity4
            // 
            this.uiCommandActivity4.Command = "Next";
            this.uiCommandActivity4.Name = "uiCommandActivity4";
            this.uiCommandActivity4.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity3
            // 
            this.uiCommandActivity3.Command = "Retry";
            this.uiCommandActivity3.Name = "uiCommandActivity3";
            this.uiCommandActivity3.TargetStateName = "InitializeProcess";
            // 
            // uiCommandActivity5
            // 
            this.uiCommandActivity5.Command = "Next";
            this.uiCommandActivity5.Name = "uiCommandActivity5";
            this.uiCommandActivity5.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity7
            // 
            this.uiCommandActivity7.Command = "Next";
            this.uiCommandActivity7.Name = "uiCommandActivity7";
            this.uiCommandActivity7.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity6
            // 
            this.uiCommandActivity6.Command = "Retry";
            this.uiCommandActivity6.Name = "uiCommandActivity6";
            this.uiCommandActivity6.TargetStateName = "InitializeProcess";
            // 
            // uiCommandActivity9
            // 
            this.uiCommandActivity9.Command = "Next";
            this.uiCommandActivity9.Name = "uiCommandActivity9";
            this.uiCommandActivity9.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity8
            // 
            this.uiCommandActivity8.Command = "Retry";
            this.uiCommandActivity8.Name = "uiCommandActivity8";
            this.uiCommandActivity8.TargetStateName = "InitializeProcess";
            // 
            // uiCommandActivity10
            // 
            this.uiCommandActivity10.Command = "Next";
            this.uiCommandActivity10.Name = "uiCommandActivity10";
            this.uiCommandActivity10.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity12
            // 
            this.uiCommandActivity12.Command = "Next";
            this.uiCommandActivity12.Name = "uiCommandActivity12";
            this.uiCommandActivity12.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity11
            // 
            this.uiCommandActivity11.Command = "Retry";
            this.uiCommandActivity11.Name = "uiCommandActivity11";
            this.uiCommandActivity11.TargetStateName = "InitializeProcess";
            // 
            // uiCommandActivity13
            // 
            this.uiCommandActivity13.Command = "Next";
            this.uiCommandActivity13.Name = "uiCommandActivity13";
            this.uiCommandActivity13.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity14
            // 
            this.uiCommandActivity14.Command = "Next";
            this.uiCommandActivity14.Name = "uiCommandActivity14";
            this.uiCommandActivity14.TargetStateName = "FinalStateProcess";
            // 
            // routineCommandActivity12
            // 
            this.routineCommandActivity12.Name = "routineCommandActivity12";
            this.routineCommandActivity12.RoutineResult = "TelnetClientError";
            this.routineCommandActivity12.TargetStateName = "TelnetClientErrorUIState";
            // 
            // routineCommandActivity11
            // 
            this.routineCommandActivity11.Name = "routineCommandActivity11";
            this.routineCommandActivity11.RoutineResult = "FailedWithError";
            this.routineCommandActivity11.TargetStateName = "CommonErrorUIState";
            // 
            // routineCommandActivity10
            // 
            this.routineCommandActivity10.Name = "routineCommandActivity10";
            this.routineCommandActivity10.RoutineResult = "Error734AuthenticationServerError";
            this.routineCommandActivity10.TargetStateName = "ShowError734MessageUIState";
            // 
            // routineCommandActivity9
            // 
            this.routineCommandActivity9.Name = "routineCommandActivity9";
            this.routineCommandActivity9.RoutineResult = "Error691InvalidCredentials";
            this.routineCommandActivity9.TargetStateName = "ShowError691MessageUIState";
            // 
            // routineCommandActivity8
            // 
            this.routineCommandActivity8.Name = "routineCommandActivity8";
            this.routineCommandActivity8.RoutineResult = "Error064DeviceRoutingError";
            this.routineCommandActivity8.TargetStateName = "ShowError064MessageUIState";
            // 
            // routineCommandActivity7
            // 
            this.routineCommandActivity7.Name = "routineCommandActivity7";
            this.routineCommandActivity7.RoutineResult = "Error063DnsLookupErrorOnDevice";
            this.routineCommandActivity7.TargetStateName = "ShowError063MessageUIState";
            // 
            // routineCommandActivity6
            // 
            this.routineCommandActivity6.Name = "routineCommandActivity6";
            this.routineCommandActivity6.RoutineResult = "Error062ConnectionErrorCausedByDevice";
            this.routineCommandActivity6.TargetStateName = "ShowError062MessageUIState";
            // 
            // routineCommandActivity5
            // 
            this.routineCommandActivity5.Name = "routineCommandActivity5";
            this.routineCommandActivity5.RoutineResult = "Error061ConnectionErrorCausedByProvider";
            this.routineCommandActivity5.TargetStateName = "ShowError061MessageUIState";
            // 
            // routineCommandActivity4
            // 
            this.routineCommandActivity4.Name = "routineCommandActivity4";
            this.routineCommandActivity4.RoutineResult = "Error060DnsLookupErrorOnComputer";
            this.routineCommandActivity4.TargetStateName = "ShowError060MessageUIState";
            // 
            // routineCommandActivity3
            // 
            this.routineCommandActivity3.Name = "routineCommandActivity3";
            this.routineCommandActivity3.RoutineResult = "Error049ConnectionFailed";
            this.routineCommandActivity3.TargetStateName = "ShowError049MessageUIState";
            // 
            // routineCommandActivity2
            // 
            this.routineCommandActivity2.Name = "routineCommandActivity2";
            this.routineCommandActivity2.RoutineResult = "Error040WanCableNotConnected";
            this.routineCommandActivity2.TargetStateName = "ShowError040MessageUIState";
            // 
            // routineCommandActivity1
            // 
            this.routineCommandActivity1.Name = "routineCommandActivity1";
            this.routineCommandActivity1.RoutineResult = "Success";
            this.routineCommandActivity1.TargetStateName = "ShowSuccessMessageUIState";
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "FinalStateProcess";
            // 
            // codeOnInternetConnectionExists
            // 
            this.codeOnInternetConnectionExists.Name = "codeOnInternetConnectionExists";
            this.codeOnInternetConnectionExists.ExecuteCode += new System.EventHandler(this.codeOnInternetConnectionExists_ExecuteCode);
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "CheckInternetConnection";
            // 
            // RefreshConfigurtionScenarioProblemStateCode
            // 
            this.RefreshConfigurtionScenarioProblemStateCode.Name = "RefreshConfigurtionScenarioProblemStateCode";
            this.RefreshConfigurtionScenarioProblemStateCode.ExecuteCode += new System.EventHandler(this.RefreshConfigurtionScenarioProblemState);
            // 
            // StartConnectionCheckingCode
            // 
            this.StartConnectionCheckingCode.Name = "StartConnectionCheckingCode";
            this.StartConnectionCheckingCode.ExecuteCode += new System.EventHandler(this.StartConnectionChecking);
            // 
            // callRoutineActivity1
            // 
            this.callRoutineActivity1.Name = "callRoutineActivity1";
            activitybind3.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind3.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding1.ParameterName = "ModelObject";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            workflowparameterbinding2.ParameterName = "HeaderResourceID";
            workflowparameterbinding2.Value = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            workflowparameterbinding3.ParameterName = "SubHeaderResourceID";
            workflowparameterbinding3.Value = "ScenarioTypeAdslConfigurationProgressSubHeader";
            this.callRoutineActivity1.ParameterBindings.Add(workflowparameterbinding1);
            this.callRoutineActivity1.ParameterBindings.Add(workflowparameterbinding2);
            this.callRoutineActivity1.ParameterBindings.Add(workflowparameterbinding3);
            this.callRoutineActivity1.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
            // 
            // codeOnStart
            // 
            this.codeOnStart.Name = "codeOnStart";
            this.codeOnStart.ExecuteCode += new System.EventHandler(this.codeOnStart_ExecuteCode);
            // 
            // uiCommandActivity15
            // 
            this.uiCommandActivity15.Command = "Next";
            this.uiCommandActivity15.Name = "uiCommandActivity15";
            this.uiCommandActivity15.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity16
            // 
            this.uiCommandActivity16.Command = "Next";
            this.uiCommandActivity16.Name = "uiCommandActivity16";
            this.uiCommandActivity16.TargetStateName = "FinalStateProcess";
            // 
            // ShowSuccessMessageUIState
            // 
            activitybind4.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind4.Path = "ScenarioModel.ErrorMessages.InternetConnectionSuccessfullyConfigured";
            this.ShowSuccessMessageUIState.Activities.Add(this.uiCommandActivity1);
            this.ShowSuccessMessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowSuccessMessageUIState.DoAddToHistory = false;
            this.ShowSuccessMessageUIState.HeaderResourceId = "InternetConnectionSuccessfullyConfiguredTitle";
            this.ShowSuccessMessageUIState.IsBackAllowed = false;
            this.ShowSuccessMessageUIState.Name = "ShowSuccessMessageUIState";
            this.ShowSuccessMessageUIState.SubHeaderResourceId = null;
            this.ShowSuccessMessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowSuccessMessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // ShowError040MessageUIState
            // 
            activitybind5.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind5.Path = "ScenarioModel.ErrorMessages.Err040WanCableNotConnected";
            this.ShowError040MessageUIState.Activities.Add(this.uiCommandActivity2);
            this.ShowError040MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError040MessageUIState.DoAddToHistory = false;
            this.ShowError040MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError040MessageUIState.IsBackAllowed = false;
            this.ShowError040MessageUIState.Name = "ShowError040MessageUIState";
            this.ShowError040MessageUIState.SubHeaderResourceId = null;
            this.ShowError040MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError040MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // ShowError049MessageUIState
            // 
            activitybind6.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind6.Path = "ScenarioModel.ErrorMessages.Err049ConnectionFailed";
            this.ShowError049MessageUIState.Activities.Add(this.uiCommandActivity3);
            this.ShowError049MessageUIState.Activities.Add(this.uiCommandActivity4);
            this.ShowError049MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError049MessageUIState.DoAddToHistory = false;
            this.ShowError049MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError049MessageUIState.IsBackAllowed = false;
            this.ShowError049MessageUIState.Name = "ShowError049MessageUIState";
            this.ShowError049MessageUIState.SubHeaderResourceId = null;
            this.ShowError049MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError049MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // ShowError060MessageUIState
            // 
            activitybind7.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind7.Path = "ScenarioModel.ErrorMessages.Err060DnsLookupErrorOnComputer";
            this.ShowError060MessageUIState.Activities.Add(this.uiCommandActivity5);
            this.ShowError060MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError060MessageUIState.DoAddToHistory = false;
            this.ShowError060MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError060MessageUIState.IsBackAllowed = false;
            this.ShowError060MessageUIState.Name = "ShowError060MessageUIState";
            this.ShowError060MessageUIState.SubHeaderResourceId = null;
            this.ShowError060MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError060MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // ShowError061MessageUIState
            // 
            activitybind8.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind8.Path = "ScenarioModel.ErrorMessages.Err061ConnectionErrorCausedByProvider";
            this.ShowError061MessageUIState.Activities.Add(this.uiCommandActivity6);
            this.ShowError061MessageUIState.Activities.Add(this.uiCommandActivity7);
            this.ShowError061MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError061MessageUIState.DoAddToHistory = false;
            this.ShowError061MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError061MessageUIState.IsBackAllowed = false;
            this.ShowError061MessageUIState.Name = "ShowError061MessageUIState";
            this.ShowError061MessageUIState.SubHeaderResourceId = "Err061ConnectionErrorCausedByProvider";
            this.ShowError061MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError061MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // ShowError062MessageUIState
            // 
            activitybind9.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind9.Path = "ScenarioModel.ErrorMessages.Err062ConnectionErrorCausedByDevice";
            this.ShowError062MessageUIState.Activities.Add(this.uiCommandActivity8);
            this.ShowError062MessageUIState.Activities.Add(this.uiCommandActivity9);
            this.ShowError062MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError062MessageUIState.DoAddToHistory = false;
            this.ShowError062MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError062MessageUIState.IsBackAllowed = false;
            this.ShowError062MessageUIState.Name = "ShowError062MessageUIState";
            this.ShowError062MessageUIState.SubHeaderResourceId = null;
            this.ShowError062MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError062MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // ShowError063MessageUIState
            // 
            activitybind10.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind10.Path = "ScenarioModel.ErrorMessages.Err063DnsLookupErrorOnDevice";
            this.ShowError063MessageUIState.Activities.Add(this.uiCommandActivity10);
            this.ShowError063MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError063MessageUIState.DoAddToHistory = false;
            this.ShowError063MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError063MessageUIState.IsBackAllowed = false;
            this.ShowError063MessageUIState.Name = "ShowError063MessageUIState";
            this.ShowError063MessageUIState.SubHeaderResourceId = null;
            this.ShowError063MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError063MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // ShowError064MessageUIState
            // 
            activitybind11.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind11.Path = "ScenarioModel.ErrorMessages.Err064DeviceRoutingError";
            this.ShowError064MessageUIState.Activities.Add(this.uiCommandActivity11);
            this.ShowError064MessageUIState.Activities.Add(this.uiCommandActivity12);
            this.ShowError064MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError064MessageUIState.DoAddToHistory = false;
            this.ShowError064MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError064MessageUIState.IsBackAllowed = false;
            this.ShowError064MessageUIState.Name = "ShowError064MessageUIState";
            this.ShowError064MessageUIState.SubHeaderResourceId = null;
            this.ShowError064MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError064MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // ShowError691MessageUIState
            // 
            activitybind12.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind12.Path = "ScenarioModel.ErrorMessages.Err691InvalidCredentials";
            this.ShowError691MessageUIState.Activities.Add(this.uiCommandActivity13);
            this.ShowError691MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError691MessageUIState.DoAddToHistory = true;
            this.ShowError691MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError691MessageUIState.IsBackAllowed = false;
            this.ShowError691MessageUIState.Name = "ShowError691MessageUIState";
            this.ShowError691MessageUIState.SubHeaderResourceId = null;
            this.ShowError691MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError691MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // ShowError734MessageUIState
            // 
            activitybind13.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind13.Path = "ScenarioModel.ErrorMessages.Err734AuthenticationServerError";
            this.ShowError734MessageUIState.Activities.Add(this.uiCommandActivity14);
            this.ShowError734MessageUIState.DataTemplateKey = "ErrorInfoView";
            this.ShowError734MessageUIState.DoAddToHistory = true;
            this.ShowError734MessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.ShowError734MessageUIState.IsBackAllowed = false;
            this.ShowError734MessageUIState.Name = "ShowError734MessageUIState";
            this.ShowError734MessageUIState.SubHeaderResourceId = null;
            this.ShowError734MessageUIState.ViewModelKey = "ErrorInfoViewModel";
            this.ShowError734MessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // CheckInternetConnection
            // 
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity1);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity2);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity3);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity4);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity5);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity6);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity7);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity8);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity9);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity10);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity11);
            this.CheckInternetConnection.Activities.Add(this.routineCommandActivity12);
            this.CheckInternetConnection.Name = "CheckInternetConnection";
            activitybind14.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind14.Path = "ScenarioModel.DeviceCommandFactory";
            workflowparameterbinding4.ParameterName = "CommandFactory";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            activitybind15.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind15.Path = "ScenarioModel.EthernetWanConfiguration";
            workflowparameterbinding5.ParameterName = "EthernetWanConfiguration";
            workflowparameterbinding5.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            activitybind16.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind16.Path = "ScenarioModel.TelnetClient";
            workflowparameterbinding6.ParameterName = "TelnetClient";
            workflowparameterbinding6.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            activitybind17.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind17.Path = "ScenarioModel.CheckInternetConnectionResult";
            workflowparameterbinding7.ParameterName = "Result";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.CheckInternetConnection.ParameterBindings.Add(workflowparameterbinding4);
            this.CheckInternetConnection.ParameterBindings.Add(workflowparameterbinding5);
            this.CheckInternetConnection.ParameterBindings.Add(workflowparameterbinding6);
            this.CheckInternetConnection.ParameterBindings.Add(workflowparameterbinding7);
            this.CheckInternetConnection.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan.CheckInternetConnectionTroughEthernetWanStateRoutine);
            // 
            // prcInternetConnectionExists
            // 
            this.prcInternetConnectionExists.Activities.Add(this.codeOnInternetConnectionExists);
            this.prcInternetConnectionExists.Activities.Add(this.setStateActivity2);
            this.prcInternetConnectionExists.Name = "prcInternetConnectionExists";
            // 
            // FinalStateProcess
            // 
            this.FinalStateProcess.Name = "FinalStateProcess";
            // 
            // InitializeProcess
            // 
            this.InitializeProcess.Activities.Add(this.codeOnStart);
            this.InitializeProcess.Activities.Add(this.callRoutineActivity1);
            this.InitializeProcess.Activities.Add(this.StartConnectionCheckingCode);
            this.InitializeProcess.Activities.Add(this.RefreshConfigurtionScenarioProblemStateCode);
            this.InitializeProcess.Activities.Add(this.setStateActivity1);
            this.InitializeProcess.Name = "InitializeProcess";
            // 
            // CommonErrorUIState
            // 
            activitybind18.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind18.Path = "ScenarioModel.ErrorMessages.Err900UnknownError";
            this.CommonErrorUIState.Activities.Add(this.uiCommandActivity15);
            this.CommonErrorUIState.DataTemplateKey = "ErrorInfoView";
            this.CommonErrorUIState.DoAddToHistory = false;
            this.CommonErrorUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.CommonErrorUIState.IsBackAllowed = false;
            this.CommonErrorUIState.Name = "CommonErrorUIState";
            this.CommonErrorUIState.SubHeaderResourceId = null;
            this.CommonErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            this.CommonErrorUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // TelnetClientErrorUIState
            // 
            activitybind19.Name = "CheckInternetConnectionTroughEthernetWan";
            activitybind19.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
            this.TelnetClientErrorUIState.Activities.Add(this.uiCommandActivity16);
            this.TelnetClientErrorUIState.DataTemplateKey = "ErrorInfoView";
            this.TelnetClientErrorUIState.DoAddToHistory = false;
            this.TelnetClientErrorUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.TelnetClientErrorUIState.IsBackAllowed = false;
            this.TelnetClientErrorUIState.Name = "TelnetClientErrorUIState";
            this.TelnetClientErrorUIState.SubHeaderResourceId = null;
            this.TelnetClientErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            this.TelnetClientErrorUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // CheckInternetConnectionTroughEthernetWan
            // 
            this.Activities.Add(this.TelnetClientErrorUIState);
            this.Activities.Add(this.CommonErrorUIState);
            this.Activities.Add(this.InitializeProcess);
            this.Activities.Add(this.FinalStateProcess);
            this.Activities.Add(this.prcInternetConnectionExists);
            this.Activities.Add(this.CheckInternetConnection);
            this.Activities.Add(this.ShowError734MessageUIState);
            this.Activities.Add(this.ShowError691MessageUIState);
            this.Activities.Add(this.ShowError064MessageUIState);
            this.Activities.Add(this.ShowError063MessageUIState);
            this.Activities.Add(this.ShowError062MessageUIState);
            this.Activities.Add(this.ShowError061MessageUIState);
            this.Activities.Add(this.ShowError060MessageUIState);
            this.Activities.Add(this.ShowError049MessageUIState);
            this.Activities.Add(this.ShowError040MessageUIState);
            this.Activities.Add(this.ShowSuccessMessageUIState);
            this.CompletedStateName = "FinalStateProcess";
            this.InitialStateName = "InitializeProcess";
            this.Name = "CheckInternetConnectionTroughEthernetWan";
            this.CanModifyActivities = false;

        }
        #endregion

        #endregion
    }
}

#pragma warning restore 1591
