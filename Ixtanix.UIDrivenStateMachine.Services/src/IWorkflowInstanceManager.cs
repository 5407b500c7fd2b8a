/*
 * Creates Windows Workflow instances by type, optionally with named parameters, and finds an
 * existing instance by its id.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;
    using System.Collections.Generic;
    using System.Workflow.Runtime;

    public interface IWorkflowInstanceManager
    {
        WorkflowInstance CreateWorkflow(Type aWorkflowType);
        WorkflowInstance CreateWorkflow(Type aWorkflowType, Dictionary<string, object> aNamedParameters);
        WorkflowInstance GetWorkflow(Guid aInstanceId);
    }
}
