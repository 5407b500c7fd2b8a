/*
 * Code-behind for a WPF user control that does nothing beyond loading its XAML markup.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for CommandBarView.xaml
    /// </summary>
    public partial class CommandBarView : UserControl
    {
        #region Public Methods

        public CommandBarView()
        {
            // Builds the elements declared in the XAML.
            InitializeComponent();
        }

        #endregion
    }
}
