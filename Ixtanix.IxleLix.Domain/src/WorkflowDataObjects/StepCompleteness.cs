/*
 * Completion state of a workflow step; Unfinished is the default value.
 */
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects
{
    public enum StepCompleteness
    {
        Unfinished,
        Successful,
        Failed
    }
}
