using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for ErrorInfoView.xaml
    /// </summary>
    public partial class ErrorInfoView : UserControl
    {
        public ErrorInfoView()
        {
            // Creates the XAML-declared elements; nothing else is set up in code here.
            InitializeComponent();
        }
    }
}
