using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for SetTopBoxMappingView.xaml
    /// </summary>
    public partial class SetTopBoxMappingView : UserControl
    {
        public SetTopBoxMappingView()
        {
            // Loads the XAML markup; this control keeps no state in its code-behind.
            InitializeComponent();
        }
    }
}
