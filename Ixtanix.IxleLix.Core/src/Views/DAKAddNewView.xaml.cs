using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for DAKAddNewView.xaml
    /// </summary>
    public partial class DAKAddNewView : UserControl
    {
        public DAKAddNewView()
        {
            // Creates the XAML-declared elements; named elements are unavailable before this call.
            InitializeComponent();
        }
    }
}
