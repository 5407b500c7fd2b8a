/*
 * Declares, in the global namespace, a callback receiving a StateRoutineResponse.
 */
using Ixtanix.UIDrivenStateMachine.Services;

public delegate void StateRoutineCallbackDelegate(StateRoutineResponse response);
