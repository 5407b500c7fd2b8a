/*
 * Code-behind for a WPF user control; all it does is call InitializeComponent so the XAML-defined
 * content is created.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for EnterPasswordWithConfirmationView.xaml
    /// </summary>
    public partial class EnterPasswordWithConfirmationView
        : UserControl
    {
        public EnterPasswordWithConfirmationView()
        {
            InitializeComponent();
        }
    }
}
