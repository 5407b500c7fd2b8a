/*
 * Event data holding a routine's result string, set once in the constructor; null is accepted.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;

    public class StateRoutineCompletedEventArgs : EventArgs
    {
        public StateRoutineCompletedEventArgs(string aResult)
        {
            this.Result = aResult;
        }

        public string Result { get; private set; }
    }
}
