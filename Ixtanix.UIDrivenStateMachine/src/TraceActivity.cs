/*
 * Writes its Text to the trace listeners when executed, then completes through the base Execute.
 * Text is registered without Metadata options, so unlike the other activities' properties it is an
 * instance value rather than part of the fixed definition.
 */
using System.Workflow.ComponentModel;
using System.Diagnostics;

namespace Ixtanix.UIDrivenStateMachine
{
    public class TraceActivity : Activity
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TraceActivity));

        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Trace.WriteLine(Text);
            return base.Execute(executionContext);
        }

    }
}
