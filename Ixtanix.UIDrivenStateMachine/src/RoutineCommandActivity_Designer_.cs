/*
 * Completes RoutineCommandActivity with its property accessors, its designer and its validator.
 * Both properties read and write their dependency properties directly.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using Ixtanix.UIDrivenStateMachine.Design;
using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine
{
    [Designer(typeof(RoutineCommandActivityDesigner))]
    [ActivityValidatorAttribute(typeof(RoutineCommandActivityValidator))]
    public partial class RoutineCommandActivity
    {	
    	/// <summary>
    	/// Null by default. The designer shows this value as the first part of the title.
    	/// </summary>
    	[Description("RoutineResult associated with this command.")]
        [Category("Activity")]
        [DefaultValue(null)]
        public string RoutineResult
        {
            get
            {
                return (string)base.GetValue(RoutineResultProperty);
            }
            set
            {
                base.SetValue(RoutineResultProperty, value);
            }
        }
		
		/// <summary>
		/// The value is the qualified name of a state. It is chosen from a drop-down or set when a
		/// connector is drawn, and it is registered as metadata, so it belongs to the workflow
		/// definition.
		/// </summary>
		[Description("The target state of the command.")]
        [Category("Activity")]
        [DefaultValue(null)]
        [Editor(typeof(StateDropDownEditor), typeof(UITypeEditor))]
        public string TargetStateName
        {
            get
            {
                return (string)base.GetValue(TargetStateNameProperty);
            }
            set
            {
                base.SetValue(TargetStateNameProperty, value);
            }
        }
    }
}
