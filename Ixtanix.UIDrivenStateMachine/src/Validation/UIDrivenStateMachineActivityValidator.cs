using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;

using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
    /// <summary>
    /// A validator for UIDrivenStateMachineActivity workflow.
    /// </summary>
    internal class UIDrivenStateMachineActivityValidator : CompositeActivityValidator
    {
        /// <summary>
        /// This is the routine to perform the validation of the given aActivity.
        /// </summary>
        /// <param name="aValidationManager">The validation manager to find other objects of a given type.</param>
        /// <param name="aActivity">The UIDrivenStateMachineActivity to validate.</param>
        /// <returns>A collection of validation errors arrived in the process of activity validation.</returns>
        public override ValidationErrorCollection Validate(ValidationManager aValidationManager, object aActivity)
        {
            //get the set of validation errors from base class.
            ValidationErrorCollection lErrors = base.Validate(aValidationManager, aActivity);

            // A wrong type gives null here and a NullReferenceException in the loop below.
            UIDrivenStateMachineActivity lActivity = aActivity as UIDrivenStateMachineActivity;
            ValidationError lValidationError;
            //validate if all children activities are correct.
            foreach (Activity lChildActivity in lActivity.Activities)
            {
                if (!CommonValidator.IsChildValid(lActivity, lChildActivity))
                {
                    lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.WrongChildActivityOfUIDrivenStateMachineActivity);
                    lErrors.Add(lValidationError);
                    // Stops at the first invalid child, so there is one error no matter how many
                    // children are wrong.
                    break;
                }
            }

            // Fails whenever a parent exists, because a state machine must be the root.
            if (!CommonValidator.IsParentValid(lActivity.Parent, lActivity))
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.WrongParentOfUIDrivenStateMachineActivity);
                lErrors.Add(lValidationError);
            }

            // Only checks that the names are present; it does not check that states with these
            // names exist.
            if (string.IsNullOrEmpty(lActivity.InitialStateName))
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.InitialStateNameNotSpecified);
                lErrors.Add(lValidationError);
            }

            if (string.IsNullOrEmpty(lActivity.CompletedStateName))
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.CompletedStateNameNotSpecified);
                lErrors.Add(lValidationError);
            }

            //return all validation errors as a result.
            return lErrors;
        }
    }
}
