/*
 * WPF user control code-behind with no logic of its own beyond loading its XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationScenarioSelectorView.xaml
    /// </summary>
    public partial class ConfigurationScenarioSelectorView : UserControl
    {
        public ConfigurationScenarioSelectorView()
        {
            InitializeComponent();
        }
    }
}
