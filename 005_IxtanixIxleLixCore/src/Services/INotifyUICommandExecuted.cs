namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// View model, уведомляемая о выполнении UI-команды.
    /// </summary>
    public interface INotifyUICommandExecuted
    {
        void NotifyUICommandExecuted(string aUICommand);
    }
}
