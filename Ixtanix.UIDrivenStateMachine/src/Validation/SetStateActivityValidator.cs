using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;

using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
	/// <summary>
    /// A validator for SetStateActivity activity.
	/// </summary>
    internal class SetStateActivityValidator : ActivityValidator
    {
        /// <summary>
        /// This is the routine to perform the validation of the given aActivity.
        /// </summary>
        /// <param name="aValidationManager">The validation manager to find other objects of a given type.</param>
        /// <param name="aActivity">The SetStateActivity to validate.</param>
        /// <returns>A collection of validation errors arrived in the process of activity validation.</returns>
        public override ValidationErrorCollection Validate(ValidationManager aValidationManager, object aActivity)
        {
            //get the set of validation errors from base class.
            ValidationErrorCollection lErrors = base.Validate(aValidationManager, aActivity);

            // The cast with as gives null for a wrong type, and the next line would then throw
            // NullReferenceException.
            SetStateActivity lActivity = aActivity as SetStateActivity;

            // SetStateActivity gets only the shared target check. IsConnectionValid lists it as a
            // valid source.
            CommonValidator.ValidateTargetStateName(lActivity, lActivity.TargetStateName, lErrors);

            //return all validation errors as a result.
            return lErrors;
        }
    }
}
