/*
 * Checks a CallRoutineExActivity in three stages: its RoutineType must be set, then be assignable
 * to IStateRoutine, and then every result that GetTargetRoutinePossibleResults reports must be
 * claimed by an enabled RoutineCommandActivity child. A failure in either of the first two stages
 * returns at once, so at most one RoutineType error is added and the result check does not run.
 * Errors from the base ActivityValidator come first in the returned collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
    internal sealed class CallRoutineExActivityValidator : ActivityValidator
    {
        public override ValidationErrorCollection Validate(ValidationManager manager, object obj)
        {
            if (obj == null)
            {
                 throw new ArgumentNullException("obj");
            }

            ValidationErrorCollection lErrors = base.Validate(manager, obj);            
            CallRoutineExActivity lActivity = (CallRoutineExActivity)obj;

            if (lActivity.RoutineType == null)
            {
                ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.StateRoutineTypeNotSpecified);
                lValidationError.PropertyName = "RoutineType";
                lErrors.Add(lValidationError);
                return lErrors;
            }

            // When looking up the type by this name alone finds nothing, the compiled-in
            // IStateRoutine interface is used for the check.
            Type lStateRoutine = Type.GetType("IStateRoutine");
            if (lStateRoutine == null)
            {
                lStateRoutine = typeof(IStateRoutine);
            }
            if (!(lStateRoutine.IsAssignableFrom(lActivity.RoutineType)))
            {
                ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.IncorrectStateRoutineType);
                lValidationError.PropertyName = "RoutineType";
                lErrors.Add(lValidationError);
                return lErrors;
            }

            string[] lResults = lActivity.GetTargetRoutinePossibleResults();
            // A null array of possible results means no result check is made and no per-result
            // errors are added.
            if (lResults != null)
            {
                // A copy is taken so that results can be struck off as commands claim them;
                // whatever stays in the list is unhandled. For results {"Ok","Fail"} and one child
                // with RoutineResult "Ok", only "Fail" is reported.
                List<string> lResultList = new List<string>(lResults);

                // Only enabled children count, and children of any other type are passed over.
                foreach (Activity lChildActivity in lActivity.EnabledActivities)
                {
                    RoutineCommandActivity lCommandActivity = lChildActivity as RoutineCommandActivity;
                    if (lCommandActivity != null)
                    {
                        if (lCommandActivity.RoutineResult != null)
                        {
                            if (lResultList.Contains(lCommandActivity.RoutineResult))
                            {
                                lResultList.Remove(lCommandActivity.RoutineResult);
                            }
                        }
                    }
                }

                foreach (string lResult in lResultList)
                {
                    // Each unhandled result gives its own error, with the result text put into the
                    // message.
                    ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.StateRoutineResultNotProcessed, lResult);
                    lErrors.Add(lValidationError);
                }
            }

            return lErrors;
        }
    }
}
