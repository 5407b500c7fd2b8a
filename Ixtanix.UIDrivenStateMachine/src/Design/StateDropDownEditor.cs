using System.Windows.Forms;
using System.Workflow.ComponentModel;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    /// <summary>
    /// Drop-down editor that offers the names of the states of the enclosing
    /// UIDrivenStateMachineActivity and returns the one picked.
    /// </summary>
    public class StateDropDownEditor : CommandNameEditor
    {
        protected override void PopulateDropDownList(ListBox aDropDownList, System.ComponentModel.ITypeDescriptorContext aTypeDescriptorContext)
        {
            Activity lActivity = aTypeDescriptorContext == null ? null : aTypeDescriptorContext.Instance as Activity;
            UIDrivenStateMachineActivity lStateMachine = lActivity == null ? null : StateMachineTools.FindStateMachine(lActivity);
            if (lStateMachine == null)
            {
                return;
            }
            foreach (Activity lState in lStateMachine.EnabledActivities)
            {
                aDropDownList.Items.Add(lState.Name);
            }
        }
    }
}
