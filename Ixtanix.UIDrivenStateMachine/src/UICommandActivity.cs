/*
 * Defines an activity that pairs a navigation command name with a target state. When executed, it
 * may clear the state machine's history, then enqueues TargetStateName on the machine's set-state
 * queue through StateMachineTools and closes in the same call. Execute never reads Command;
 * Command is a design-time value picked with CommandNameEditor.
 */
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Ixtanix.UIDrivenStateMachine
{
    /// <summary>
    /// The designer and validator types are attached through attributes, so the workflow tools find
    /// them from the activity type.
    /// </summary>
    [Designer(typeof(Ixtanix.UIDrivenStateMachine.Design.UICommandActivityDesigner))]
    [ActivityValidatorAttribute(typeof(Ixtanix.UIDrivenStateMachine.Validation.UICommandActivityValidator))]
    public class UICommandActivity : Activity
    {
        /// <summary>
        /// All three properties are Metadata and so fixed in the workflow definition; Command and
        /// TargetStateName have no registered default, so they read null until set.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(string), typeof(UICommandActivity),
            new PropertyMetadata(DependencyPropertyOptions.Metadata));

        public static readonly DependencyProperty DoClearHistoryProperty =
            DependencyProperty.Register("DoClearHistory", typeof(bool), typeof(UICommandActivity),
            new PropertyMetadata(false, DependencyPropertyOptions.Metadata));

        public static readonly DependencyProperty TargetStateNameProperty = DependencyProperty.Register("TargetStateName", typeof(string), typeof(UICommandActivity),
            new PropertyMetadata(DependencyPropertyOptions.Metadata));


        [DefaultValue(null)]
        [Editor(typeof(Ixtanix.UIDrivenStateMachine.Design.CommandNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Activity")]
        [Description("Navigation command name.")]
        public string Command
        {
            get
            {
                return (string)(base.GetValue(CommandProperty));
            }
            set
            {
                base.SetValue(CommandProperty, value);
            }
        }


        [DefaultValue(null)]
        [Editor(typeof(Design.StateDropDownEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Activity")]
        [Description("The target state of the command.")]
        public string TargetStateName
        {
            get
            {
                return (string)(base.GetValue(TargetStateNameProperty));
            }
            set
            {
                base.SetValue(TargetStateNameProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value indicating necessity to clear execution history of UIState
        /// </summary>
        [DefaultValue(false)]
        [Description("Indicates necessity to clear history if UIState execution.")]
        [Category("Activity")]
        public bool DoClearHistory
        {
            get { return (bool)GetValue(DoClearHistoryProperty); }
            set { SetValue(DoClearHistoryProperty, value); }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext aExecutionContext)
        {
            Trace.WriteLine("Entered UICommandActivity.Execute");


            Trace.WriteLine(string.Format("Activity '{0}' of type UICommandActivity is executed.", this.QualifiedName));

            //Do execution
            if (DoClearHistory == true)
            {
                // History is cleared before enqueuing, so the next state starts with an empty
                // history.
                StateMachineTools.ClearHistory(this);
            }
            
            // Throws ArgumentNullException when TargetStateName is null or empty, after any
            // history clear has already run.
            StateMachineTools.SetState(this.TargetStateName, aExecutionContext);

            // The base Execute result is discarded, and Closed is returned in every case.
            base.Execute(aExecutionContext);
            
            Trace.WriteLine(string.Format("Activity '{0}' of type UICommandActivity is closed.", this.QualifiedName));

            return ActivityExecutionStatus.Closed;
        }
    }
}
