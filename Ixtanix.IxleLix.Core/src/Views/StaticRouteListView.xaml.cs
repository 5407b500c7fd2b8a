using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for StaticRouteListView.xaml
    /// </summary>
    public partial class StaticRouteListView : UserControl
    {
        public StaticRouteListView()
        {
            // Loads the XAML layout; this control keeps no state in its code-behind.
            InitializeComponent();
        }
    }
}
