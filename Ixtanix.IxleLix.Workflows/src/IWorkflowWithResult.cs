namespace Ixtanix.IxleLix.Workflows
{
    /// <summary>
    /// Indicates the result of a worflow
    /// </summary>
    public enum WorkflowResultEnum
    {
        /// <summary>
        /// Indicates that the workflow FAILED or was CANCELLED
        /// </summary>
        FailedOrCancelled = 0,

        /// <summary>
        /// Indicates that the workflow SUCCEEDED
        /// </summary>
        Succeeded = 1
    }

    /// <summary>
    /// Implemented by all workflows that have a distinct result. If a workflow FAILED or was CANCELLED, it's 
    /// result is set to WorkflowResult.Failed, else WorkflowResult.Succeeded
    /// </summary>
    internal interface IWorkflowWithResult
    {
        /// <summary>
        /// Gets or sets the result of the workflow (typically set when the workflow completes)
        /// </summary>
        WorkflowResultEnum WorkflowResult { get; set; }
    }
}
