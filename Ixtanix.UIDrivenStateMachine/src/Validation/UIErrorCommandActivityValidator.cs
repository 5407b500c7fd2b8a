using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
	/// <summary>
    /// A validator for UIErrorCommandActivity activity.
	/// </summary>
    internal class UIErrorCommandActivityValidator : ActivityValidator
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

            // A wrong type gives null here and a NullReferenceException on the next line.
            UIErrorCommandActivity lActivity = aActivity as UIErrorCommandActivity;

            CommonValidator.ValidateTargetStateName(lActivity, lActivity.TargetStateName, lErrors);
            ValidateErrorId(lActivity, lErrors);

            if (!CommonValidator.IsParentValid(lActivity.Parent, lActivity))
            {
                // Uses the UICommandActivity wrong-parent code; UIErrorCommandActivity has no code
                // of its own.
                ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.WrongParentOfUICommandActivity);
                lErrors.Add(lValidationError);
            }

			//return all validation errors as a result.
			return lErrors;
		}

        private void ValidateErrorId(UIErrorCommandActivity aActivity, ICollection<ValidationError> aErrors)
        {
            ValidationError lValidationError;
            // Checking continues after an empty id, so two siblings with empty ids also report the
            // duplicate error.
            if (string.IsNullOrEmpty(aActivity.ErrorId))
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.ErrorIdNotSpecified);
                aErrors.Add(lValidationError);
            }
            CompositeActivity lParent = aActivity.Parent;
            // Each of two duplicates finds the other, so every duplicated id reports one error per
            // sibling that has it. The comparison is case-sensitive.
            bool lHasErrorId = (from lActivity in lParent.EnabledActivities
                                where lActivity is UIErrorCommandActivity && lActivity != aActivity && ((UIErrorCommandActivity)lActivity).ErrorId == aActivity.ErrorId
                                select true).Any();
            if (lHasErrorId)
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.ParentContainsUIErrorCommandsWithSimilarErrorId);
                aErrors.Add(lValidationError);
            }
        }
    }
}
