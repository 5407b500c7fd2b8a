using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;

using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
	/// <summary>
    /// A validator for UIStateActivity workflow.
	/// </summary>
    internal class UIStateActivityValidator : CompositeActivityValidator
    {
        /// <summary>
        /// This is the routine to perform the validation of the given aActivity.
        /// </summary>
        /// <param name="aValidationManager">The validation manager to find other objects of a given type.</param>
        /// <param name="aActivity">The aActivity being validated.</param>
        /// <returns>A collection of validation errors arised in the process of activity validation.</returns>
		public override ValidationErrorCollection Validate(ValidationManager aValidationManager, object aActivity)
		{
			//get the set of validation errors from base class.
			ValidationErrorCollection lErrors = base.Validate(aValidationManager, aActivity);

            // A wrong type gives null here and a NullReferenceException in the loop below.
            UIStateActivity lActivity = aActivity as UIStateActivity;
            ValidationError lValidationError;
            //validate if all children activities are correct.
            foreach (Activity lChildActivity in lActivity.Activities)
            {
                if (!CommonValidator.IsChildValid(lActivity, lChildActivity))
                {
                    lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.WrongChildActivityOfUIStateActivity);
                    lErrors.Add(lValidationError);
					// Stops at the first invalid child, so there is one error per state.
					break;
				}
			}

            // Only a UIDrivenStateMachineActivity parent is accepted for a state.
            if (!CommonValidator.IsParentValid(lActivity.Parent, lActivity))
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.WrongParentOfUIStateActivity);
                lErrors.Add(lValidationError);
            }

			//return all validation errors as a result.
			return lErrors;
		}
	}
}
