/*
 * Declares a sequence activity with no behaviour of its own, and registers ProcessActivityDesigner
 * both as its root designer and as its nested designer.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;

namespace Ixtanix.UIDrivenStateMachine
{
    [Designer(typeof(Design.ProcessActivityDesigner), typeof(IRootDesigner))]
    [Designer(typeof(Design.ProcessActivityDesigner), typeof(IDesigner))]
    public class ProcessActivity : SequenceActivity
    {

    }
}
