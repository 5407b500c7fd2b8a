/*
 * Starts an IStateRoutine through IStateRoutineRequestService and waits for the reply on a
 * workflow queue named after the activity's qualified name. Execute copies every bound parameter
 * value into an input dictionary, sends the request and returns Executing, so the activity stays
 * open. When the activity is dynamic, Initialize creates or reuses that queue and attaches the
 * response handler. The handler takes one StateRoutineResponse off the queue, detaches itself,
 * writes matching output values back through the parameter bindings and closes the activity.
 * Closing therefore depends on the handler having been attached in Initialize.
 */
namespace Ixtanix.UIDrivenStateMachine
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;

    using Services;

    /// <summary>
    /// Выполняет определённую операцию IStateRoutine
    /// </summary>
    [Designer(typeof(Design.CallRoutineActivityDesigner))]
    public class CallRoutineActivity : System.Workflow.ComponentModel.Activity
    {
        /// <summary>
        /// Выполняемая операция IStateRoutine.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof (TypeBrowserEditor), typeof (UITypeEditor))]
        [Description("IStateRoutine to call")]
        [Browsable(true)]
        [TypeFilterProvider(typeof (StateRoutineTypeFilter))]
        public Type RoutineType
        {
            // The stored type is handed unchanged to BeginStateRoutine; the type filter only
            // narrows what the designer's type browser offers.
            get { return (Type) GetValue(RoutineTypeProperty); }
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
            // The constructor stores the collection once; the as-cast yields null only if a
            // different value sits under this property.
            get { return GetValue(ParameterBindingsProperty) as WorkflowParameterBindingCollection; }
        }

        protected string ResponseQueueName
        {
            // The same qualified name is used for the request sent in Execute and for the queue
            // watched in Initialize, so request and reply meet on one queue per activity.
            get { return QualifiedName; }
        }

        #region Dependency Properties

        /// <summary>
        /// Routine type dependency property.
        /// </summary>
        public static DependencyProperty RoutineTypeProperty =
            DependencyProperty.Register("RoutineType", typeof(Type), typeof(CallRoutineActivity));

        /// <summary>
        /// Parameter bindings dependency property.
        /// </summary>
        public static readonly DependencyProperty ParameterBindingsProperty =
            DependencyProperty.Register(
                "ParameterBindings",
                typeof(WorkflowParameterBindingCollection),
                typeof(CallRoutineActivity),
                new PropertyMetadata(DependencyPropertyOptions.Metadata | DependencyPropertyOptions.ReadOnly, new Attribute[] { new BrowsableAttribute(false), new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content) }));
        #endregion Dependency Properties

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CallRoutineActivity()
        {
            // A read-only dependency property cannot be set through SetValue, so the empty
            // collection owned by this activity is installed here once.
            this.SetReadOnlyPropertyValue(ParameterBindingsProperty, new WorkflowParameterBindingCollection(this));
        }

        #endregion Constructors

        #region Protected methods

        /// <summary>
        /// Initializes the service on this activity.
        /// </summary>
        /// <param name="provider">The services provider.</param>
        protected override void Initialize(IServiceProvider provider)
        {
            base.Initialize(provider);

            WorkflowQueuingService queuing =
                provider.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;

            // A queue is created and the handler attached only when IsDynamicActivity is true;
            // otherwise Initialize does nothing beyond the base call.
            if (IsDynamicActivity)
            {
                // An existing queue with this name is reused, because CreateWorkflowQueue fails
                // for a name that already exists; the false argument makes the queue
                // non-transactional.
                WorkflowQueue responseQueue =
                    queuing.Exists(ResponseQueueName)
                    ? queuing.GetWorkflowQueue(ResponseQueueName)
                    : queuing.CreateWorkflowQueue(ResponseQueueName, false);
                responseQueue.QueueItemAvailable += ResponseQueue_QueueItemAvailable;
            }
        }

        /// <summary>
        /// Called when the response queue item is available.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Workflow.ComponentModel.QueueEventArgs"/> instance containing the event data.</param>
        void ResponseQueue_QueueItemAvailable(object sender, QueueEventArgs e)
        {
            ActivityExecutionContext context = (ActivityExecutionContext) sender;
            WorkflowQueuingService queuing =
                context.GetService(typeof (WorkflowQueuingService)) as WorkflowQueuingService;
            WorkflowQueue responseQueue = queuing.GetWorkflowQueue(ResponseQueueName);
            // Only the first item is taken; an item that is not a StateRoutineResponse throws
            // InvalidCastException here.
            StateRoutineResponse routineResponse = (StateRoutineResponse) responseQueue.Dequeue();

            // Detaching after one item means each attachment handles exactly one reply, and later
            // items on the queue are not processed by this handler.
            responseQueue.QueueItemAvailable -= ResponseQueue_QueueItemAvailable;

            // With no output parameters nothing is written back, and the activity closes directly.
            if (routineResponse.OutputParameters != null)
            {
                foreach (KeyValuePair<string, object> parameter in routineResponse.OutputParameters)
                {
                    // Outputs whose key matches no binding name are ignored; outputs {Id, Extra}
                    // with a single binding Id update only Id.
                    if (ParameterBindings.Contains(parameter.Key))
                    {
                        try
                        {
                            // Only a binding whose Value is itself bound is updated; a binding
                            // holding a literal keeps it. Any exception while setting a value is
                            // swallowed, so the remaining outputs are still processed and the
                            // activity still closes.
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

            // Closing here completes the activity that Execute left in the Executing state.
            context.CloseActivity();
        }

        /// <summary>
        /// The execute method of this activity.
        /// </summary>
        /// <param name="executionContext">ActivityExecutionContext to use.</param>
        /// <returns>Returns the ActivityExecutionStatus.</returns>
        /// <exception cref="InvalidOperationException"></exception>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            IStateRoutineRequestService service =
                (IStateRoutineRequestService) executionContext.GetService(typeof(IStateRoutineRequestService));

            // Without the service registered in the runtime no request can be sent, so execution
            // stops with an exception.
            if (service == null)
            {
                throw new InvalidOperationException("Can not get StateRoutineRequestService");
            }

            // Each binding contributes its name and current value; bindings "Id" = 5 and "Name" =
            // "x" give {Id: 5, Name: "x"}.
            Dictionary<string, object> inputParameters = new Dictionary<string, object>();

            foreach (WorkflowParameterBinding parameterBinding in ParameterBindings)
            {
                inputParameters.Add(parameterBinding.ParameterName, parameterBinding.Value);
            }

            // The queue name and workflow instance id are the pair needed to enqueue the reply
            // into this instance's queue.
            service.BeginStateRoutine(RoutineType, inputParameters, ResponseQueueName, WorkflowEnvironment.WorkflowInstanceId);

            // Returning Executing keeps the activity open until the queue handler calls
            // CloseActivity.
            return ActivityExecutionStatus.Executing;
        }

        #endregion Protected methods
    }
}
