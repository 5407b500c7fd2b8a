/*
 * Defines an activity that, when run, may clear the state machine's history and then asks for a
 * move to TargetStateName by enqueuing that name on the owning machine's set-state queue. It
 * finishes within one Execute call, so the transition is only requested here, and whatever reads
 * that queue carries it out.
 */
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.Activities;

namespace Ixtanix.UIDrivenStateMachine
{
    [Designer(typeof(Design.SetStateActivityDesigner), typeof(IDesigner))]
    [ActivityValidator(typeof(Validation.SetStateActivityValidator))]
    public class SetStateActivity : Activity
    {
        /// <summary>
        /// Registered as Metadata, so the flag is fixed in the workflow definition and cannot be
        /// bound or changed on a running instance; it defaults to false.
        /// </summary>
        public static readonly DependencyProperty DoClearHistoryProperty = 
            DependencyProperty.Register("DoClearHistory", typeof(bool), typeof(SetStateActivity),
            new PropertyMetadata(false,
            DependencyPropertyOptions.Metadata));

        /// <summary>
        /// No default is registered, so the name reads null until set, and SetState throws
        /// ArgumentNullException at run time on null or empty.
        /// </summary>
        public static readonly DependencyProperty TargetStateNameProperty = DependencyProperty.Register("TargetStateName", typeof(string), typeof(SetStateActivity),
            new PropertyMetadata(DependencyPropertyOptions.Metadata));


        [Editor(typeof(Design.StateDropDownEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(null)]
        [Category("Activity")]
        [Description("The target state of the activity.")]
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
        /// Gets or sets the value indicating necessity to clear execution history.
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
            Trace.WriteLine("Entered SetStateActivity.Execute");


            Trace.WriteLine(string.Format("Activity '{0}' of type SetStateActivity is executed.", this.QualifiedName));

            //Do execution
            if (DoClearHistory == true)
            {
                // History is emptied before the new state is enqueued, so the requested transition
                // starts from an empty history.
                StateMachineTools.ClearHistory(this);
            }
            
            StateMachineTools.SetState(this.TargetStateName, aExecutionContext);

            // The base Execute result is ignored, and the activity reports Closed itself.
            base.Execute(aExecutionContext);


            Trace.WriteLine(string.Format("Activity '{0}' of type SetStateActivity is closed.", this.QualifiedName));

            return ActivityExecutionStatus.Closed;
        }
    }
}
