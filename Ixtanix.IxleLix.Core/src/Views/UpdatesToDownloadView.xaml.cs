using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for UpdatesToDownloadView.xaml
    /// </summary>
    public partial class UpdatesToDownloadView : UserControl
    {
        public UpdatesToDownloadView()
        {
    		// Builds the view from markup; nothing else runs on construction.
    		InitializeComponent();
    	}
    }
}
