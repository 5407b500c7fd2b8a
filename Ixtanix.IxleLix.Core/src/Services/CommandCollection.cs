/*
 * An observable list of commands with a non-generic type and a parameterless constructor, so it
 * can be created directly in XAML.
 */
using System.Windows.Input;

namespace Ixtanix.IxleLix.Core.Services
{
    using System.Collections.ObjectModel;

    public class CommandCollection : ObservableCollection<ICommand>
    {
        #region Constructors and Destructors

        public CommandCollection()
        {
        }

        #endregion
    }
}
