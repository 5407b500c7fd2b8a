/*
 * WPF user control code-behind with a constructor that calls InitializeComponent to load the XAML
 * and nothing more.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for PortForwardingListEditView.xaml
    /// </summary>
    public partial class PortForwardingListEditView : UserControl
    {
        public PortForwardingListEditView()
        {
            InitializeComponent();
        }
    }
}
