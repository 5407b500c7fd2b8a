using System;
using System.Collections.Generic;
using System.Workflow.ComponentModel.Compiler;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
    /// <summary>
    /// Error codes and their message templates. Every code passed to CreateValidationError must
    /// have a message added in FillErrorMessages, or the lookup throws KeyNotFoundException.
    /// </summary>
    internal static class ValidationErrors
    {
        #region Error codes

        /// <summary>
        /// The error is used to notify about "PageName" is not specified.
        /// </summary>
        public const int PageNameNotSpecified = 11002;

        /// <summary>
        /// The error is used to notify about wrong child in UIStateActivity.
        /// </summary>
        public const int WrongChildActivityOfUIStateActivity = 11003;

        /// <summary>
        /// The error is used to notify about wrong parent in UIStateActivity.
        /// </summary>
        public const int WrongParentOfUIStateActivity = 11004;

        /// <summary>
        /// The error is used to notify about "Command" is not specified.
        /// </summary>
        public const int CommandNotSpecified = 11005;

        /// <summary>
        /// The error is used to notify about "TargetStateName" is not specified.
        /// </summary>
        public const int TargetStateNameNotSpecified = 11006;

        /// <summary>
        /// The error is used to notify about wrong parent in UICommandActivity.
        /// </summary>
        public const int WrongParentOfUICommandActivity = 11007;

        /// <summary>
        /// The error is used to notify about wrong child in UIDrivenStateMachineActivity.
        /// </summary>
        public const int WrongChildActivityOfUIDrivenStateMachineActivity = 11008;

        /// <summary>
        /// The error is used to notify about wrong parent in UIDrivenStateMachineActivity.
        /// </summary>
        public const int WrongParentOfUIDrivenStateMachineActivity = 11009;

        /// <summary>
        /// The error is used to notify about "TargetState activity type" is not something expected.
        /// Expected are counted: UIStateActivity, ProcessActivity, CallRoutineExActivity.
        /// </summary>
        public const int TargetStateTypeIsNotValid = 11010;

        /// <summary>
        /// The error is used to notify about "TargetStateName" is not specified in SetState.
        /// </summary>
        public const int SetStateActivityTargetStateNameNotSpecified = 11011;

        /// <summary>
        /// The error is used to notify about "TargetWorkflow" is not specified.
        /// </summary>
        public const int TargetWorkflowNotSpecified = 11012;

        /// <summary>
        /// The error is used to notify that it is impossible to instantiate the target workflow.
        /// </summary>
        public const int ImpossibleToInstantiateTargetWorkflow = 11013;

        /// <summary>
        /// The error is used to notify that the target workflow must be of a non-abstract Activity derived type with default constructor.
        /// </summary>
        public const int TargetWorkflowNotActivity = 11014;

        /// <summary>
        /// The error is used to notify that it is impossible to create an instance of the target workflow type.
        /// </summary>
        public const int TargetWorkflowCanNotInstantiate = 11015;

        /// <summary>
        /// The error is used to notify that there is no such property in parameter binding list in CallWorkflow activity.
        /// </summary>
        public const int CallWorkflowParameterBindingPropertyNotFound = 11016;

        /// <summary>
        /// The error is used to notify about "Command = Back" was specified as a value.
        /// </summary>
        public const int BackIsPredefinedCommand = 11017;

        /// <summary>
        /// The error is used to notify that a command was not found in the list of known commands.
        /// </summary>
        public const int CommandIsNotAllowed = 11018;

        /// <summary>
        /// The error is used to notify that the Initial state name is not specified.
        /// </summary>
        public const int InitialStateNameNotSpecified = 11019;

        /// <summary>
        /// The error is used to notify that the Completed state name is not specified.
        /// </summary>
        public const int CompletedStateNameNotSpecified = 11020;

        /// <summary>
        /// The error is used to notify that the ErrorId is not specified.
        /// </summary>
        public const int ErrorIdNotSpecified = 11021;

        /// <summary>
        /// The error is used to notify that parent contains UI Error Command Activities with similar ErrorId.
        /// </summary>
        public const int ParentContainsUIErrorCommandsWithSimilarErrorId = 11022;

        /// <summary>
        /// The error is used to notify that the RoutineCommand must be added only to CallRoutine activity.
        /// </summary>
        public const int WrongParentOfRoutineCommandActivity = 11023;

        /// <summary>
        /// The error is used to notify that parent contains activities with similar RoutineResult.
        /// </summary>
        public const int ParentContainsActivitiesWithSameRoutineResult = 11024;

        /// <summary>
        /// The error is used to notify that the routine results doesn't exists in RoutineResultsAttribute.
        /// </summary>
        public const int StateRoutineResultNotExists = 11025;

        /// <summary>
        /// The error is used to notify that the RoutineType is not set.
        /// </summary>
        public const int StateRoutineTypeNotSpecified = 11026;

        /// <summary>
        /// The message takes the result name as {0}.
        /// </summary>
        public const int StateRoutineResultNotProcessed = 11027;

        /// <summary>
        /// The error is used to notify that routine has incorrect type.
        /// </summary>
        public const int IncorrectStateRoutineType = 11028;

        #endregion

        /// <summary>
        /// The dictionary is filled once, when the type is first used. A duplicate code in
        /// FillErrorMessages would make Add throw, and the type would then fail to initialize.
        /// </summary>
        static ValidationErrors()
        {
            mErrorMessages = new Dictionary<int, String>();
            FillErrorMessages();
        }

        /// <summary>
        /// Save first error code to struct validation errors.
        /// The method validate error code value.
        /// </summary>
        private const int cFirstErrorCode = 11001;

        /// <summary>
        /// Store error messages corresponding to their error codes.
        /// </summary>
        private static readonly Dictionary<int, String> mErrorMessages;
        
        /// <summary>
        /// Codes must be strictly greater than 11001. For example, 11001 throws
        /// ArgumentOutOfRangeException, and 11002 is the lowest code accepted.
        /// </summary>
        public static ValidationError CreateValidationError(int aErrorCode)
        {
            if (!(aErrorCode > cFirstErrorCode))
            {
                throw new ArgumentOutOfRangeException("aErrorCode", aErrorCode, string.Format("Error code must be greater than {0}.", cFirstErrorCode));
            }

            // The message is used as it is. Any {0} placeholder stays in the text, so codes with
            // placeholders need an overload that takes arguments.
            string lMessage = ErrorMessages[aErrorCode];
            ValidationError lValidationError = new ValidationError(lMessage, aErrorCode);
            return lValidationError;
        }

        public static ValidationError CreateValidationError(int aErrorCode, object aArgument)
        {
            if (!(aErrorCode > cFirstErrorCode))
            {
                throw new ArgumentOutOfRangeException("aErrorCode", aErrorCode, string.Format("Error code must be greater than {0}.", cFirstErrorCode));
            }

            // string.Format throws FormatException if the template has a placeholder such as {1}
            // that this overload does not supply.
            string lMessage = string.Format(ErrorMessages[aErrorCode], aArgument);
            ValidationError lValidationError = new ValidationError(lMessage, aErrorCode);
            return lValidationError;
        }

        public static ValidationError CreateValidationError(int aErrorCode, object aArgument1, object aArgument2)
        {
            if (!(aErrorCode > cFirstErrorCode))
            {
                throw new ArgumentOutOfRangeException("aErrorCode", aErrorCode, string.Format("Error code must be greater than {0}.", cFirstErrorCode));
            }

            string lMessage = string.Format(ErrorMessages[aErrorCode], aArgument1, aArgument2);
            ValidationError lValidationError = new ValidationError(lMessage, aErrorCode);
            return lValidationError;
        }

        public static ValidationError CreateValidationError(int aErrorCode, object aArgument1, object aArgument2, object aArgument3)
        {
            if (!(aErrorCode > cFirstErrorCode))
            {
                throw new ArgumentOutOfRangeException("aErrorCode", aErrorCode, string.Format("Error code must be greater than {0}.", cFirstErrorCode));
            }

            string lMessage = string.Format(ErrorMessages[aErrorCode], aArgument1, aArgument2, aArgument3);
            ValidationError lValidationError = new ValidationError(lMessage, aErrorCode);
            return lValidationError;
        }

        /// <summary>
        /// The array is spread over the template placeholders; for example, {"a", "b"} fills {0}
        /// and {1}.
        /// </summary>
        public static ValidationError CreateValidationError(int aErrorCode, object[] aArguments)
        {
            if (!(aErrorCode > cFirstErrorCode))
            {
                throw new ArgumentOutOfRangeException("aErrorCode", aErrorCode, string.Format("Error code must be greater than {0}.", cFirstErrorCode));
            }

            string lMessage = string.Format(ErrorMessages[aErrorCode], aArguments);
            ValidationError lValidationError = new ValidationError(lMessage, aErrorCode);
            return lValidationError;
        }

        public static ValidationError CreateValidationError(int aErrorCode, IFormatProvider aFormatProvider, Object[] aArguments)
        {
            // Creates an error rather than a warning.
            return CreateValidationError(aErrorCode,false, aFormatProvider, aArguments);
        }

        public static ValidationError CreateValidationError(int aErrorCode, bool aIsWarning, IFormatProvider aFormatProvider, Object[] aArguments)
        {
            if (!(aErrorCode > cFirstErrorCode))
            {
                throw new ArgumentOutOfRangeException("aErrorCode", aErrorCode, string.Format("Error code must be greater than {0}.", cFirstErrorCode));
            }

            string lMessage = ErrorMessages[aErrorCode];
            // With a null format provider the template is not formatted and the arguments are
            // ignored, so the message keeps any {0} as it stands.
            if (aFormatProvider != null)
            {
                lMessage = string.Format(aFormatProvider, lMessage, aArguments);
            }
            // Only this overload can mark the result as a warning; all the others create errors.
            ValidationError lValidationError = new ValidationError(lMessage, aErrorCode, aIsWarning);
            return lValidationError;
        }

        /// <summary>
        /// Get the error message corresponding to the given error code.
        /// </summary>
        private static Dictionary<int, String> ErrorMessages
        {
            get
            {
                return mErrorMessages;
            }
        }

        /// <summary>
        /// Fill dictionary with error keys and messages.
        /// </summary>
        private static void FillErrorMessages()
        {
            // Every code constant needs exactly one entry here. Codes with {0} in their template
            // must be raised through an overload that passes arguments.
            ErrorMessages.Add(PageNameNotSpecified, "UIStateActivity.PageName must be specified.");
            ErrorMessages.Add(WrongChildActivityOfUIStateActivity, "All children of UIStateActivity must be of type UICommandActivity.");
            ErrorMessages.Add(WrongParentOfUIStateActivity, "Parent of UIStateActivity must be of type UIDrivenStateMachineActivity.");
            ErrorMessages.Add(CommandNotSpecified, "UICommandActivity.Command must be specified.");
            ErrorMessages.Add(TargetStateNameNotSpecified, "TargetStateName must be specified.");
            ErrorMessages.Add(WrongParentOfUICommandActivity, "Parent of UICommandActivity must be of type UIStateActivity.");
            ErrorMessages.Add(WrongChildActivityOfUIDrivenStateMachineActivity, "All children of UIDrivenStateMachineActivity must be of type UIStateActivity or ProcessActivity.");
            ErrorMessages.Add(WrongParentOfUIDrivenStateMachineActivity, "UIDrivenStateMachineActivity must be the root activity.");
            ErrorMessages.Add(TargetStateTypeIsNotValid, "Target state can be of type UIStateActivity or ProcessActivity or CallRoutineActivityEx only.");
            ErrorMessages.Add(SetStateActivityTargetStateNameNotSpecified, "SetStateActivity.TargetStateName must be specified.");
            ErrorMessages.Add(TargetWorkflowNotSpecified, "TargetWorkflow must be specified.");
            ErrorMessages.Add(ImpossibleToInstantiateTargetWorkflow, "Impossible to instantiate the target workflow.");
            ErrorMessages.Add(TargetWorkflowNotActivity, "TargetWorkflow must be of a non-abstract Activity derived type with default constructor.");
            ErrorMessages.Add(TargetWorkflowCanNotInstantiate, "Can not instantiate an instance of TargetWorkflow type. ExceptionType: {0}");
            ErrorMessages.Add(CallWorkflowParameterBindingPropertyNotFound, "Can not find property '{0}'.");
            ErrorMessages.Add(BackIsPredefinedCommand, "'Back' is predefined command and cannot be used in TargetStateName property.");
            ErrorMessages.Add(CommandIsNotAllowed, "Command '{0}' is unknown and not allowed.");
            ErrorMessages.Add(InitialStateNameNotSpecified, "Initial state name of UIDrivenStateMachine must be specified.");
            ErrorMessages.Add(CompletedStateNameNotSpecified, "Completed state name of UIDrivenStateMachine must be specified.");
            ErrorMessages.Add(ErrorIdNotSpecified, "ErrorId for UIErrorCommandActivity must be specified.");
            ErrorMessages.Add(ParentContainsUIErrorCommandsWithSimilarErrorId, "Parent contains UIErrorCommandActivity with similar ErrorId.");
            ErrorMessages.Add(WrongParentOfRoutineCommandActivity, "RoutineCommand can be added only to StateRoutineExActivity.");
            ErrorMessages.Add(ParentContainsActivitiesWithSameRoutineResult, "Parent contains Activity with similar RoutineResult.");
            ErrorMessages.Add(StateRoutineResultNotExists, "StateRoutine result doesn't exists in StateRoutineResultsAttribute enum.");
            ErrorMessages.Add(StateRoutineTypeNotSpecified, "Target RoutineType is not set.");
            ErrorMessages.Add(StateRoutineResultNotProcessed, "StateRoutine Result '{0}' is not processed by any RoutineCommand.");
            ErrorMessages.Add(IncorrectStateRoutineType, "RoutineType must be derived from IStateRoutine");
        }
    }
}
