/*
 * Code-behind for a WPF user control that only loads its XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for MessageBoxView.xaml
    /// </summary>
    public partial class MessageBoxView : UserControl
    {
        #region Public Methods

        public MessageBoxView()
        {
            // Creates the elements declared in the markup.
            InitializeComponent();
        }

        #endregion
    }
}
