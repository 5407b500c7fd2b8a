/*
 * A serializable pair of a command and optional output parameters, the value handed to a
 * StateRoutineCallbackDelegate.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class StateRoutineResponse
    {
        public StateRoutineResponse(string aCommand, IDictionary<string, object> aOutputParameters)
        {
            // Empty commands also raise ArgumentNullException; output parameters may be null, and
            // the dictionary is stored by reference, not copied.
            if (string.IsNullOrEmpty(aCommand))
            {
                throw new ArgumentNullException("aCommand");
            }

            this.Command = aCommand;
            this.OutputParameters = aOutputParameters;
        }

        public string Command { get; private set; }
        public IDictionary<string, object> OutputParameters { get; private set; }
    }
}
