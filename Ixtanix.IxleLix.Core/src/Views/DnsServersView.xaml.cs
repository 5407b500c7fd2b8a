using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for DnsServersView.xaml
    /// </summary>
    public partial class DnsServersView : UserControl
    {
        public DnsServersView()
        {
            // Loads the markup; no elements are named for access from code.
            InitializeComponent();
        }
    }
}
