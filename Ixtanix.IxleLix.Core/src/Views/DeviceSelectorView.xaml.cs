using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for DeviceSelectorView.xaml
    /// </summary>
    public partial class DeviceSelectorView : UserControl
    {
        public DeviceSelectorView()
        {
            // Builds the XAML-defined tree; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
