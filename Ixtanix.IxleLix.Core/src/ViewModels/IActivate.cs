namespace Ixtanix.IxleLix.Core.ViewModels
{
    /// <summary>
    /// Denotes an instance which requires activation.
    /// </summary>
    public interface IActivate
    {
        void Activate();
    }
}
