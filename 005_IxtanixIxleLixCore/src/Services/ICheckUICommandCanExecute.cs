namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// View model, решающая, доступна ли UI-команда (имя команды в верхнем регистре).
    /// </summary>
    public interface ICheckUICommandCanExecute
    {
        bool CheckUICommandCanExecute(string aUICommand);
    }
}
