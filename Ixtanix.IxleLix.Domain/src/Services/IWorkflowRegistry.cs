using System;
using System.Workflow.Activities;

namespace Ixtanix.IxleLix.Domain.Services
{
    /// <summary>
    /// Maps workflow keys from configuration scenarios to workflow types.
    /// </summary>
    public interface IWorkflowRegistry
    {
        /// <summary>
        /// Returns workflow type using a workflow "key" value.
        /// </summary>
        /// <param name="aWorkflowKey">Workflow key.</param>
        /// <remarks>Workflow KEY means the type full name with postfix "v1",
        /// that identifies workflow version.</remarks>
        Type GetWorkflowType(string aWorkflowKey);
    }
}
