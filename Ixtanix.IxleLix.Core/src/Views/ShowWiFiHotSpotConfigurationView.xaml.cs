/*
 * WPF user control code-behind; its constructor only calls InitializeComponent, which builds the
 * control from its XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for ShowWiFiHotSpotConfigurationView.xaml
    /// </summary>
    public partial class ShowWiFiHotSpotConfigurationView : UserControl
    {
        public ShowWiFiHotSpotConfigurationView()
        {
            InitializeComponent();
        }
    }
}
