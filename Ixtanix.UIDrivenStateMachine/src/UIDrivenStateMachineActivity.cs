/*
 * Runs child activities as the states of a machine whose transitions are requested from outside
 * through a workflow queue. Execute starts the child named by InitialStateName in its own
 * execution context. When that child closes, ChildActivityClosed completes its context, then
 * either closes the machine, if the child is the CompletedStateName state, or reads the queue for
 * the next state name. ProcessSetStateQueueItems picks the state to run next, or waits on
 * QueueItemAvailable when nothing usable is queued. Initialize must create the queue before any of
 * this reads it, and Uninitialize removes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing.Design;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using Ixtanix.UIDrivenStateMachine.Design;
using Ixtanix.UIDrivenStateMachine.Validation;
using WorkflowQueue = System.Workflow.Runtime.WorkflowQueue;

namespace Ixtanix.UIDrivenStateMachine
{
    /// <summary>
    /// This activity driven by user interface design workflow...
    /// </summary>
    [Designer(typeof(UIDrivenStateMachineActivityDesigner), typeof(IDesigner))]
    [ActivityValidator(typeof(UIDrivenStateMachineActivityValidator))]
    [Designer(typeof(UIDrivenStateMachineActivityDesigner), typeof(IRootDesigner))]
    public class UIDrivenStateMachineActivity : CompositeActivity
    {

        private string initialStateName;

        /// <summary>
        /// Name of the child whose closing ends the whole machine instead of waiting for another
        /// state request.
        /// </summary>
        private string completedStateName;

        /// <summary>
        /// Stays null until Initialize creates it.
        /// </summary>
        private Stack<string> history;

        #region Properties

        /// <summary>
        /// Gets and sets initial state name.
        /// </summary>
        [Category("Activity")]
        [DefaultValue(null)]
        [Editor(typeof(StateDropDownEditor), typeof(UITypeEditor))]
        public string InitialStateName
        {
            get { return initialStateName; }
            set { initialStateName = value; }
        }

        /// <summary>
        /// Gets and sets completed state name.
        /// </summary>
        [Category("Activity")]
        [DefaultValue(null)]
        [Editor(typeof(StateDropDownEditor), typeof(UITypeEditor))]
        public string CompletedStateName
        {
            get { return completedStateName; }
            set { completedStateName = value; }
        }

        /// <summary>
        /// Gets the history of state execution.
        /// </summary>
        [Category("Activity")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public Stack<string> History
        {
            get { return history; }
            private set { history = value; }
        }

        #endregion

        #region Activity Members

        ///<summary>
        /// In effect, this is the constructor for this workflow
        ///</summary>
        ///<param name="aServiceProvider"></param>
        protected override void Initialize(IServiceProvider aServiceProvider)
        {
            Trace.WriteLine(string.Format("Entered into UIDrivenStateMachineActivity.Initialize named '{0}'", QualifiedName));
            // A new stack on every initialization, so each run starts with an empty history.
            History = new Stack<string>();
            WorkflowQueuingService workflowQueuingService = aServiceProvider.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;
            // Created only when absent, so a queue already registered under the same name is
            // reused rather than created twice.
            if (!workflowQueuingService.Exists(SetStateQueueName))
            {
                // The false argument makes the queue non-transactional.
                WorkflowQueue queue = workflowQueuingService.CreateWorkflowQueue(SetStateQueueName, false);
            }
            base.Initialize(aServiceProvider);
            Trace.WriteLine(string.Format("Exited from UIDrivenStateMachineActivity.Initialize named '{0}'", QualifiedName));
        }

        /// <summary>
        /// Execute the activity
        /// </summary>
        /// <remarks>More detailed info is provided in the base class implementation</remarks>
        ///<param name="aExecutionContext">
        ///An <see cref="T:System.Workflow.ComponentModel.ActivityExecutionContext"/> object that represents the execution context in which the activity should execute.
        ///</param>
        ///<returns>
        ///An <see cref="T:System.Workflow.ComponentModel.ActivityExecutionStatus"/> which represents the execution status of the activity.
        ///</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext aExecutionContext)
        {
            Trace.WriteLine(string.Format("Entered into UIDrivenStateMachineActivity.Execute named '{0}'", QualifiedName));
            // If no child matches InitialStateName, the machine closes at once without running any
            // state.
            var initialState = StateMachineTools.FindChildByName(this, InitialStateName);
            if (initialState == null)
                return ActivityExecutionStatus.Closed;

            // The first state is started before Executing is returned, so the machine stays open
            // until ChildActivityClosed closes it.
            ExecuteChildStateInNewContext(InitialStateName, aExecutionContext);
            base.Execute(aExecutionContext);
            Trace.WriteLine(string.Format("Exited from UIDrivenStateMachineActivity.Execute named '{0}'", QualifiedName));
            return ActivityExecutionStatus.Executing;
        }

        /// <summary>
        /// This method is called to complement Initialize.
        /// </summary>
        /// <param name="aServiceProvider"></param>
        protected override void Uninitialize(IServiceProvider aServiceProvider)
        {
            Trace.WriteLine(string.Format("Entered into UIDrivenStateMachineActivity.Uninitialize named '{0}'", QualifiedName));
            WorkflowQueuingService workflowQueuingService = aServiceProvider.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;
            // Deleted only when present, matching the conditional creation in Initialize.
            if (workflowQueuingService.Exists(SetStateQueueName))
            {
                workflowQueuingService.DeleteWorkflowQueue(SetStateQueueName);
            }
            base.Uninitialize(aServiceProvider);
            Trace.WriteLine(string.Format("Exited from UIDrivenStateMachineActivity.Uninitialize named '{0}'", QualifiedName));
        }

        #endregion
        #region Internal members

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal string SetStateQueueName
        {
            // QualifiedName gives each machine its own queue name, and state requests must be sent
            // to this name.
            get { return QualifiedName; }
        }

        #endregion
        #region Event handlers

        private void ChildActivityClosed(object sender, ActivityExecutionStatusChangedEventArgs e)
        {
            Trace.WriteLine(string.Format("Entered into UIDrivenStateMachineActivity.ChildActivityClosed named '{0}'", QualifiedName));
            var childActivity = e.Activity;
            Trace.WriteLine(String.Format("Child activity '{0}' of {1} composite is closed.", childActivity.QualifiedName, QualifiedName));
            // ExecuteChildStateInNewContext attaches this handler on every start, so it is
            // detached here to keep handlers from piling up.
            childActivity.Closed -= ChildActivityClosed;

            // Complete execution context of exited activity
            var parentExecutionContext = sender as ActivityExecutionContext;
            // The sender is used as the machine's own execution context, whose manager owns the
            // child contexts.
            var contextManager = parentExecutionContext.ExecutionContextManager;
            var fromContext = contextManager.GetExecutionContext(childActivity);
            // Completing the child's context removes it from the manager, which lets the count
            // below reach zero.
            contextManager.CompleteExecutionContext(fromContext);

            // Zero contexts means no other state is still running. Otherwise nothing more happens
            // here.
            if (parentExecutionContext.ExecutionContextManager.ExecutionContexts.Count == 0)
            {
                // The comparison is by Name, so the completed state itself runs and closes before
                // the machine closes.
                if (childActivity.Name == CompletedStateName)
                {
                    // Complete execution context of current activity
                    parentExecutionContext.CloseActivity();
                    Trace.WriteLine(string.Format("UIDrivenStateMachine {0} completed execution.", QualifiedName));
                }
                else
                {
                    var workflowQueuingService = parentExecutionContext.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;
                    var queue = workflowQueuingService.GetWorkflowQueue(SetStateQueueName);
                    // Requests that arrived while the state was running are handled at once.
                    // Otherwise the machine waits for the next one.
                    if (queue.Count > 0)
                    {
                        ProcessSetStateQueueItems(queue, parentExecutionContext);
                    }
                    else
                    {
                        queue.QueueItemAvailable += SetStateQueueItemAvailable;
                    }
                }
            }
            Trace.WriteLine(string.Format("Exited from UIDrivenStateMachineActivity.ChildActivityClosed named '{0}'", QualifiedName));
        }

        private void SetStateQueueItemAvailable(object sender, QueueEventArgs e)
        {
            Trace.WriteLine(string.Format("Entered into UIDrivenStateMachineActivity.SetStateQueueItemAvailable named '{0}'", QualifiedName));
            // The queue event's sender is taken as the execution context that owns the queue.
            var executionContext = sender as ActivityExecutionContext;
            var workflowQueuingService = executionContext.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;
            var queue = workflowQueuingService.GetWorkflowQueue(SetStateQueueName);
            // The handler is removed before each batch, so it handles one transition;
            // ChildActivityClosed attaches it again when the next state ends.
            queue.QueueItemAvailable -= SetStateQueueItemAvailable;
            ProcessSetStateQueueItems(queue, executionContext);
            Trace.WriteLine(string.Format("Exited from UIDrivenStateMachineActivity.SetStateQueueItemAvailable named '{0}'", QualifiedName));
        }

        #endregion

        #region Private members

        private void ProcessSetStateQueueItems(WorkflowQueue aQueue, ActivityExecutionContext aExecutionContext)
        {
            Trace.WriteLine(string.Format("Entered into UIDrivenStateMachineActivity.ProcessSetStateQueueItems named '{0}'", QualifiedName));
            string targetState = null;
            // All pending requests are drained and only the last one naming a child state is used,
            // so earlier requests are dropped. If none does, the machine waits for the next request.
            while (aQueue.Count > 0)
            {
                // Items that are not strings, or that name no child, are skipped. For example,
                // queued "A", 5, "Missing", "B" with children A and B leaves targetState as "B",
                // and "A" is discarded.
                var requestedState = aQueue.Dequeue() as string;
                if (requestedState != null && StateMachineTools.FindChildByName(this, requestedState) != null)
                    targetState = requestedState;
            }
            // With nothing usable, the handler is attached again and the machine stays Executing
            // with no state running.
            if (targetState == null)
                aQueue.QueueItemAvailable += SetStateQueueItemAvailable;
            else
                ExecuteChildStateInNewContext(targetState, aExecutionContext);
            Trace.WriteLine(string.Format("Exited from UIDrivenStateMachineActivity.ProcessSetStateQueueItems named '{0}'", QualifiedName));
        }

        private void ExecuteChildStateInNewContext(string aChildActivityName, ActivityExecutionContext aParentExecutionContext)
        {
            Trace.WriteLine(string.Format("Entered into UIDrivenStateMachineActivity.ExecuteChildStateInNewContext named '{0}'", QualifiedName));
            var childActivityToExecute = StateMachineTools.FindChildByName(this, aChildActivityName);
            var contextManager = aParentExecutionContext.ExecutionContextManager;
            // Each state runs in a fresh context, so the same child can be entered again later.
            // The running instance is childContext.Activity, not the child found above.
            var childContext = contextManager.CreateExecutionContext(childActivityToExecute);
            // The handler is subscribed on the context's activity before it executes, so that
            // instance's close reaches ChildActivityClosed.
            childContext.Activity.Closed += ChildActivityClosed;
            childContext.ExecuteActivity(childContext.Activity);
            Trace.WriteLine(string.Format("Exited from UIDrivenStateMachineActivity.ExecuteChildStateInNewContext named '{0}'", QualifiedName));
        }
        #endregion
    }
}
