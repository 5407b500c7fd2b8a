using System;
using System.Collections.Generic;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;

using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
	/// <summary>
    /// A validator for UICommandActivity activity.
	/// </summary>
    internal class UICommandActivityValidator : ActivityValidator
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
            UICommandActivity lActivity = aActivity as UICommandActivity;

            CommonValidator.ValidateTargetStateName(lActivity, lActivity.TargetStateName, lErrors);
            ValidateCommandName(lActivity, lErrors);

            // Only a UIStateActivity parent is accepted for a UICommandActivity.
            if (!CommonValidator.IsParentValid(lActivity.Parent, lActivity))
            {
                ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.WrongParentOfUICommandActivity);
                lErrors.Add(lValidationError);
            }

			//return all validation errors as a result.
			return lErrors;
		}

        /// <summary>
        /// At most one error is added: missing, the reserved Back command, or not in
        /// AllowedCommands.Commands.
        /// </summary>
        private void ValidateCommandName(UICommandActivity aActivity, ICollection<ValidationError> aErrors)
        {
            ValidationError lValidationError;
            if (string.IsNullOrEmpty(aActivity.Command))
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.CommandNotSpecified);
                aErrors.Add(lValidationError);
            }
            else if (string.Equals(aActivity.Command, AllowedCommands.BackCommand, StringComparison.InvariantCultureIgnoreCase))
            {
                lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.BackIsPredefinedCommand);
                aErrors.Add(lValidationError);
            }
            else
            {
                bool lValid = false;
                foreach (string lCommandName in AllowedCommands.Commands)
                {
                    // Case-insensitive match, so "next" matches an allowed "Next".
                    if (lCommandName.ToUpperInvariant() == aActivity.Command.ToUpperInvariant())
                    {
                        lValid = true;
                        break;
                    }
                }
                if (!lValid)
                {
                    lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.CommandIsNotAllowed, aActivity.Command);
                    aErrors.Add(lValidationError);
                }
            }
        }
    }
}
