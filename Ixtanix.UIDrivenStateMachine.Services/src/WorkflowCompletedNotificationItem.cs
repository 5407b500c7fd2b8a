/*
 * Describes how a workflow instance ended: it either completed with output parameters or was
 * terminated with an exception. The constructor is private, so the two static factories are the
 * only way to build one, and each sets IsTerminated to match which of the other fields it fills.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;
    using System.Collections.Generic;
    using System.Workflow.Runtime;

    public class WorkflowCompletedNotificationItem
    {
        private WorkflowCompletedNotificationItem(Guid aInstanceId, Dictionary<string, object> aOutputParameters, bool aIsTerminated, Exception aTerminationException)
        {
            // Guid.Empty is refused, so every item names a non-empty instance id; both factories
            // pass through this check.
            if (aInstanceId == System.Guid.Empty)
            {
                throw new ArgumentException("Workflow instance ID is not stecified.", "aInstanceId");
            }

            this.InstanceId = aInstanceId;
            this.OutputParameters = aOutputParameters;
            this.IsTerminated = aIsTerminated;
            this.TerminationException = aTerminationException;
        }



        public Guid InstanceId { get; private set; }
        public Dictionary<string, object> OutputParameters { get; private set; }
        public bool IsTerminated { get; private set; }
        public Exception TerminationException { get; private set; }



        public static WorkflowCompletedNotificationItem CreateWorkflowCompletedNotificationItem(Guid aInstanceId, Dictionary<string, object> aOutputParameters)
        {
            var result = new WorkflowCompletedNotificationItem(aInstanceId, aOutputParameters, false, null);
            return result;
        }



        public static WorkflowCompletedNotificationItem CreateWorkflowTerminatedNotificationItem(Guid aInstanceId, Exception aTerminationException)
        {
            // Terminated items carry no output parameters; the exception is not checked and may
            // still be null.
            var result = new WorkflowCompletedNotificationItem(aInstanceId, null, true, aTerminationException);
            return result;
        }
    }
}
