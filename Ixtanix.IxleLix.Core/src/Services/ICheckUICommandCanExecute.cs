namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// A view model that decides whether a UI command (its name in upper case) can execute.
    /// </summary>
    public interface ICheckUICommandCanExecute
    {
        bool CheckUICommandCanExecute(string aUICommand);
    }
}
