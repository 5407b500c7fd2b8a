/*
 * Adds or removes a notification queue subscription for one workflow instance's completion, keyed
 * by instance id.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;

    public interface IWorkflowCompletedNotifier
    {
        void SubscribeOnWorkflowCompleted(Guid aInstanceId, IComparable aNotificationQueueName);
        void UnsubscribeOnWorkflowCompleted(Guid aInstanceId, IComparable aNotificationQueueName);
    }
}
