/*
 * Exposes a settable ErrorInfo slot on workflow data.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    public interface IWorkflowData
    {
        ErrorInfo ErrorInfo { get; set; }
    }
}
