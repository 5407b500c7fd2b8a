/*
 * Activity that moves the UI-driven state machine to the state named by TargetStateName. It
 * switches the state through StateMachineTools and finishes in the same call, so it never waits.
 * Its properties, designer and validator are declared in the other part of this partial class.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;

using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.UIDrivenStateMachine
{
    public partial class RoutineCommandActivity : Activity
    {
        public static readonly DependencyProperty RoutineResultProperty =
			DependencyProperty.Register("RoutineResult", typeof (string), typeof (RoutineCommandActivity),
                                        new PropertyMetadata(null, DependencyPropertyOptions.Default));
        
		public static readonly DependencyProperty TargetStateNameProperty =
            DependencyProperty.Register("TargetStateName", typeof(string), typeof(RoutineCommandActivity),
                                        new PropertyMetadata(DependencyPropertyOptions.Metadata));
        
        #region Constructors and destructors

        public RoutineCommandActivity()
        {
        }

        #endregion

        #region Performed basic methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext aExecutionContext)
        {
            Trace.WriteLine("Entered UIErrorCommandActivity.Execute");
            Trace.WriteLine(String.Format("Activity '{0}' of type UIErrorCommandActivity is executed.", QualifiedName));
			// The state switch happens before base.Execute. Returning Closed reports the activity
			// as finished immediately, so nothing after the switch waits on it.
			StateMachineTools.SetState(TargetStateName, aExecutionContext);
            base.Execute(aExecutionContext);
            Trace.WriteLine(String.Format("Activity '{0}' of type UIErrorCommandActivity is closed.", QualifiedName));
            return ActivityExecutionStatus.Closed;
        }

        #endregion
    }
}
