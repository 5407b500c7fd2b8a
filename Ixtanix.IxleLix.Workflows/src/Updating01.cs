/*
 * Wires up the update state machine when the workflow is constructed.
 */
namespace Ixtanix.IxleLix.Workflows
{
    using Ixtanix.UIDrivenStateMachine;

    public partial class Updating01 : UIDrivenStateMachineActivity
    {
        public Updating01()
        {
            // Builds the states, transitions and start state.
            InitializeComponent();
        }
    }
}
