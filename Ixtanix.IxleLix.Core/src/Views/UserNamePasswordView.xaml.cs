using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for UserNamePasswordView.xaml
    /// </summary>
    public partial class UserNamePasswordView : UserControl
    {
        public UserNamePasswordView()
        {
            // Builds the XAML-defined tree; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
