using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for GetMacAddressView.xaml
    /// </summary>
    public partial class GetMacAddressView : UserControl
    {
        public GetMacAddressView()
        {
            // Creates the XAML-declared elements; nothing else is set up in code here.
            InitializeComponent();
        }
    }
}
