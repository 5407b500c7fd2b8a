namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for StaticRouteView.xaml
    /// </summary>
    public partial class StaticRouteView
    {
        public StaticRouteView()
        {
            // Builds the view from its markup; a template creates it through this constructor.
            InitializeComponent();
        }
    }
}
