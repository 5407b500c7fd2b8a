namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// A view model notified when a UI command has executed.
    /// </summary>
    public interface INotifyUICommandExecuted
    {
        void NotifyUICommandExecuted(string aUICommand);
    }
}
