/*
 * WPF user control code-behind whose sole work is the InitializeComponent call in its constructor,
 * which builds the control from XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for HomePlugTurnedOnConfigurationFinishedView.xaml
    /// </summary>
    public partial class HomePlugTurnedOnConfigurationFinishedView : UserControl
    {
        public HomePlugTurnedOnConfigurationFinishedView()
        {
            InitializeComponent();
        }
    }
}
