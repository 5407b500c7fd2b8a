/*
 * Shows a page described by a UIRequest.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    public interface IUIService
    {
        void ShowPage(UIRequest aUIRequest);
    }
}
