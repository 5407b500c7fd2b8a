namespace Ixtanix.IxleLix.Core.ViewModels
{
    /// <summary>
    /// Denotes an instance which requires deactivation.
    /// </summary>
    public interface IDeactivate
    {
        void Deactivate(bool aClose);
    }
}
