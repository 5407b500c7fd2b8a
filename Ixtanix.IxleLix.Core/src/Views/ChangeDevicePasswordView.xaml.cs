/*
 * Code-behind for a WPF user control; its constructor only calls InitializeComponent, which loads
 * the control's XAML markup.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for ChangeDevicePasswordView.xaml
    /// </summary>
    public partial class ChangeDevicePasswordView : UserControl
    {
        public ChangeDevicePasswordView()
        {
            InitializeComponent();
        }
    }
}
