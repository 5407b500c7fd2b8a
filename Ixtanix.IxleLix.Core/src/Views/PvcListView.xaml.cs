/*
 * Code-behind for a list view that loads its XAML and turns a mouse double-click into the
 * PvcListViewModel's edit command.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Ixtanix.IxleLix.Core.ViewModels.Adsl;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for PvcListView.xaml
    /// </summary>
    public partial class PvcListView : UserControl
    {
        #region Public Methods

        public PvcListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Double-click handler hooked up in the XAML. It checks CanExecute first, so the command
        /// runs only when the view model allows it, and no parameter is passed.
        /// </summary>
        private void PvcListDoubleClick(object aSender, MouseButtonEventArgs aEventArgs)
        {
            // The DataContext is expected to be a PvcListViewModel.
            var viewModel = this.DataContext as PvcListViewModel;
            if (viewModel.EditPvcCommand.CanExecute(null))
                viewModel.EditPvcCommand.Execute(null);
        }

        #endregion
    }
}
