/*
 * Lets a workflow start another workflow and wait for it as a child step. When it executes, it
 * raises Calling and gathers input values from its design-time ParameterBindings and its
 * RuntimeParameterBindings. It then asks the IWorkflowInstanceManager service to create the
 * TargetWorkflow type, records the new instance id and opens a queue named after this activity. It
 * registers that queue with the IWorkflowCompletedNotifier service, starts the child and stays
 * Executing. When a completion item arrives in the queue, Queue_QueueItemAvailable unsubscribes,
 * deletes the queue, raises an error if the child terminated with an exception, copies output
 * values back through the bindings and closes the activity. At design time, ITypeFilterProvider
 * limits which types can be picked as TargetWorkflow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;

using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine
{
    #region Class CallWorkflowActivity
    [ToolboxBitmap(typeof(CallWorkflowActivity), "Resources.CallWorkflowActivityToolboxImage.bmp")]
    [ActivityValidator(typeof(CallWorkflowActivityValidator))]
    [Designer(typeof(Design.CallWorkflowDesigner))]
    [DefaultEvent("Calling")]
	[ToolboxItem(typeof(ActivityToolboxItem))]
    public sealed class CallWorkflowActivity : Activity, ITypeFilterProvider
    {
        /// <summary>
        /// Calling is raised at the very start of Execute, before any parameter value is read. A
        /// handler can therefore set binding values or add entries to RuntimeParameterBindings, and
        /// those reach the called workflow.
        /// </summary>
        public static readonly DependencyProperty CallingEvent =
            DependencyProperty.Register("Calling",
                typeof(EventHandler), typeof(CallWorkflowActivity));

        /// <summary>
        /// Stays Guid.Empty until Execute stores the created instance's id. That id is also the key
        /// for the completion subscription, both when subscribing and when unsubscribing.
        /// </summary>
        public static readonly DependencyProperty InstanceIdProperty =
            DependencyProperty.Register("InstanceId",
            typeof(Guid), typeof(CallWorkflowActivity), new PropertyMetadata(Guid.Empty));

        /// <summary>
        /// Registered as read-only metadata, so each constructor fills it once with
        /// SetReadOnlyPropertyValue and it never gets a setter. Content serialization writes every
        /// binding into the workflow markup.
        /// </summary>
        public static readonly DependencyProperty ParameterBindingsProperty =
            DependencyProperty.Register("ParameterBindings",
            typeof(WorkflowParameterBindingCollection), typeof(CallWorkflowActivity),
            new PropertyMetadata(
                DependencyPropertyOptions.Metadata | DependencyPropertyOptions.ReadOnly,
                new Attribute[] { new BrowsableAttribute(false), new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content) }));

        /// <summary>
        /// Defaults to null. Execute passes this value straight to CreateWorkflow, so it must name
        /// the workflow type to start; ITypeFilterProvider restricts what the type browser offers
        /// here.
        /// </summary>
        public static readonly DependencyProperty TargetWorkflowProperty =
            DependencyProperty.Register("TargetWorkflow",
                typeof(Type), typeof(CallWorkflowActivity), new PropertyMetadata(null));
        #region Private fields
        /// <summary>
        /// Bindings added at run time, keyed by parameter name. Their values are sent to the child
        /// after the design-time bindings, and child outputs are written back through their Value
        /// bindings.
        /// </summary>
        private Dictionary<string, WorkflowParameterBinding> runtimeParameterBindings;
        #endregion
        public CallWorkflowActivity()
        {
            // Both constructors do the same setup. ParameterBindings has no setter, so the
            // collection has to be created here or ParameterBindings would return null.
            runtimeParameterBindings = new Dictionary<string, WorkflowParameterBinding>();
            SetReadOnlyPropertyValue(CallWorkflowActivity.ParameterBindingsProperty,
                new WorkflowParameterBindingCollection(this));
        }

        public CallWorkflowActivity(string aName)
            : base(aName)
        {
            runtimeParameterBindings = new Dictionary<string, WorkflowParameterBinding>();
            SetReadOnlyPropertyValue(CallWorkflowActivity.ParameterBindingsProperty,
                new WorkflowParameterBindingCollection(this));
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid InstanceId
        {
            get
            {
                return (Guid)GetValue(InstanceIdProperty);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WorkflowParameterBindingCollection ParameterBindings
        {
            get
            {
                return GetValue(ParameterBindingsProperty) as WorkflowParameterBindingCollection;
            }
        }
        /// <summary>
        /// Not serialized or shown in the property grid. It is meant to be filled while the
        /// workflow runs, for example from a Calling handler.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Dictionary<string, WorkflowParameterBinding> RuntimeParameterBindings
        {
            get { return runtimeParameterBindings; }
            private set { runtimeParameterBindings = value; }
        }

        [Category("Activity")]
        [DefaultValue(null)]
        [Editor(typeof(TypeBrowserEditor), typeof(UITypeEditor))]
        public Type TargetWorkflow
        {
            get { return GetValue(TargetWorkflowProperty) as Type; }
            set { SetValue(TargetWorkflowProperty, value); }
        }
        [Category("Handlers")]
        [MergableProperty(false)]
        public event EventHandler Calling
        {
            add
            {
                AddHandler(CallingEvent, value);
            }
            remove
            {
                RemoveHandler(CallingEvent, value);
            }
        }

        #region ITypeFilterProvider implementation

        /// <summary>
        /// Accepts only non-abstract types assignable to Activity, other than Activity itself, and
        /// rejects the root class currently being designed. Example: an abstract base activity
        /// returns false, or throws ArgumentException when throwOnError is set. The designed root
        /// type throws InvalidOperationException first.
        /// </summary>
        bool ITypeFilterProvider.CanFilterType(Type type, bool throwOnError)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            bool result = TypeProvider.IsAssignable(typeof(Activity), type) && (type != typeof(Activity)) &&
                          !type.IsAbstract;
            if (result)
            {
                // When no designer host is available, the root-class check is skipped and only the
                // type test decides.
                IDesignerHost host = (IDesignerHost)Site.GetService(typeof(IDesignerHost));
                if (host != null && string.Compare(host.RootComponentClassName, type.FullName, StringComparison.Ordinal) == 0)
                {
                    if (throwOnError)
                    {
                        throw new InvalidOperationException("type is current designing type");
                    }
                    result = false;
                }
            }

            // Reached with a false result only when the type test failed, because the root-class
            // case has already thrown when throwOnError is set.
            if (throwOnError && !result)
            {
                throw new ArgumentException("Must be non-abstract and derived from Activity", "type");
            }
            return result;
        }

        #endregion

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (executionContext == null)
            {
                throw new ArgumentNullException("executionContext");
            }
            // Raised first so that changes made by handlers are included in the values collected
            // below.
            RaiseEvent(CallWorkflowActivity.CallingEvent, this, EventArgs.Empty);
            // Design-time bindings are added first, then runtime ones. Dictionary.Add throws
            // ArgumentException if a parameter name appears twice, including once in each
            // collection.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            foreach (WorkflowParameterBinding parameterBinding in ParameterBindings)
            {
                parameters.Add(parameterBinding.ParameterName, parameterBinding.Value);
            }
            foreach (WorkflowParameterBinding parameterBinding in runtimeParameterBindings.Values)
            {
                parameters.Add(parameterBinding.ParameterName, parameterBinding.Value);
            }

            // Without this service an InvalidOperationException is thrown before any child
            // workflow is created.
            IWorkflowInstanceManager workflowInstanceManager = 
                executionContext.GetService<IWorkflowInstanceManager>();
            if (workflowInstanceManager == null)
            {
                throw new InvalidOperationException("Can not get IWorkflowInstanceManager service");
            }

            WorkflowInstance workflowInstance = 
                workflowInstanceManager.CreateWorkflow(TargetWorkflow, parameters);

            // Must be set before the subscription below, because SubscribeOnWorkflowCompleted
            // reads InstanceId.
            SetInstanceId(workflowInstance.InstanceId);
            WorkflowQueuingService queueService = GetQueueService(executionContext);
            IWorkflowCompletedNotifier notifierService = GetNotifierService(executionContext);

            WorkflowQueue queue;
            // The queue is named by this activity's QualifiedName and is not transactional. The
            // handler is attached and the subscription made before Start, so a fast-finishing
            // child cannot complete unobserved.
            queue = 
                queueService.CreateWorkflowQueue(QualifiedName, false);
            queue.QueueItemAvailable
                += new EventHandler<QueueEventArgs>(Queue_QueueItemAvailable);

            // The notifier will put a WorkflowCompletedNotificationItem for this instance into the
            // named queue.
            notifierService.SubscribeOnWorkflowCompleted(InstanceId, queue.QueueName);

            workflowInstance.Start();
            // Returning Executing keeps the activity open; only Queue_QueueItemAvailable closes
            // it.
            return ActivityExecutionStatus.Executing;
        }
        string ITypeFilterProvider.FilterDescription
        {
            get { return "Select a Type that derives from Activity and is not abstract."; }
        }
        /// <summary>
        /// Shared by Execute and the queue handler. It throws instead of returning null, so callers
        /// need no null check.
        /// </summary>
        private IWorkflowCompletedNotifier GetNotifierService(IServiceProvider executionContext)
        {
            IWorkflowCompletedNotifier notifierService = 
                (IWorkflowCompletedNotifier)executionContext.GetService(typeof(IWorkflowCompletedNotifier));
            
            if (notifierService == null)
            {
                throw new InvalidOperationException("Can not get IWorkflowCompletedNotifier workflow service");
            }

            return notifierService;
        }

        private WorkflowQueuingService GetQueueService(IServiceProvider executionContext)
        {
            WorkflowQueuingService queueService = 
                (WorkflowQueuingService)executionContext.GetService(typeof(WorkflowQueuingService));

            if (queueService == null)
            {
                throw new InvalidOperationException("Can not get WorkflowQueuingService");
            }

            return queueService;
        }

        private void Queue_QueueItemAvailable(object sender, QueueEventArgs e)
        {
            // For QueueItemAvailable, the sender is the ActivityExecutionContext of the waiting
            // activity, which is needed to reach services and to close the activity.
            ActivityExecutionContext context = (ActivityExecutionContext)sender;
            WorkflowQueuingService queueService = GetQueueService(context);
            WorkflowQueue queue = queueService.GetWorkflowQueue(e.QueueName);
            // Any item that is not a completion notification throws an InvalidOperationException.
            var completedWorkflow = queue.Dequeue() as WorkflowCompletedNotificationItem;
            if (completedWorkflow == null)
            {
                throw new InvalidOperationException("Invalid item in lQueue");
            }
            IWorkflowCompletedNotifier notifierService = GetNotifierService(context);
			// The subscription and the queue are removed before the result is inspected, so they
			// are cleaned up even when the termination branch throws.
			notifierService.UnsubscribeOnWorkflowCompleted(
				completedWorkflow.InstanceId, queue.QueueName);
			// Удалим очередь
			queueService.DeleteWorkflowQueue(queue.QueueName);
			
            // The exception faults the still executing activity, so the runtime's fault handling
            // closes it and the parent does not wait forever.
            if (completedWorkflow.IsTerminated && completedWorkflow.TerminationException != null)
			{
				throw new CallWorkflowTerminatedException(
					"Called workflow throwed exception: " + completedWorkflow.TerminationException.Message
					, completedWorkflow.TerminationException);
			}
            // Each output parameter is written into matching entries of both binding collections;
            // keys without a matching binding are ignored.
            if (completedWorkflow.OutputParameters != null)
                foreach (var parameter in completedWorkflow.OutputParameters)
                {
                    SetParameterBindingPropertyValueInWorkflowParameterBindingCollection(ParameterBindings, parameter.Key, parameter.Value);
                    SetParameterBindingPropertyValueInDictionary(RuntimeParameterBindings, parameter.Key, parameter.Value);
                }

            // Closing signals the runtime that the call is finished, so the parent workflow
            // continues.
            context.CloseActivity();
        }
		
        /// <summary>
        /// Writes only when Value is bound to another property, in which case SetValue passes the
        /// value through the binding. Exceptions are traced and swallowed so the remaining outputs
        /// are still copied.
        /// </summary>
        private void SetParameterBindingPropertyValueInWorkflowParameterBindingCollection(WorkflowParameterBindingCollection bindings, string key, object value)
        {
            if (bindings.Contains(key))
            {
                try
                {
                    if (bindings[key].IsBindingSet(WorkflowParameterBinding.ValueProperty))
                        bindings[key].SetValue(WorkflowParameterBinding.ValueProperty, value);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(
                        "CallWorkflowActivity raised exception on ParameterBinfings[].SetValue. Possiblt ParameterBindings is write only property. Exception message: " +
                        ex.Message);
                }
            }
        }
		
        /// <summary>
        /// Writes the value to the target of the entry's Value binding, resolved relative to this
        /// activity. Any exception is traced and swallowed, so one bad entry does not stop the
        /// other outputs.
        /// </summary>
        private void SetParameterBindingPropertyValueInDictionary(
            Dictionary<string, WorkflowParameterBinding> bindings, 
            string key, object value)
        {
            if (bindings.ContainsKey(key))
            {
                try
                {
                    bindings[key].GetBinding(
                        WorkflowParameterBinding.ValueProperty)
                        .SetRuntimeValue(this, value);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(
                        "CallWorkflowActivity raised exception on ParameterBinfings[].SetValue. " +
                        "Possiblt ParameterBindings is write only property. " +
                        "Exception message: " + ex.Message);
                }
            }
        }

		/// <summary>
		/// Kept private because the public InstanceId has only a getter; only Execute assigns it.
		/// </summary>
		private void SetInstanceId(Guid value)
        {
            SetValue(InstanceIdProperty, value);
        }
	}
    #endregion
}
