/*
 * Validates a CallWorkflowActivity at design or compile time. It checks that TargetWorkflow is an
 * Activity type, tries to construct the type, and checks that every parameter binding names a
 * public property of that type. When a target type has no assembly, it tries the same full name
 * from the project's local assembly first. With no target set, only the base validation errors are
 * returned.
 */
using System;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;
using System.Reflection;

namespace Ixtanix.UIDrivenStateMachine.Validation
{
    /// <summary>
    /// Provides custom validation for the CallWorkflowActivity object. 
    /// </summary>
    sealed internal class CallWorkflowActivityValidator : ActivityValidator
    {
        public override ValidationErrorCollection Validate(ValidationManager aManager, object aObj)
        {
            if(aObj == null)
                throw new ArgumentNullException("aObj");

            // Starts from the base validator's errors and appends every finding to that same
            // collection.
            ValidationErrorCollection lErrors = base.Validate(aManager, aObj);
            CallWorkflowActivity lCallWorkflowActivity = (CallWorkflowActivity)aObj;
            if(lCallWorkflowActivity.TargetWorkflow == null)
                return lErrors;

                    // The type provider is required; if it is missing, an exception is thrown
                    // rather than a validation error being added.
                    ITypeProvider lTypeProvider = (ITypeProvider)aManager.GetService(typeof(ITypeProvider));
                    if(lTypeProvider == null)
                        throw new InvalidOperationException("Can not get ITypeProvider service");

                    Type lTargetWorkflowType = lCallWorkflowActivity.TargetWorkflow;
                    if(lTargetWorkflowType.Assembly == null && lTypeProvider.LocalAssembly != null) //this could happen if workflow is created in C#,because they don't have fully qualifed type. 
                    {
                        //try to use local type if possible.
                        Type lLocalWorkflowType = lTypeProvider.LocalAssembly.GetType(lTargetWorkflowType.FullName);
                        // The local type replaces the original only when the local assembly
                        // actually defines that full name; otherwise the original type is kept.
                        if(lLocalWorkflowType != null)
                            lTargetWorkflowType = lLocalWorkflowType;
                    }

                    // A target that is not an Activity gets one error and validation stops here,
                    // skipping the construction and binding checks.
                    if(!TypeProvider.IsAssignable(typeof (Activity), lTargetWorkflowType))
                    {
                        ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.TargetWorkflowNotActivity);
                        lValidationError.PropertyName = "TargetWorkflow";
                        lErrors.Add(lValidationError);
                        return lErrors;
                    }

                    //Verify that parameter bindings validate
                    Activity lActivity = null;
                    try
                    {
                        // A construction failure is reported with the exception type's full name,
                        // but the binding checks below still run.
                        lActivity = Activator.CreateInstance(lTargetWorkflowType) as Activity;
                    }
                    catch(Exception ex)
                    {
                        ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.TargetWorkflowCanNotInstantiate, ex.GetType().FullName);
                        lValidationError.PropertyName = "TargetWorkflow";
                        lErrors.Add(lValidationError);
                    }

                    foreach(WorkflowParameterBinding lWorkflowParameterBinding in lCallWorkflowActivity.ParameterBindings)
                    {
                        // Each binding's ParameterName must exactly match a public property of the
                        // target type; every name without a match adds its own error.
                        PropertyInfo lPropertyInfo = lTargetWorkflowType.GetProperty(lWorkflowParameterBinding.ParameterName);
                        if (lPropertyInfo == null)
                        {
                            ValidationError lValidationError = ValidationErrors.CreateValidationError(ValidationErrors.CallWorkflowParameterBindingPropertyNotFound, lWorkflowParameterBinding.ParameterName);
                            lErrors.Add(lValidationError);
                        }
                    }
                    return lErrors;
        }
    }
}
