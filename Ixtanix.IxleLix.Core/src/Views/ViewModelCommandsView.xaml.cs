/*
 * WPF user control code-behind; the constructor calls InitializeComponent to load the XAML and
 * adds no logic.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for ViewModelCommandsView.xaml
    /// </summary>
    public partial class ViewModelCommandsView : UserControl
    {
        public ViewModelCommandsView()
        {
            InitializeComponent();
        }
    }
}
