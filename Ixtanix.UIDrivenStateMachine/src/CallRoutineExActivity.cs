/*
 * Composite form of the routine call. It sends the same IStateRoutineRequestService request with
 * bound input values and listens on a queue named after its qualified name, but the reply must
 * carry a Command. The reply handler writes outputs back through the bindings, then finds the
 * enabled RoutineCommandActivity child whose RoutineResult equals that command. It runs that child
 * through this activity's execution context and closes this activity when the child closes. If no
 * child matches, only trace messages are written and the activity stays Executing.
 * GetTargetRoutinePossibleResults lists result names taken from the enum in the routine type's
 * StateRoutineResultsAttribute.
 */
namespace Ixtanix.UIDrivenStateMachine
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Drawing.Design;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;
    using Ixtanix.UIDrivenStateMachine.Services;

    /// <summary>
    /// Выполняет определённую операцию IStateRoutine
    /// с проверкой возможности выполнения последующего перехода на указанное состояние.
    /// </summary>
    [Designer(typeof(Design.CallRoutineExActivityDesigner), typeof(IRootDesigner))]
    [Designer(typeof(Design.CallRoutineExActivityDesigner), typeof(IDesigner))]
    [ActivityValidator(typeof(Validation.CallRoutineExActivityValidator))]
    public class CallRoutineExActivity : CompositeActivity
    {
        #region Dependency Properties

        /// <summary>
        /// Parameter bindings dependency property.
        /// </summary>
        public static readonly DependencyProperty ParameterBindingsProperty =
            DependencyProperty.Register(
                "ParameterBindings", typeof(WorkflowParameterBindingCollection), typeof(CallRoutineExActivity),
                new PropertyMetadata(DependencyPropertyOptions.Metadata | DependencyPropertyOptions.ReadOnly, new Attribute[] { new BrowsableAttribute(false), new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content) }));
        /// <summary>
        /// Routine type dependency property.
        /// </summary>
        public static readonly DependencyProperty RoutineTypeProperty =
            DependencyProperty.Register("RoutineType", typeof(Type), typeof(CallRoutineExActivity));

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CallRoutineExActivity()
        {
            // A read-only dependency property cannot be set through SetValue, so the empty binding
            // collection owned by this activity is installed here once.
            this.SetReadOnlyPropertyValue(ParameterBindingsProperty, new WorkflowParameterBindingCollection(this));
        }

        #endregion

        #region Public properties
        /// <summary>
        /// Выполняемая операция IStateRoutine.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(TypeBrowserEditor), typeof(UITypeEditor))]
        [Description("IStateRoutine to call")]
        [Browsable(true)]
        [TypeFilterProvider(typeof(StateRoutineTypeFilter))]
        public Type RoutineType
        {
            get { return (Type)GetValue(RoutineTypeProperty); }
            set { SetValue(RoutineTypeProperty, value); }
        }

        /// <summary>
        /// Gets the parameter bindings.
        /// </summary>
        /// <value>The parameter bindings.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public WorkflowParameterBindingCollection ParameterBindings
        {
            get { return GetValue(ParameterBindingsProperty) as WorkflowParameterBindingCollection; }
        }

        protected string ResponseQueueName
        {
          // Request and reply share one queue per activity, named by QualifiedName.
          get { return QualifiedName; }
        }

        #endregion Public properties

        #region Protected methods

        /// <summary>
        /// Initializes the service on this activity.
        /// </summary>
        /// <param name="aProvider">The services provider.</param>
        protected override void Initialize(IServiceProvider aProvider)
        {
            base.Initialize(aProvider);

            var lQueueService = aProvider.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;

            // Queue creation and handler attachment happen only when IsDynamicActivity is true.
            if (IsDynamicActivity)
            {
                // Reusing an existing queue avoids CreateWorkflowQueue failing on a name already
                // present; false makes the queue non-transactional.
                var lResponseQueue =
                    lQueueService.Exists(ResponseQueueName)
                    ? lQueueService.GetWorkflowQueue(ResponseQueueName)
                    : lQueueService.CreateWorkflowQueue(ResponseQueueName, false);
                // The handler detaches itself after the first reply, so each attachment handles
                // one response.
                lResponseQueue.QueueItemAvailable += ResponseQueue_QueueItemAvailable;
            }
        }

        /// <summary>
        /// The execute method of this activity.
        /// </summary>
        /// <param name="aExecutionContext">ActivityExecutionContext to use.</param>
        /// <returns>Returns the Activity Status</returns>
        /// <exception cref="InvalidOperationException"></exception>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext aExecutionContext)
        {
            var lService =
                (IStateRoutineRequestService)aExecutionContext.GetService(typeof(IStateRoutineRequestService));

            // Without the registered service no request can be sent, so execution fails with an
            // exception.
            if (lService == null)
            {
                throw new InvalidOperationException("Can not get StateRoutineRequestService");
            }

            // Bindings "Id" = 5 and "Mode" = "Edit" produce {Id: 5, Mode: "Edit"}.
            var lInputParameters = new Dictionary<string, object>();

            foreach (WorkflowParameterBinding lParameterBinding in ParameterBindings)
            {
                lInputParameters.Add(lParameterBinding.ParameterName, lParameterBinding.Value);
            }

            // The queue name and workflow instance id address the reply to this instance's queue.
            lService.BeginStateRoutine(RoutineType, lInputParameters, ResponseQueueName, WorkflowEnvironment.WorkflowInstanceId);

            // The activity stays Executing until the chosen command child closes, and remains so
            // if no child matches the reply's command.
            return ActivityExecutionStatus.Executing;
        }

        #endregion Protected methods
        #region Internal methods

        /// <summary>
        /// Returns the names of the enum given by StateRoutineResultsAttribute.ResultsType on
        /// RoutineType, or an empty array when the attribute is absent. Enum.GetNames orders names
        /// by underlying value, so an enum with Ok = 0 and Failed = 1 gives ["Ok", "Failed"]. A
        /// null RoutineType makes Attribute.GetCustomAttribute throw ArgumentNullException.
        /// </summary>
        internal string[] GetTargetRoutinePossibleResults()
        {
            Type lRoutineType = RoutineType;
            var lAttribute = Attribute.GetCustomAttribute(lRoutineType, typeof(Services.StateRoutineResultsAttribute));
            var result = lAttribute == null ? new string[0] : Enum.GetNames(((Services.StateRoutineResultsAttribute) lAttribute).ResultsType);
            return result;
        }

        #endregion Internal methods

        #region Event handling methods

        /// <summary>
        /// Called when the response queue item is available.
        /// </summary>
        /// <param name="aSender">The sender.</param>
        /// <param name="aEventArgs">The <see cref="System.Workflow.ComponentModel.QueueEventArgs"/> instance containing the event data.</param>
        private void ResponseQueue_QueueItemAvailable(object aSender, QueueEventArgs aEventArgs)
        {
            // For this subscription the sender is this activity's execution context, the same
            // context later used to run the command child.
            var ExecutionContext = (ActivityExecutionContext) aSender;
            var QueuingService = ExecutionContext.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;
            var responseQueue = QueuingService.GetWorkflowQueue(ResponseQueueName);
            // Only one item is dequeued; an item of another type throws InvalidCastException.
            var Response = (Services.StateRoutineResponse)responseQueue.Dequeue();

            // Detaching happens before the Command check, so even when that check throws, the
            // handler is no longer attached.
            responseQueue.QueueItemAvailable -= ResponseQueue_QueueItemAvailable;

            // The command selects the child to run, so a reply without one fails here, before any
            // output value is written back.
            if (Response.Command == null)
            {
                throw new InvalidOperationException("CallRoutineExActivity StateRoutineResponse Response Command can not be null");                
            }

            if (Response.OutputParameters != null)
            {
                foreach (var parameter in Response.OutputParameters)
                {
                    // Outputs with no binding of the same name are ignored.
                    if (ParameterBindings.Contains(parameter.Key))
                    {
                        try
                        {
                            // Only bindings whose Value is bound to another property receive the
                            // output. Exceptions while setting are swallowed, so the remaining
                            // outputs and the command still run.
                            if (ParameterBindings[parameter.Key].IsBindingSet(WorkflowParameterBinding.ValueProperty))
                            {
                                ParameterBindings[parameter.Key].SetValue(WorkflowParameterBinding.ValueProperty, parameter.Value);
                            }
                        }
                        catch (Exception)
                        {                            
                        }
                    }
                }
            }

            // Output values are written before the command child is scheduled, so the child runs
            // after the bound targets were updated.
            ExecuteCommand(ExecutionContext, Response.Command);
        }

        private void ExecuteCommand(ActivityExecutionContext aExecutionContext, string aResult)
        {
            // Only enabled children that are RoutineCommandActivity are searched. RoutineResult is
            // compared with string ==, so matching is ordinal and case-sensitive. No match yields
            // null; two children with the same RoutineResult make SingleOrDefault throw
            // InvalidOperationException.
            var CommandActivity =
                (RoutineCommandActivity) EnabledActivities.Where(
                    activity => activity is RoutineCommandActivity 
                        && ((RoutineCommandActivity)activity).RoutineResult == aResult).SingleOrDefault();

            // With no matching child the method returns without closing; the queue handler is
            // already detached, so nothing in this class closes the activity afterwards.
            if (CommandActivity == null)
            {
                Trace.WriteLine(string.Format("Не найдена активность, ответственная за обработку результата {0}.", aResult));
                Trace.WriteLine(string.Format("Состояние взаимодействия с пользовательским интерфейсом {0} осталось в состоянии ожидания ответа от пользовательского интерфейса.", QualifiedName));

                return;
            }

            // The child is passed by name and found again in ExecuteChildActivity.
            ExecuteChildActivity(CommandActivity.Name, aExecutionContext);
        }

        private void ExecuteChildActivity(string aChildActivityName, ActivityExecutionContext aParentExecutionContext)
        {
            Trace.WriteLine(@"Entered UIStateActivity.ExecuteChildActivity");

            // The child found by name is scheduled on the parent's context, which accepts only a
            // child of this activity.
            Activity lActivity = StateMachineTools.FindChildByName(this, aChildActivityName);
            // Closed is subscribed before the child is scheduled, so its closing always reaches
            // ChildActivityClosed.
            lActivity.Closed += ChildActivityClosed;
            aParentExecutionContext.ExecuteActivity(lActivity);
            
            Trace.WriteLine(@"Exited UIStateActivity.ExecuteChildActivity");
        }

        private void ChildActivityClosed(object aSender, ActivityExecutionStatusChangedEventArgs aEventArgs)
        {
            Trace.WriteLine(@"Entered UIStateActivity.ChildActivityClosed");

            var lExecutionContext = (ActivityExecutionContext)aSender;
            // For this subscription the sender is this composite's execution context, so this
            // closes CallRoutineExActivity itself once the chosen command child has finished.
            lExecutionContext.CloseActivity();

            Trace.WriteLine(@"Exited UIStateActivity.ChildActivityClosed");
        }

        #endregion Event handling methods
    }    
}
