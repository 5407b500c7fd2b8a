/*
 * Lets a running workflow wait for another workflow instance to end, then posts a notification
 * into a named queue of the waiting workflow. Subscribing and unsubscribing read the caller's id
 * from WorkflowEnvironment, so both must run on that caller's workflow thread. OnStarted hooks the
 * runtime's completed and terminated events. Each event builds a WorkflowCompletedNotificationItem
 * and hands it to NotifySubscribersWorkflowCompleted, which matches it against the subscription
 * list shared with the subscribe methods. OnStopped unhooks both events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Workflow.Runtime;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Extensions;
using System.Workflow.Runtime.Hosting;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.Services
{
	/// <summary>
	/// Обеспечивает управление процессом подписки на событие окончания выполнения экземпляра рабочего потока.
	/// </summary>
	public class WorkflowInstanceManager : WorkflowRuntimeService, IWorkflowCompletedNotifier, IWorkflowInstanceManager
	{
		#region Nested Types

		/// <summary>
		/// Links one called instance to the caller waiting on it and to the queue in that caller
		/// which receives the notification.
		/// </summary>
		private class Subscription
		{
			#region Properties

			public Guid CalledInstanceId { get; set; }

			public Guid CallerInstanceId { get; set; }

			public IComparable QueueName { get; set; }
			#endregion
		}
		#endregion


		#region Private fields

		/// <summary>
		/// Plain collection; each add, remove and snapshot locks on the collection itself.
		/// </summary>
		private readonly Collection<Subscription> mSubscriptions;
		#endregion


		#region Constructors

		public WorkflowInstanceManager()
		{
			mSubscriptions = new Collection<Subscription>();
		}
		#endregion


		#region IWorkflowCompletedNotifier Members

		public void SubscribeOnWorkflowCompleted(Guid aInstanceId, IComparable aNotificationQueueName)
		{
			// The same subscription can be added more than once; nothing here checks for
			// duplicates.
			var subscription = new Subscription
			                   	{
			                   		CalledInstanceId = aInstanceId,
			                   		CallerInstanceId = WorkflowEnvironment.WorkflowInstanceId,
			                   		QueueName = aNotificationQueueName
			                   	};

			lock (mSubscriptions)
			{
				mSubscriptions.Add(subscription);
			}
		}

		public void UnsubscribeOnWorkflowCompleted(Guid aInstanceId, IComparable aNotificationQueueName)
		{
			try
			{
				// Single throws when there is no match, and also when the same subscription was
				// added twice. Either case is reported below as "not subscribed". Queue names are
				// compared with Equals, so two equal but separate name objects match.
				lock (mSubscriptions)
				{
					Subscription subscription = mSubscriptions.Single(
						aSubscription =>
							aSubscription.CalledInstanceId == aInstanceId &&
							aSubscription.CallerInstanceId == WorkflowEnvironment.WorkflowInstanceId &&
							Equals(aSubscription.QueueName, aNotificationQueueName));
					mSubscriptions.Remove(subscription);
				}
			}
			catch (InvalidOperationException e)
			{
				// Rethrows with the queue name and instance id in the message, keeping the
				// original exception as the inner one.
				throw new InvalidOperationException(
					String.Format("Queue '{0}' is not currently subscribed to WorkflowCompleted for Workflow Id '{1}'",
					              aNotificationQueueName, aInstanceId),
						e);
			}
		}

		/// <summary>
		/// Gets a workflow with the supplied id.
		/// </summary>
		public WorkflowInstance GetWorkflow(Guid aInstanceId)
		{
			// Runtime is the WorkflowRuntime this service belongs to; these three wrappers pass
			// their calls straight to it.
			WorkflowInstance instance = Runtime.GetWorkflow(aInstanceId);
			return instance;
		}

		public WorkflowInstance CreateWorkflow(Type aType, Dictionary<string, object> aNamedParameters)
		{
			WorkflowInstance instance = Runtime.CreateWorkflow(aType, aNamedParameters);
			return instance;
		}

		public WorkflowInstance CreateWorkflow(Type aType)
		{
			WorkflowInstance instance = Runtime.CreateWorkflow(aType);
			return instance;
		}
		#endregion


		#region WorkflowRuntimeService Members

		protected override void OnStarted()
		{
			base.OnStarted();

			// Both events lead to the same notification path, so subscribers hear of termination
			// as well as of normal completion.
			Runtime.WorkflowCompleted += OnWorkflowCompleted;
			Runtime.WorkflowTerminated += Runtime_WorkflowTerminated;
		}

		protected override void OnStopped()
		{
			// Detaches the handlers attached in OnStarted, so this service gets no more runtime
			// events.
			Runtime.WorkflowCompleted -= OnWorkflowCompleted;
			Runtime.WorkflowTerminated -= Runtime_WorkflowTerminated;

			base.OnStopped();
		}
		#endregion



		private void Runtime_WorkflowTerminated(object sender, WorkflowTerminatedEventArgs args)
		{
			LoggerExtensions.WriteVerbose("WorkflowInstanceManager.Runtime_WorkflowTerminated()");

			if (args.Exception != null)
			{
				LoggerExtensions.WriteVerbose("WorkflowInstanceManager.Runtime_WorkflowTerminated() terminated with exception");
				ExceptionHandlingPolicy.LogException(args.Exception);
			}
			else
			{
				LoggerExtensions.WriteVerbose("WorkflowInstanceManager.Runtime_WorkflowTerminated() terminated without exception");
			}

			// The terminated item carries the exception instead of output parameters, and that
			// exception may be null.
			var notification = WorkflowCompletedNotificationItem.CreateWorkflowTerminatedNotificationItem(args.WorkflowInstance.InstanceId, args.Exception);
			NotifySubscribersWorkflowCompleted(notification);
		}

		/// <summary>
		/// Occurs when a workflow instance has completed running.
		/// </summary>
		private void OnWorkflowCompleted(object aSender, WorkflowCompletedEventArgs aEventArgs)
		{
			LoggerExtensions.WriteVerbose("WorkflowInstanceManager.OnWorkflowCompleted()");

			var notification = WorkflowCompletedNotificationItem.CreateWorkflowCompletedNotificationItem(aEventArgs.WorkflowInstance.InstanceId, aEventArgs.OutputParameters);
			NotifySubscribersWorkflowCompleted(notification);
		}

		private void NotifySubscribersWorkflowCompleted(WorkflowCompletedNotificationItem aNotification)
		{
			// Copies the list under the lock, so enqueuing runs without holding it and concurrent
			// subscribe or unsubscribe calls cannot change the list during the loop.
			var subscriptions = new List<Subscription>();
			lock (mSubscriptions)
			{
				subscriptions.AddRange(mSubscriptions);
			}

			// Every subscription for the finished instance gets the item. For example, if caller A
			// subscribed to B twice, with queues q1 and q2, both queues receive it. Subscriptions
			// stay in the list afterwards; only UnsubscribeOnWorkflowCompleted removes them.
			foreach (Subscription subscription in subscriptions.Where(aSubscription => aSubscription.CalledInstanceId == aNotification.InstanceId))
			{
				WorkflowInstance instance = Runtime.GetWorkflow(subscription.CallerInstanceId);
				// Passes no pending work and no work handler with the item.
				instance.EnqueueItem(subscription.QueueName, aNotification, null, null);
			}
		}
	}
}
