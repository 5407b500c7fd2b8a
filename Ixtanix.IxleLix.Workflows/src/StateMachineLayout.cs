/*
 * Creates workflow activities with their names and bindings and returns them, so a workflow can
 * nest whole states in a single expression. One instance is used per workflow: its counter keeps
 * generated names unique within that workflow, and its workflow name is the root for every binding
 * path. The static AddActivities attaches the finished states to the workflow itself.
 */
namespace Ixtanix.IxleLix.Workflows
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.UIDrivenStateMachine;
    using SetStateActivity = Ixtanix.UIDrivenStateMachine.SetStateActivity;

    /// <summary>
    /// Builds the activities of a state machine laid out in code. Every binding resolves against
    /// the activity named by the workflow name given here, so it must equal the Name of the root.
    /// States are named by the caller; the other activities are numbered in creation order.
    /// </summary>
    internal sealed class StateMachineLayout
    {
        private readonly string mWorkflowName;
        /// <summary>
        /// One counter is shared by all prefixes. For example, a first Code call gives
        /// codeActivity1 and a following SetState call gives setStateActivity2.
        /// </summary>
        private int mActivityCount;

        public StateMachineLayout(string aWorkflowName)
        {
            mWorkflowName = aWorkflowName;
        }

        #region Bindings

        /// <summary>
        /// The path is a dotted member path from the root workflow, such as
        /// "ScenarioModel.TelnetClient". It is resolved when the activity runs, not here.
        /// </summary>
        public ActivityBind Bind(string aPath)
        {
            var bind = new ActivityBind();
            bind.Name = mWorkflowName;
            bind.Path = aPath;
            return bind;
        }

        /// <summary>
        /// The value is bound through Bind, so the routine receives whatever the path holds at run
        /// time.
        /// </summary>
        public WorkflowParameterBinding Parameter(string aParameterName, string aPath)
        {
            var binding = new WorkflowParameterBinding();
            binding.ParameterName = aParameterName;
            binding.SetBinding(WorkflowParameterBinding.ValueProperty, Bind(aPath));
            return binding;
        }

        /// <summary>
        /// This takes a fixed value stored now, with no binding. It is static because it needs no
        /// workflow name. ShowProgress passes null subheaders through it.
        /// </summary>
        public static WorkflowParameterBinding Value(string aParameterName, object aValue)
        {
            var binding = new WorkflowParameterBinding();
            binding.ParameterName = aParameterName;
            binding.Value = aValue;
            return binding;
        }

        /// <summary>
        /// The telnet client and the command factory of the scenario model, which every device
        /// routine takes, followed by the given bindings.
        /// </summary>
        public WorkflowParameterBinding[] DeviceParameters(params WorkflowParameterBinding[] aBindings)
        {
            // With two given bindings the array has four slots: TelnetClient at 0, CommandFactory
            // at 1, and the given bindings at 2 and 3. With none, only the two device bindings
            // remain.
            var bindings = new WorkflowParameterBinding[aBindings.Length + 2];
            bindings[0] = Parameter("TelnetClient", "ScenarioModel.TelnetClient");
            bindings[1] = Parameter("CommandFactory", "ScenarioModel.DeviceCommandFactory");
            aBindings.CopyTo(bindings, 2);
            return bindings;
        }

        #endregion

        #region Activities

        public SetStateActivity SetState(string aTargetStateName)
        {
            var activity = Named(new SetStateActivity(), "setStateActivity");
            activity.TargetStateName = aTargetStateName;
            return activity;
        }

        /// <summary>
        /// The handler runs each time the activity executes, so a state that is entered again runs
        /// it again.
        /// </summary>
        public CodeActivity Code(EventHandler aHandler)
        {
            var activity = Named(new CodeActivity(), "codeActivity");
            activity.ExecuteCode += aHandler;
            return activity;
        }

        /// <summary>
        /// Pairs a UI command name with the state it switches to. It is meant to be placed among
        /// the commands of a UIState.
        /// </summary>
        public UICommandActivity Command(string aCommand, string aTargetStateName)
        {
            var activity = Named(new UICommandActivity(), "uiCommandActivity");
            activity.Command = aCommand;
            activity.TargetStateName = aTargetStateName;
            return activity;
        }

        /// <summary>
        /// Pairs a routine result string with a target state. It is meant to be placed inside
        /// CallRoutineEx.
        /// </summary>
        public RoutineCommandActivity OnResult(string aRoutineResult, string aTargetStateName)
        {
            var activity = Named(new RoutineCommandActivity(), "routineCommandActivity");
            activity.RoutineResult = aRoutineResult;
            activity.TargetStateName = aTargetStateName;
            return activity;
        }

        public CallRoutineActivity CallRoutine(Type aRoutineType, params WorkflowParameterBinding[] aBindings)
        {
            var activity = Named(new CallRoutineActivity(), "callRoutineActivity");
            AddBindings(activity.ParameterBindings, aBindings);
            activity.RoutineType = aRoutineType;
            return activity;
        }

        /// <summary>
        /// The progress model is bound by path, while the header ids are fixed values.
        /// </summary>
        public CallRoutineActivity ShowProgress(string aHeaderResourceId, string aSubHeaderResourceId)
        {
            return CallRoutine(
                typeof(ShowProgressStateRoutine),
                Parameter("ModelObject", "ScenarioModel.ProgressModel"),
                Value("HeaderResourceID", aHeaderResourceId),
                Value("SubHeaderResourceID", aSubHeaderResourceId));
        }

        /// <summary>
        /// Passes this workflow's ScenarioModel to the called workflow's ScenarioModel.
        /// </summary>
        public CallWorkflowActivity CallWorkflow(Type aTargetWorkflow)
        {
            var activity = Named(new CallWorkflowActivity(), "callWorkflowActivity");
            activity.ParameterBindings.Add(Parameter("ScenarioModel", "ScenarioModel"));
            activity.TargetWorkflow = aTargetWorkflow;
            return activity;
        }

        /// <summary>
        /// A null condition makes the else branch, which must come last.
        /// </summary>
        public IfElseBranchActivity Branch(EventHandler<ConditionalEventArgs> aCondition, params Activity[] aActivities)
        {
            // Children keep the given order. The handler is wrapped in a CodeCondition and must
            // set ConditionalEventArgs.Result. The IfElse runs the first branch whose condition is
            // true.
            var branch = Named(new IfElseBranchActivity(), "ifElseBranchActivity");
            AddActivities(branch, aActivities);
            if (aCondition != null)
            {
                var condition = new CodeCondition();
                condition.Condition += aCondition;
                branch.Condition = condition;
            }
            return branch;
        }

        public IfElseActivity IfElse(params IfElseBranchActivity[] aBranches)
        {
            var activity = Named(new IfElseActivity(), "ifElseActivity");
            AddActivities(activity, aBranches);
            return activity;
        }

        #endregion

        #region States

        /// <summary>
        /// States take the caller's name rather than a generated one, so SetState, Command and
        /// OnResult targets can refer to them.
        /// </summary>
        public ProcessActivity Process(string aName, params Activity[] aActivities)
        {
            var state = new ProcessActivity();
            AddActivities(state, aActivities);
            state.Name = aName;
            return state;
        }

        /// <summary>
        /// Result mappings take the params slot, so the bindings are passed as a plain array.
        /// </summary>
        public CallRoutineExActivity CallRoutineEx(string aName, Type aRoutineType, WorkflowParameterBinding[] aBindings, params RoutineCommandActivity[] aResults)
        {
            var state = new CallRoutineExActivity();
            AddActivities(state, aResults);
            AddBindings(state.ParameterBindings, aBindings);
            state.RoutineType = aRoutineType;
            state.Name = aName;
            return state;
        }

        /// <summary>
        /// Every page is added to the Back history; aModelPath is a path on the workflow.
        /// </summary>
        public UIStateActivity UIState(string aName, string aDataTemplateKey, string aViewModelKey, string aHeaderResourceId, string aSubHeaderResourceId, bool aIsBackAllowed, string aModelPath, params Activity[] aCommands)
        {
            // DoAddToHistory is always true, and IsBackAllowed comes from the caller. The model is
            // bound through Bind, for example "ScenarioModel" or "ErrorMessages.X".
            var state = new UIStateActivity();
            AddActivities(state, aCommands);
            state.DataTemplateKey = aDataTemplateKey;
            state.DoAddToHistory = true;
            state.HeaderResourceId = aHeaderResourceId;
            state.IsBackAllowed = aIsBackAllowed;
            state.Name = aName;
            state.SubHeaderResourceId = aSubHeaderResourceId;
            state.ViewModelKey = aViewModelKey;
            state.SetBinding(UIStateActivity.ModelObjectProperty, Bind(aModelPath));
            return state;
        }

        /// <summary>
        /// An error page (ErrorInfoView) showing the ErrorInfo at aErrorPath.
        /// </summary>
        public UIStateActivity ErrorState(string aName, string aHeaderResourceId, string aErrorPath, params Activity[] aCommands)
        {
            // Error pages have no subheader and do not allow Back.
            return UIState(aName, "ErrorInfoView", "ErrorInfoViewModel", aHeaderResourceId, null, false, aErrorPath, aCommands);
        }

        #endregion

        /// <summary>
        /// Children are added in array order, which keeps states and branches in the order they are
        /// written.
        /// </summary>
        public static void AddActivities(CompositeActivity aParent, params Activity[] aChildren)
        {
            foreach (Activity child in aChildren)
            {
                aParent.Activities.Add(child);
            }
        }

        private static void AddBindings(WorkflowParameterBindingCollection aCollection, WorkflowParameterBinding[] aBindings)
        {
            foreach (WorkflowParameterBinding binding in aBindings)
            {
                aCollection.Add(binding);
            }
        }

        /// <summary>
        /// The counter is incremented before use, so numbering starts at 1.
        /// </summary>
        private T Named<T>(T aActivity, string aPrefix) where T : Activity
        {
            mActivityCount++;
            aActivity.Name = aPrefix + mActivityCount;
            return aActivity;
        }
    }
}
