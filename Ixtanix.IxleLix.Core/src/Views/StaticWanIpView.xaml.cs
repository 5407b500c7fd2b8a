using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for StaticWanIpView.xaml
    /// </summary>
    public partial class StaticWanIpView : UserControl
    {
        public StaticWanIpView()
        {
            // Loads the XAML layout; all content and bindings come from the markup.
            InitializeComponent();
        }
    }
}
