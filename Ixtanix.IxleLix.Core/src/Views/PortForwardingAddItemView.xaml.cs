/*
 * Code-behind for a WPF user control; its constructor only runs InitializeComponent to create the
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for PortForwardingAddItemView.xaml
    /// </summary>
    public partial class PortForwardingAddItemView : UserControl
    {
        public PortForwardingAddItemView()
        {
            InitializeComponent();
        }
    }
}
