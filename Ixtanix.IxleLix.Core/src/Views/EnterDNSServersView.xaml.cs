using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for EnterDNSServersView.xaml
    /// </summary>
    public partial class EnterDNSServersView : UserControl
    {
        public EnterDNSServersView()
        {
            // Loads the XAML markup; this control has no logic beyond its markup.
            InitializeComponent();
        }
    }
}
