/*
 * Validates a RoutineCommandActivity by checking its target state name, its RoutineResult against
 * its siblings and against its parent's possible results, and its parent type, adding every
 * failure to one collection instead of stopping at the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
    class RoutineCommandActivityValidator : ActivityValidator
    {
        public override ValidationErrorCollection Validate(ValidationManager aValidationManager, object aActivity)
        {
            ValidationErrorCollection lErrors = base.Validate(aValidationManager, aActivity);
            RoutineCommandActivity lActivity = (RoutineCommandActivity)aActivity;

            CommonValidator.ValidateTargetStateName(lActivity, lActivity.TargetStateName, lErrors);
            ValidateRoutineCommandResult(lActivity, lErrors);

            if (!CommonValidator.IsParentValid(lActivity.Parent, lActivity))
            {
                ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.WrongParentOfRoutineCommandActivity);
                lErrors.Add(lValidationError);
            }

            return lErrors;
        }

        /// <summary>
        /// Adds errors for an empty RoutineResult (reported with the ErrorIdNotSpecified code), for
        /// a sibling clash, and for a result the parent's routine does not offer; the later checks
        /// still run after an empty result is found.
        /// </summary>
        void ValidateRoutineCommandResult(RoutineCommandActivity aActivity, ICollection<ValidationError> aErrors)
        {
            if (string.IsNullOrEmpty(aActivity.RoutineResult))
            {
                ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.ErrorIdNotSpecified);
                aErrors.Add(lValidationError);
            }
            CallRoutineExActivity lParent = (CallRoutineExActivity)aActivity.Parent;
            // An enabled sibling counts as a clash only when it is a UIErrorCommandActivity, other
            // than this activity, whose ErrorId equals this RoutineResult.
            bool lHasRoutineResult = (from lActivity in lParent.EnabledActivities
                                    where lActivity is UIErrorCommandActivity && lActivity != aActivity && ((UIErrorCommandActivity)lActivity).ErrorId == aActivity.RoutineResult
                                    select true).Any();
            if (lHasRoutineResult)
            {
                ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.ParentContainsUIErrorCommandsWithSimilarErrorId);
                aErrors.Add(lValidationError);
            }
            string[] lAvailableResult = lParent.GetTargetRoutinePossibleResults();
            if (!lAvailableResult.Contains(aActivity.RoutineResult))
            {
                // This one is created as a warning, and since no format provider is passed, the
                // message text is used unformatted. With possible results {"Ok","Fail"}, a
                // RoutineResult of "Retry" gets this warning.
                ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.StateRoutineResultNotExists, true, null, null);
                aErrors.Add(lValidationError);
            }
        }

       
    }
}
