/*
 * Runs a wizard that sets up internet access over an Ethernet WAN port, as a state machine of UI
 * states and process states linked by transitions that name their target state. From the provider
 * selector, Next resets the configuration and picks the manual or automatic data-collecting nested
 * workflow; a failure there returns to the selector, and success leads to device configuration and
 * then to a connection check. An invalid-credentials result opens a login form that loops back to
 * device configuration, and any other result sends statistics and disconnects the telnet client.
 * Cancel on either form, a failed configuration save and the success path all end in
 * FinalStateProcess, which sets WorkflowResult. A single lazily created ScenarioModel is shared by
 * the handlers, the UI bindings and every nested workflow, and it carries all data between the
 * steps.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using Ixtanix.UIDrivenStateMachine;
using SetStateActivity = Ixtanix.UIDrivenStateMachine.SetStateActivity;
using StructureMap;

using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;

namespace Ixtanix.IxleLix.Workflows.EthernetWan
{
    #region Public Class InternetThroughEthernetWan01

    /// <summary>
    /// Gets its state machine behaviour from UIDrivenStateMachineActivity and exposes the outcome
    /// through WorkflowResult, which it implements for IWorkflowWithResult.
    /// </summary>
    public class InternetThroughEthernetWan01 : UIDrivenStateMachineActivity, IWorkflowWithResult
    {
        #region Members

        /// <summary>
        /// Stays failed/cancelled unless codeOnCompleted finds an internet connection.
        /// </summary>
        private WorkflowResultEnum mWorkflowResult = WorkflowResultEnum.FailedOrCancelled;
        /// <summary>
        /// Backing field for ScenarioModel. It stays null until the property is first read, and
        /// OnClosed reads this field directly rather than going through the property.
        /// </summary>
        private InternetThroughEthernetScenarioModel mScenarioModel;

        #endregion Members

        #region Workflow Activities

        /// <summary>
        /// Transitions created in InitializeComponent. Each one refers to its target state by a
        /// name string and not by an object reference.
        /// </summary>
        private SetStateActivity setStateActivity8;
        private SetStateActivity setStateActivity4;
        private SetStateActivity setStateActivity7;
        private SetStateActivity setStateActivity2;
        private SetStateActivity setStateActivity1;
        private SetStateActivity setStateActivity3;
        private SetStateActivity setStateActivity10;
        private SetStateActivity setStateActivity9;
        private SetStateActivity setStateActivity11;
        private SetStateActivity setStateActivity12;
        /// <summary>
        /// Each branch holds one transition. Branches without a condition are the fallback of their
        /// IfElse, and the IfElse tests them after the conditional branch.
        /// </summary>
        private IfElseBranchActivity ifElseBranchActivity2;
        private IfElseBranchActivity ifElseBranchActivity1;
        private IfElseBranchActivity NotManualDataCollectingFailedBranch;
        private IfElseBranchActivity NotManualDataCollectingSuccessfulBranch;
        private IfElseBranchActivity NotManualBranch;
        private IfElseBranchActivity ManualBranch;
        private IfElseBranchActivity ifElseBranchActivity4;
        private IfElseBranchActivity ifElseBranchActivity3;
        private IfElseBranchActivity CheckInternetConnectionIsSucessfulCase;
        private IfElseBranchActivity WrongLoginPasswordCase;
        /// <summary>
        /// User commands. Each pairs "Next" or "Cancel" with the name of the state it moves to.
        /// </summary>
        private UICommandActivity uiCommandActivity1;
        private UICommandActivity uiCommandActivity13;
        private CodeActivity codeOnCompleted;
        private IfElseActivity ifElseActivity1;
        /// <summary>
        /// Nested workflows. Each receives this workflow's ScenarioModel and reports back only
        /// through that model.
        /// </summary>
        private CallWorkflowActivity CallGetEthernetWanManualConfigurationWorkflow;
        private IfElseActivity IsNotManualDataCollectingSuccessfulIfElse;
        private CallWorkflowActivity CallGetEthernetWanNotManualConfigurationWorkflow;
        private SetStateActivity setStateActivity5;
        private CallWorkflowActivity CallInternetThroughEthernetWanDeviceConfigureWorkflow;
        private IfElseActivity IsManualConditionIfElse;
        private CodeActivity InitializeConfigurationCode;
        private IfElseActivity CheckCompletenessOfConfigurationIfElse;
        private IfElseActivity ifElseActivity2;
        private CallWorkflowActivity CheckInternetConnection;
        private UICommandActivity uiCommandActivity3;
        private UICommandActivity uiCommandActivity2;
        private SetStateActivity setStateActivity6;
        private CodeActivity DisconnectTelnetClientCode;
        private CodeActivity codeSendStatistics;
        /// <summary>
        /// Initial state of the machine: the provider and configuration selector.
        /// </summary>
        private UIStateActivity ProviderSelectorUIState;
        /// <summary>
        /// Completed state. Cancel, a failed configuration save and the success path all transition
        /// here.
        /// </summary>
        private ProcessActivity FinalStateProcess;
        private ProcessActivity CallGetEthernetWanManualConfigurationWorkflowProcess;
        private ProcessActivity CallGetEthernetWanNotManualConfigurationWorkflowProcess;
        private ProcessActivity CallInternetThroughEthernetWanDeviceConfigureWorkflowProcess;
        private ProcessActivity IsManualConditionProcess;
        private ProcessActivity CheckCompletenessOfConfigurationProcess;
        private ProcessActivity CheckInternetConnectionProcess;
        private UIStateActivity GetLoginAndPasswordUIState;
        private ProcessActivity InternetConnectionSuccessfulProcess;

        #endregion Workflow Activities

        #region Constructors

        public InternetThroughEthernetWan01()
        {
            // The whole activity tree is built here. No other member of this class adds
            // activities.
            InitializeComponent();
        }

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// This reads the field, not the property. If the workflow closes before anything touched
        /// ScenarioModel, for example on an early cancel, mScenarioModel is still null. Only telnet
        /// client failures are caught and logged here.
        /// </summary>
        protected override void OnClosed(IServiceProvider aProvider)
        {
            try
            {
                mScenarioModel.TelnetClient.Disconnect();
            }
            catch (Ixtanix.IxleLix.Domain.Telnet.TelnetClientException exception)
            {
                // The exception is logged and not rethrown, so a failing disconnect does not
                // propagate out of OnClosed.
                ExceptionHandlingPolicy.LogException(exception);
            }
        }

        #endregion Protected Methods

        #region Properties

        /// <summary>
        /// Created on first access so that handlers and bindings all share one model instance for
        /// the life of this workflow.
        /// </summary>
        public InternetThroughEthernetScenarioModel ScenarioModel 
        {
            get
            {
                // The first read creates the model and every later read returns the same instance,
                // including reads made through the ActivityBind paths.
                if (mScenarioModel == null)
                {
                    mScenarioModel = new InternetThroughEthernetScenarioModel();
                }

                return mScenarioModel;
            }
        }

        #endregion Properties

        #region Event Handlers

        /// <summary>
        /// Runs before IsManualCondition in IsManualConditionProcess, so the configuration is reset
        /// each time the user presses Next on the provider selector.
        /// </summary>
        protected void InitializeConfiguration(object aSender, EventArgs aEventArgs)
        {
            // This also runs when the user reaches the selector again after a failed data
            // collection, so the next attempt starts from a fresh configuration.
            this.ScenarioModel.InitializeConfiguration();
        }

        /// <summary>
        /// Runs only after statistics are sent on the success path. That leaves the connection open
        /// while SendStatistics runs. OnClosed disconnects again when the workflow closes.
        /// </summary>
        protected void DisconnectTelnetClient(object aSender, EventArgs aEventArgs)
        {
            // Runs between codeSendStatistics and setStateActivity6 inside
            // InternetConnectionSuccessfulProcess, which is the only place this code step appears.
            this.ScenarioModel.TelnetClient.Disconnect();
        }

        protected void IsManualCondition(object aSender, ConditionalEventArgs aEventArgs)
        {
            // True takes ManualBranch to the manual data-collecting workflow. False takes
            // NotManualBranch to the automatic one.
            aEventArgs.Result = this.ScenarioModel.ConfigurationSelectorModel.IsManualConfiguration;
        }

        protected void codeSendStatistics_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // Wired only into InternetConnectionSuccessfulProcess. Runs that fail, are cancelled,
            // or are still in the credential loop send no statistics.
            this.ScenarioModel.SendStatistics();
        }

        /// <summary>
        /// Clears items from an earlier run so progress starts empty. Nothing happens when no
        /// progress model is set.
        /// </summary>
        protected void StartProgress(object aSender, EventArgs aEventArgs)
        {
            // The null guard lets the handler run without a progress model and do nothing.
            if (this.ScenarioModel.ProgressModel != null)
            {
                this.ScenarioModel.ProgressModel.ProgressItems.Clear();
                this.ScenarioModel.ProgressModel.StartProgress();
            }
        }

        protected void StopProgress(object aSender, EventArgs aEventArgs)
        {
            // Uses the same null guard as StartProgress, so stopping with no progress model set
            // does nothing.
            if (this.ScenarioModel.ProgressModel != null)
            {
                this.ScenarioModel.ProgressModel.StopProgress();
            }
        }

        protected void IsDataCollectingSuccessful(object aSender, ConditionalEventArgs aEventArgs)
        {
            // Shared by both data-collecting decisions. The nested workflow just before sets the
            // flag on the shared model. True goes on to device configuration, and false returns to
            // ProviderSelectorUIState.
            aEventArgs.Result = this.ScenarioModel.IsDataCollectingSuccessful;
        }

        /// <summary>
        /// Anything other than Successful, including partial completion, sends the flow to
        /// FinalStateProcess and ends as failed.
        /// </summary>
        protected void IsConfigurationSavingSuccessful(object aSender, ConditionalEventArgs aEventArgs)
        {
            // True moves to CheckInternetConnectionProcess through setStateActivity9. Any other
            // completeness value uses the fallback branch to FinalStateProcess.
            aEventArgs.Result = (this.ScenarioModel.ConfigurationSavingCompleteness == StepCompleteness.Successful);
        }

        /// <summary>
        /// Compared as a string against the routine's enum name. Any other result, including other
        /// failures, takes the else branch to InternetConnectionSuccessfulProcess. After a wrong
        /// login or password the user is asked for credentials, and the flow then reconfigures the
        /// device and checks the connection again. This repeats until a different result comes back
        /// or the user cancels.
        /// </summary>
        protected void IsWrongLoginPassword(object aSender, ConditionalEventArgs aEventArgs)
        {
            // ToString on an enum member returns its name, so the match is against the text
            // "Error691InvalidCredentials". A null result compares as false and takes the else
            // branch.
            aEventArgs.Result = this.ScenarioModel.CheckInternetConnectionResult == CheckInternetConnectionTroughEthernetWanStateRoutine.StateRoutineResult.Error691InvalidCredentials.ToString();
        }

        /// <summary>
        /// FinalStateProcess is reached on success, cancel and failure alike, so the result is
        /// based on whether a connection exists rather than on the route taken.
        /// </summary>
        protected void codeOnCompleted_execute(object aSender, EventArgs aEventArgs)
        {
            // Overwrites the FailedOrCancelled default. For example, a cancel on the provider
            // selector reaches here with no connection check run, and Succeeded is set only if the
            // model still reports a connection.
            this.WorkflowResult = this.ScenarioModel.IsInternetConnectionExists ? WorkflowResultEnum.Succeeded : WorkflowResultEnum.FailedOrCancelled;
        }

        #endregion Event Handlers

        #region IWorkflowWithResult Members

        /// <summary>
        /// Holds FailedOrCancelled from construction until codeOnCompleted runs in
        /// FinalStateProcess. The setter is public, so other code can also assign it.
        /// </summary>
        public WorkflowResultEnum WorkflowResult
        {
            get
            {
                return mWorkflowResult;
            }
            set
            {
                mWorkflowResult = value;
            }
        }

        #endregion

        #region Workflow Layout

        /// <summary>
        /// Builds the state machine in code. Every state, transition and UI command refers to its
        /// target by name, so renaming a state here means updating each CreateSetState and
        /// CreateCommand string that targets it. The flow starts in ProviderSelectorUIState and
        /// completes in FinalStateProcess.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            // Transitions
            this.setStateActivity8 = CreateSetState("setStateActivity8", "ProviderSelectorUIState");
            this.setStateActivity4 = CreateSetState("setStateActivity4", "CallInternetThroughEthernetWanDeviceConfigureWorkflowProcess");
            this.setStateActivity7 = CreateSetState("setStateActivity7", "ProviderSelectorUIState");
            this.setStateActivity2 = CreateSetState("setStateActivity2", "CallInternetThroughEthernetWanDeviceConfigureWorkflowProcess");
            this.setStateActivity1 = CreateSetState("setStateActivity1", "CallGetEthernetWanNotManualConfigurationWorkflowProcess");
            this.setStateActivity3 = CreateSetState("setStateActivity3", "CallGetEthernetWanManualConfigurationWorkflowProcess");
            this.setStateActivity10 = CreateSetState("setStateActivity10", "FinalStateProcess");
            this.setStateActivity9 = CreateSetState("setStateActivity9", "CheckInternetConnectionProcess");
            this.setStateActivity11 = CreateSetState("setStateActivity11", "InternetConnectionSuccessfulProcess");
            this.setStateActivity12 = CreateSetState("setStateActivity12", "GetLoginAndPasswordUIState");
            this.setStateActivity5 = CreateSetState("setStateActivity5", "CheckCompletenessOfConfigurationProcess");
            this.setStateActivity6 = CreateSetState("setStateActivity6", "FinalStateProcess");

            // Branches
            this.ifElseBranchActivity2 = CreateBranch("ifElseBranchActivity2", null, this.setStateActivity8);
            this.ifElseBranchActivity1 = CreateBranch("ifElseBranchActivity1", IsDataCollectingSuccessful, this.setStateActivity4);
            this.NotManualDataCollectingFailedBranch = CreateBranch("NotManualDataCollectingFailedBranch", null, this.setStateActivity7);
            this.NotManualDataCollectingSuccessfulBranch = CreateBranch("NotManualDataCollectingSuccessfulBranch", IsDataCollectingSuccessful, this.setStateActivity2);
            this.NotManualBranch = CreateBranch("NotManualBranch", null, this.setStateActivity1);
            this.ManualBranch = CreateBranch("ManualBranch", IsManualCondition, this.setStateActivity3);
            this.ifElseBranchActivity4 = CreateBranch("ifElseBranchActivity4", null, this.setStateActivity10);
            this.ifElseBranchActivity3 = CreateBranch("ifElseBranchActivity3", IsConfigurationSavingSuccessful, this.setStateActivity9);
            this.CheckInternetConnectionIsSucessfulCase = CreateBranch("CheckInternetConnectionIsSucessfulCase", null, this.setStateActivity11);
            this.WrongLoginPasswordCase = CreateBranch("WrongLoginPasswordCase", IsWrongLoginPassword, this.setStateActivity12);

            // Decisions
            this.ifElseActivity1 = CreateIfElse("ifElseActivity1", this.ifElseBranchActivity1, this.ifElseBranchActivity2);
            this.IsNotManualDataCollectingSuccessfulIfElse = CreateIfElse("IsNotManualDataCollectingSuccessfulIfElse", this.NotManualDataCollectingSuccessfulBranch, this.NotManualDataCollectingFailedBranch);
            this.IsManualConditionIfElse = CreateIfElse("IsManualConditionIfElse", this.ManualBranch, this.NotManualBranch);
            this.CheckCompletenessOfConfigurationIfElse = CreateIfElse("CheckCompletenessOfConfigurationIfElse", this.ifElseBranchActivity3, this.ifElseBranchActivity4);
            this.ifElseActivity2 = CreateIfElse("ifElseActivity2", this.WrongLoginPasswordCase, this.CheckInternetConnectionIsSucessfulCase);

            // Commands
            this.uiCommandActivity1 = CreateCommand("uiCommandActivity1", "Next", "IsManualConditionProcess");
            this.uiCommandActivity13 = CreateCommand("uiCommandActivity13", "Cancel", "FinalStateProcess");
            this.uiCommandActivity3 = CreateCommand("uiCommandActivity3", "Cancel", "FinalStateProcess");
            this.uiCommandActivity2 = CreateCommand("uiCommandActivity2", "Next", "CallInternetThroughEthernetWanDeviceConfigureWorkflowProcess");

            // Code steps
            this.codeOnCompleted = CreateCode("codeOnCompleted", codeOnCompleted_execute);
            this.InitializeConfigurationCode = CreateCode("InitializeConfigurationCode", InitializeConfiguration);
            this.DisconnectTelnetClientCode = CreateCode("DisconnectTelnetClientCode", DisconnectTelnetClient);
            this.codeSendStatistics = CreateCode("codeSendStatistics", codeSendStatistics_ExecuteCode);

            // Nested workflows
            this.CallGetEthernetWanManualConfigurationWorkflow = CreateCallWorkflow("CallGetEthernetWanManualConfigurationWorkflow", typeof(GetEthernetWanManualConfigurationWorkflow01));
            this.CallGetEthernetWanNotManualConfigurationWorkflow = CreateCallWorkflow("CallGetEthernetWanNotManualConfigurationWorkflow", typeof(GetEthernetWanNotManualConfigurationWorkflow01));
            this.CallInternetThroughEthernetWanDeviceConfigureWorkflow = CreateCallWorkflow("CallInternetThroughEthernetWanDeviceConfigureWorkflow", typeof(InternetThroughEthernetWanDeviceConfigureWorkflow01));
            this.CheckInternetConnection = CreateCallWorkflow("CheckInternetConnection", typeof(CheckInternetConnectionTroughEthernetWan));

            // States
            this.ProviderSelectorUIState = CreateUIState(
                "ProviderSelectorUIState",
                "ConfigurationSelectorView",
                "ConfigurationSelectorViewModel",
                "ConfigurationScenarioTypeEthernetWanConfigurationTitle",
                "ProviderSelectionViewSubHeader",
                "ScenarioModel.ConfigurationSelectorModel",
                this.uiCommandActivity13,
                this.uiCommandActivity1);

            this.FinalStateProcess = CreateProcess("FinalStateProcess", this.codeOnCompleted);

            this.CallGetEthernetWanManualConfigurationWorkflowProcess = CreateProcess(
                "CallGetEthernetWanManualConfigurationWorkflowProcess",
                this.CallGetEthernetWanManualConfigurationWorkflow,
                this.ifElseActivity1);

            this.CallGetEthernetWanNotManualConfigurationWorkflowProcess = CreateProcess(
                "CallGetEthernetWanNotManualConfigurationWorkflowProcess",
                this.CallGetEthernetWanNotManualConfigurationWorkflow,
                this.IsNotManualDataCollectingSuccessfulIfElse);

            this.CallInternetThroughEthernetWanDeviceConfigureWorkflowProcess = CreateProcess(
                "CallInternetThroughEthernetWanDeviceConfigureWorkflowProcess",
                this.CallInternetThroughEthernetWanDeviceConfigureWorkflow,
                this.setStateActivity5);

            this.IsManualConditionProcess = CreateProcess(
                "IsManualConditionProcess",
                this.InitializeConfigurationCode,
                this.IsManualConditionIfElse);

            this.CheckCompletenessOfConfigurationProcess = CreateProcess(
                "CheckCompletenessOfConfigurationProcess",
                this.CheckCompletenessOfConfigurationIfElse);

            this.CheckInternetConnectionProcess = CreateProcess(
                "CheckInternetConnectionProcess",
                this.CheckInternetConnection,
                this.ifElseActivity2);

            this.GetLoginAndPasswordUIState = CreateUIState(
                "GetLoginAndPasswordUIState",
                "UserNamePasswordView",
                "UserNamePasswordViewModel",
                null,
                "EnterLoginAndPasswordForInternetAccessSubHeader",
                "ScenarioModel.EthernetWanConfiguration",
                this.uiCommandActivity2,
                this.uiCommandActivity3);

            this.InternetConnectionSuccessfulProcess = CreateProcess(
                "InternetConnectionSuccessfulProcess",
                this.codeSendStatistics,
                this.DisconnectTelnetClientCode,
                this.setStateActivity6);

            AddActivities(this,
                this.InternetConnectionSuccessfulProcess,
                this.GetLoginAndPasswordUIState,
                this.CheckInternetConnectionProcess,
                this.CheckCompletenessOfConfigurationProcess,
                this.IsManualConditionProcess,
                this.CallInternetThroughEthernetWanDeviceConfigureWorkflowProcess,
                this.CallGetEthernetWanNotManualConfigurationWorkflowProcess,
                this.CallGetEthernetWanManualConfigurationWorkflowProcess,
                this.FinalStateProcess,
                this.ProviderSelectorUIState);

            this.CompletedStateName = "FinalStateProcess";
            this.InitialStateName = "ProviderSelectorUIState";
            this.Name = "InternetThroughEthernetWan01";
            this.CanModifyActivities = false;
        }

        private static void SetActivityName(Activity aActivity, string aName)
        {
            // Names matter because transitions, commands, the initial state and the completed
            // state all locate activities by these strings.
            aActivity.Name = aName;
        }

        private static void AddActivities(CompositeActivity aParent, params Activity[] aChildren)
        {
            // Children are appended in the order given. For an IfElseActivity this is the order in
            // which its branches are tested.
            foreach (Activity child in aChildren)
            {
                aParent.Activities.Add(child);
            }
        }

        /// <summary>
        /// The binding name must equal this workflow's Name, which InitializeComponent sets to
        /// "InternetThroughEthernetWan01". If the two differ, the paths do not resolve against this
        /// activity.
        /// </summary>
        private static void BindToScenarioModel(DependencyObject aTarget, DependencyProperty aProperty, string aPath)
        {
            ActivityBind binding = new ActivityBind();
            // The bind name selects the activity against which Path is resolved.
            binding.Name = "InternetThroughEthernetWan01";
            binding.Path = aPath;
            // The property receives a bind resolved at run time instead of a fixed value. This is
            // what lets the lazily created ScenarioModel reach its targets.
            aTarget.SetBinding(aProperty, binding);
        }

        private static SetStateActivity CreateSetState(string aName, string aTargetStateName)
        {
            SetStateActivity activity = new SetStateActivity();
            SetActivityName(activity, aName);
            // Only the name string is stored here. Nothing in this method checks that a state with
            // that name exists.
            activity.TargetStateName = aTargetStateName;
            return activity;
        }

        /// <summary>
        /// A branch with a null condition always runs when reached. CreateIfElse tries branches in
        /// the order they are passed, so each unconditional branch must come last or the branches
        /// after it never run.
        /// </summary>
        private static IfElseBranchActivity CreateBranch(string aName, EventHandler<ConditionalEventArgs> aCondition, params Activity[] aActivities)
        {
            IfElseBranchActivity branch = new IfElseBranchActivity();
            AddActivities(branch, aActivities);
            // With a null condition, branch.Condition is left unset, which makes this the
            // unconditional branch.
            if (aCondition != null)
            {
                CodeCondition condition = new CodeCondition();
                // When the condition is evaluated, the handler sets ConditionalEventArgs.Result,
                // and that value decides whether the branch runs.
                condition.Condition += aCondition;
                branch.Condition = condition;
            }
            SetActivityName(branch, aName);
            return branch;
        }

        private static IfElseActivity CreateIfElse(string aName, params IfElseBranchActivity[] aBranches)
        {
            IfElseActivity ifElse = new IfElseActivity();
            // Every call in InitializeComponent passes the conditional branch first and the
            // fallback second. For example, ifElseActivity2 tests WrongLoginPasswordCase before
            // CheckInternetConnectionIsSucessfulCase.
            AddActivities(ifElse, aBranches);
            SetActivityName(ifElse, aName);
            return ifElse;
        }

        private static UICommandActivity CreateCommand(string aName, string aCommand, string aTargetStateName)
        {
            UICommandActivity activity = new UICommandActivity();
            // Only "Next" and "Cancel" are used in this workflow. Each command is created for
            // exactly one target state.
            activity.Command = aCommand;
            SetActivityName(activity, aName);
            activity.TargetStateName = aTargetStateName;
            return activity;
        }

        private static CodeActivity CreateCode(string aName, EventHandler aExecuteCode)
        {
            CodeActivity activity = new CodeActivity();
            SetActivityName(activity, aName);
            // The handler runs when the process reaches this step. For example, codeOnCompleted
            // calls codeOnCompleted_execute in FinalStateProcess.
            activity.ExecuteCode += aExecuteCode;
            return activity;
        }

        /// <summary>
        /// Each nested workflow gets this workflow's ScenarioModel through a parameter named
        /// "ScenarioModel". The nested workflows read and write the same model, and the decisions
        /// that follow them (IsDataCollectingSuccessful, ConfigurationSavingCompleteness,
        /// CheckInternetConnectionResult) depend on that.
        /// </summary>
        private static CallWorkflowActivity CreateCallWorkflow(string aName, Type aTargetWorkflow)
        {
            CallWorkflowActivity activity = new CallWorkflowActivity();
            SetActivityName(activity, aName);

            WorkflowParameterBinding parameterBinding = new WorkflowParameterBinding();
            // This string names the parameter on the target workflow that receives the value.
            parameterBinding.ParameterName = "ScenarioModel";
            // The path "ScenarioModel" reads the lazily created property, so each nested workflow
            // gets the same instance the handlers use.
            BindToScenarioModel(parameterBinding, WorkflowParameterBinding.ValueProperty, "ScenarioModel");
            activity.ParameterBindings.Add(parameterBinding);

            // The type is stored rather than an instance. CheckInternetConnection, for example,
            // targets CheckInternetConnectionTroughEthernetWan.
            activity.TargetWorkflow = aTargetWorkflow;
            return activity;
        }

        /// <summary>
        /// Each UI state is added to history but disallows Back. The model path is bound from this
        /// workflow, so a path such as "ScenarioModel.EthernetWanConfiguration" goes through the
        /// lazily created ScenarioModel.
        /// </summary>
        private static UIStateActivity CreateUIState(string aName, string aDataTemplateKey, string aViewModelKey, string aHeaderResourceId, string aSubHeaderResourceId, string aModelPath, params Activity[] aCommands)
        {
            UIStateActivity state = new UIStateActivity();
            AddActivities(state, aCommands);
            state.DataTemplateKey = aDataTemplateKey;
            state.DoAddToHistory = true;
            state.HeaderResourceId = aHeaderResourceId;
            state.IsBackAllowed = false;
            SetActivityName(state, aName);
            state.SubHeaderResourceId = aSubHeaderResourceId;
            state.ViewModelKey = aViewModelKey;
            // The model path binds the view to part of the shared model. For
            // GetLoginAndPasswordUIState this is ScenarioModel.EthernetWanConfiguration, so the
            // credentials entered land in the model that the next device configuration run
            // receives.
            BindToScenarioModel(state, UIStateActivity.ModelObjectProperty, aModelPath);
            return state;
        }

        private static ProcessActivity CreateProcess(string aName, params Activity[] aActivities)
        {
            ProcessActivity process = new ProcessActivity();
            // Children keep the order given. InternetConnectionSuccessfulProcess therefore sends
            // statistics, then disconnects, and then transitions to FinalStateProcess.
            AddActivities(process, aActivities);
            SetActivityName(process, aName);
            return process;
        }

        #endregion Workflow Layout
    }

    #endregion Public Class InternetThroughEthernetWan01

}
