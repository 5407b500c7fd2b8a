using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for DAKListEditView.xaml
    /// </summary>
    public partial class DAKListEditView : UserControl
    {
        public DAKListEditView()
        {
            // Loads the XAML markup; this control has no logic beyond its markup.
            InitializeComponent();
        }
    }
}
