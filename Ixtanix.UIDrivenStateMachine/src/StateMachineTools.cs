/*
 * Static helpers shared by the activities and designers: finding the state machine at the root of
 * an activity tree, finding a named child, posting a target state name to the machine's queue,
 * clearing its history, and reaching an activity's designer through its design-time site. The
 * run-time paths, SetState and ClearHistory, climb to the root through FindStateMachine. The
 * design-time paths go from activity to site to IDesignerHost to designer.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Design;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms.Design;
using System.Reflection.Emit;

namespace Ixtanix.UIDrivenStateMachine
{
    internal static class StateMachineTools
    {
        /// <summary>
        /// Find UIDrivenStateMachine for passed activity
        /// </summary>
        /// <param name="aActivity"></param>
        /// <returns></returns>
        public static UIDrivenStateMachineActivity FindStateMachine(Activity aActivity)
        {
            if(aActivity == null)
                throw new ArgumentNullException("aActivity");

            // Parent links are followed to the top of the tree; the result is null when the root
            // is another activity type, including when aActivity is itself such a root.
            Activity root = aActivity;
            while (root.Parent != null)
            {
                root = root.Parent;
            }

            return root as UIDrivenStateMachineActivity;
        }


        /// <summary>
        /// Search child activity.
        /// </summary>
        /// <param name="aParentActivity">Parent activity.</param>
        /// <param name="aActivityName">Child activity name.</param>
        /// <returns></returns>
        public static Activity FindChildByName(CompositeActivity aParentActivity, string aActivityName)
        {
            if(aParentActivity == null)
                throw new ArgumentNullException("aParentActivity");
            // An empty name is rejected with ArgumentNullException, just like null.
            if (String.IsNullOrEmpty(aActivityName))
                throw new ArgumentNullException("aActivityName");

            Activity result = null;
            // Only enabled direct children are searched, not deeper levels; the first name match
            // wins, and null means no match.
            foreach (Activity activity in aParentActivity.EnabledActivities)
            {
                if (activity.Name == aActivityName)
                {
                    result = activity;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Changes UIDrivenStateMachine target state
        /// </summary>
        /// <param name="aTargetStateName"></param>
        /// <param name="aExecutionContext"></param>
        public static void SetState(string aTargetStateName, ActivityExecutionContext aExecutionContext)
        {
            if(String.IsNullOrEmpty(aTargetStateName))
                throw new ArgumentNullException("aTargetStateName");
            if(aExecutionContext == null)
                throw new ArgumentNullException("aExecutionContext");

            // The machine is found from the context's current activity rather than from a
            // parameter.
            Activity activity = aExecutionContext.Activity;
            //Locate state machine
            UIDrivenStateMachineActivity stateMachine = FindStateMachine(activity);

            //Enqueue new state name
            WorkflowQueuingService qs = aExecutionContext.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;

            // The target state is delivered as an item on the queue named by SetStateQueueName
            // instead of being applied directly, and the queue is looked up on each call.
            string qname = stateMachine.SetStateQueueName;
            WorkflowQueue wq = qs.GetWorkflowQueue(qname);
            wq.Enqueue(aTargetStateName);
        }

        /// <summary>
        /// Update designer for child activity with changed target state.
        /// </summary>
        /// <param name="aActivity">Child activity.</param>
        public static void NotifyStateMachineTargetStateChanged(Activity aActivity)
        {
            UIDrivenStateMachineActivity stateMachine = FindStateMachine(aActivity);

            // The machine's designer is resolved through its site and told about the child's
            // changed target.
            Design.UIDrivenStateMachineActivityDesigner designerStateMachine = GetDesignerForActivity(stateMachine)
                as Design.UIDrivenStateMachineActivityDesigner;
            designerStateMachine.ChildActivityTargetStateChanged(aActivity);
        }

        /// <summary>
        /// Find Designer for passed activity.
        /// </summary>
        /// <param name="aActivity">Parent.</param>
        /// <returns></returns>
        public static ActivityDesigner GetDesignerForActivity(Activity aActivity)
        {
            ActivityDesigner designer = null;
            
            // Returns null when the activity has no site or the site offers no IDesignerHost.
            if (aActivity != null && aActivity.Site != null)
            {
                IDesignerHost host = aActivity.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;

                if (host != null)
                    designer = host.GetDesigner(aActivity) as ActivityDesigner;
            }

            return designer;
        }

        public static void RefreshDesignerActions(ActivityDesigner aActivityDesigner)
        {
            if(aActivityDesigner == null)
                throw new ArgumentNullException("aActivityDesigner");


            // RefreshDesignerActions is not public on the designer, so it is looked up by
            // reflection on the runtime type and invoked with no arguments.
            MethodInfo methodInfo = aActivityDesigner.GetType().GetMethod("RefreshDesignerActions", BindingFlags.NonPublic | BindingFlags.Instance);
            methodInfo.Invoke(aActivityDesigner, null);
        }

        public static void ClearHistory(Activity aActivity)
        {
            if(aActivity == null)
                throw new ArgumentNullException("aActivity");
            // The history of the root state machine is emptied, whichever nested activity asked
            // for it.
            UIDrivenStateMachineActivity tmpStateMachine = StateMachineTools.FindStateMachine(aActivity);
                //Empty history
                tmpStateMachine.History.Clear();
            System.Diagnostics.Trace.WriteLine("История выполнения UIState очищена.");
        }
    }
}
