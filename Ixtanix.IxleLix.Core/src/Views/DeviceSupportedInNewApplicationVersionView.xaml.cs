/*
 * Code-behind for a WPF user control that has no logic of its own beyond loading markup.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for DeviceSupportedInNewApplicationVersionView.xaml
    /// </summary>
    public partial class DeviceSupportedInNewApplicationVersionView : UserControl
    {
        public DeviceSupportedInNewApplicationVersionView()
        {
            // Loads the control's XAML and builds its element tree.
            InitializeComponent();
        }
    }
}
