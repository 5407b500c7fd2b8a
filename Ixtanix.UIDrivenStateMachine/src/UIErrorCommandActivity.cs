/*
 * Defines a leaf activity that, when executed, optionally clears the state-machine history and
 * then requests a transition to TargetStateName. It closes within the same Execute call. Both
 * steps are delegated to StateMachineTools, and the history is cleared before the state request is
 * made.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using Ixtanix.UIDrivenStateMachine.Design;
using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine
{
    /// <summary>
    /// Represents a user interface driven error command.
    /// </summary>
    [ActivityValidator(typeof(UIErrorCommandActivityValidator))]
    [Designer(typeof(UIErrorCommandActivityDesigner))]
    public class UIErrorCommandActivity : Activity
    {
        #region Dependency properties

        /// <summary>
        /// The properties are registered as metadata, so their values are fixed at design time
        /// rather than set per instance at run time. DoClearHistory defaults to true.
        /// </summary>
        public static readonly DependencyProperty DoClearHistoryProperty =
                DependencyProperty.Register("DoClearHistory", typeof(bool), typeof(UIErrorCommandActivity),
                    new PropertyMetadata(true, DependencyPropertyOptions.Metadata));

        /// <summary>
        /// No default value is given, so ErrorId reads as null until it is set.
        /// </summary>
        public static readonly DependencyProperty ErrorIdProperty =
                DependencyProperty.Register("ErrorId", typeof(string), typeof(UIErrorCommandActivity),
                    new PropertyMetadata(DependencyPropertyOptions.Metadata));

        /// <summary>
        /// Holds the name of the state requested when this command executes, picked with the same
        /// state drop-down editor the machine uses.
        /// </summary>
        public static readonly DependencyProperty TargetStateNameProperty =
                DependencyProperty.Register("TargetStateName", typeof(string), typeof(UIErrorCommandActivity),
                    new PropertyMetadata(DependencyPropertyOptions.Metadata));

        #endregion

        /// <summary>
        /// Gets and sets the error id of an error associated with this command.
        /// </summary>
        [Category("Activity")]
        [DefaultValue(null)]
        [Description("Error ID associated with this command.")]
        public string ErrorId
        {
            get { return (string)GetValue(ErrorIdProperty); }
            set { SetValue(ErrorIdProperty, value); }
        }

        [Category("Activity")]
        [DefaultValue(null)]
        [Editor(typeof(StateDropDownEditor), typeof(UITypeEditor))]
        [Description("The target state of the command.")]
        public string TargetStateName
        {
            // The cast matches the typeof(string) registration, and an unset value comes back as
            // null.
            get { return (string)GetValue(TargetStateNameProperty); }
            set { SetValue(TargetStateNameProperty, value); }
        }

        /// <summary>
        /// Gets and sets necessity to clear history if UIState is changed. 
        /// </summary>
        [Category("Activity")]
        [DefaultValue(true)]
        [Description("Indicates necessity to clear history if UIState execution.")]
        public bool DoClearHistory
        {
            // When unset, this returns the registered default of true, so history is cleared
            // unless the designer turns it off.
            get { return (bool)GetValue(DoClearHistoryProperty); }
            set { SetValue(DoClearHistoryProperty, value); }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext aExecutionContext)
        {
            Trace.WriteLine("Entered UIErrorCommandActivity.Execute");

            Trace.WriteLine(string.Format("Activity '{0}' of type UIErrorCommandActivity is executed.", QualifiedName));

            // Clearing comes before SetState, so the request is made with the history already
            // emptied.
            if (DoClearHistory)
            {
                StateMachineTools.ClearHistory(this);
            }

            // Set state to requested by the target state property
            StateMachineTools.SetState(TargetStateName, aExecutionContext);

            base.Execute(aExecutionContext);

            Trace.WriteLine(string.Format("Activity '{0}' of type UIErrorCommandActivity is closed.", QualifiedName));

            // Returning Closed ends the command in one step. It does not wait for the requested
            // state to start.
            return ActivityExecutionStatus.Closed;
        }
    }
}
