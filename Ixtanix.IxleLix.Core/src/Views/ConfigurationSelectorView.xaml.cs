/*
 * Code-behind for a WPF user control whose constructor just calls InitializeComponent to build the
 * control from XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSelectorView.xaml
    /// </summary>
    public partial class ConfigurationSelectorView : UserControl
    {
        public ConfigurationSelectorView()
        {
            InitializeComponent();
        }
    }
}
