namespace Ixtanix.IxleLix.Domain.Model
{
    /// <summary>
    /// Represents the status of the operation performed during wizard execution.
    /// </summary>
    public enum ProgressItemStatusEnum
    {
        /// <summary>
        /// Initial state before the operation runs; the last three values are final states.
        /// </summary>
        NotExecuted,
        Executing,
        Succeeded,
        FailedWithError,
        Canceled
    }
}
