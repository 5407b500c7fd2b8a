/*
 * Starts a state routine by type with named parameters, answering either through a workflow
 * instance's response queue or a callback.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;
    using System.Collections.Generic;

    public interface IStateRoutineRequestService
    {
        void BeginStateRoutine(Type aStateRoutineType, IDictionary<string, object> aNamedParameters, string aResponseQueue, Guid aWorkflowInstanceId);
        void BeginStateRoutine(Type aStateRoutineType, IDictionary<string, object> aNamedParameters, StateRoutineCallbackDelegate aCallback);
    }
}
