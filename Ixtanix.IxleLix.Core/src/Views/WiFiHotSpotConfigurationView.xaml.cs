namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for WiFiHotSpotConfigurationView.xaml
    /// </summary>
    public partial class WiFiHotSpotConfigurationView
    {
        public WiFiHotSpotConfigurationView()
        {
            // Builds the view from its markup; a template creates it through this constructor.
            InitializeComponent();
        }
    }
}
