/*
 * Code-behind for a WPF user control whose content comes wholly from its XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for PortForwardingSuccessfulView.xaml
    /// </summary>
    public partial class PortForwardingSuccessfulView : UserControl
    {
        #region Public Methods
        public PortForwardingSuccessfulView()
        {
            // Builds the control's elements from the markup.
            InitializeComponent();
        }

        #endregion
    }
}
