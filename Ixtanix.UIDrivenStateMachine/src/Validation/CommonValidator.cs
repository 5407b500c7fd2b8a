using System;
using System.Collections.Generic;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
    /// <summary>
    /// Provides methods for common validation tasks.
    /// </summary>
    internal static class CommonValidator
    {
        /// <summary>
        /// Verifies if the given parent activity is valid for the    
        /// given child activity.
        /// </summary>
        /// <param name="aParentActivity">The parent CompositeActivity object.</param>
        /// <param name="aChildActivity">The child Activity object.</param>
        /// <returns>Whether the given parent activity is valid for the given child activity or not.</returns>
        public static bool IsParentValid(CompositeActivity aParentActivity, Activity aChildActivity)
        {
            // The order of checks matters: the first type test that matches decides the result, so
            // a child type listed here is never reached by a later test for the same type.
            if (aChildActivity is UIDrivenStateMachineActivity)
            {
                // A state machine is accepted only as the root, with no parent at all.
                return aParentActivity == null;
            }

            if (aChildActivity is UICommandActivity)
            {
                return aParentActivity is UIStateActivity;
            }

            if (aChildActivity is UIErrorCommandActivity)
            {
                return aParentActivity is UIStateActivity;
            }

            // Routine commands are accepted only directly under a CallRoutineExActivity.
            if (aChildActivity is RoutineCommandActivity)
            {
                return aParentActivity is CallRoutineExActivity;
            }

            // Never reached, because the same type test above already returned; a state machine is
            // therefore never accepted under another state machine.
            if (aChildActivity is UIDrivenStateMachineActivity)
            {
                return aParentActivity is UIDrivenStateMachineActivity;
            }

            if (aChildActivity is CallWorkflowActivity)
            {
                return (aParentActivity is ProcessActivity);
            }

            // Any activity type not listed here is accepted under any parent.
            return true;
        }

        /// <summary>
        /// Verifies if the given child activity is valid for the    
        /// given parent activity.
        /// </summary>
        /// <param name="aParentActivity">The parent CompositeActivity object.</param>
        /// <param name="aChildActivity">The child Activity object.</param>
        /// <returns>Whether the given child activity is valid for the given parent activty or not.</returns>
        public static bool IsChildValid(CompositeActivity aParentActivity, Activity aChildActivity)
        {
            // Only the three container kinds listed here may be checked; for any other parent
            // every child is accepted.
            if (aParentActivity is UIDrivenStateMachineActivity)
            {
                return aChildActivity is UIStateActivity || aChildActivity is ProcessActivity || aChildActivity is CallRoutineExActivity;
            }

            if (aParentActivity is CallRoutineExActivity)
            {
                return aChildActivity is RoutineCommandActivity;
            }

            if (aParentActivity is UIStateActivity)
            {
                return aChildActivity is UICommandActivity || aChildActivity is UIErrorCommandActivity;
            }

            return true;
        }
        /// <summary>
        /// Verifies if the connection between the source and given target is valid.
        /// </summary>
        /// <param name="aSourceActivity">The source activity.</param>
        /// <param name="aTargetActivity">The target activity.</param>
        /// <returns>Whether the connection between the source and target is valid or not.</returns>
        public static bool IsConnectionValid(Activity aSourceActivity, Activity aTargetActivity)
        {
            // A null target is allowed below, but a null source is an error in the caller, so it
            // throws.
            if (aSourceActivity == null)
            {
                throw new ArgumentNullException("aSourceActivity");
            }

            //for empty target state activities
            if (aTargetActivity == null)
            {
                //this case is valid.
                return true;
            }

            // Only commands and SetStateActivity may point to another state; any other source type
            // is rejected even when the target is a valid state.
            if (aSourceActivity is UICommandActivity || aSourceActivity is UIErrorCommandActivity || aSourceActivity is RoutineCommandActivity || aSourceActivity is SetStateActivity)
            {
                return aTargetActivity is UIStateActivity || aTargetActivity is ProcessActivity || aTargetActivity is CallRoutineExActivity;
            }

            return false;
        }

        /// <summary>
        /// Adds at most one error: either the name is missing, or the named activity is not a valid
        /// target. A name that finds no activity is reported as a target that is not valid.
        /// </summary>
        public static void ValidateTargetStateName(Activity aActivity, string aTargetStateName, ICollection<ValidationError> aErrors)
        {
            ValidationError lValidationError;
            if (string.IsNullOrEmpty(aTargetStateName))
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.TargetStateNameNotSpecified);
                aErrors.Add(lValidationError);
            }
            else
            {
                // The name is looked up from the command itself, so the result depends on what
                // GetActivityByName can reach from that activity.
                Activity lTargetStateActivity = aActivity.GetActivityByName(aTargetStateName);
                if (lTargetStateActivity == null || !IsConnectionValid(aActivity, lTargetStateActivity))
                {
                    lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.TargetStateTypeIsNotValid);
                    aErrors.Add(lValidationError);
                }
            }
        }
    }
}
