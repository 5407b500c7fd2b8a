/*
 * Code-behind for a WPF user control; the constructor calls InitializeComponent to load the XAML
 * and holds no logic.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for HomePlugModeSelectionView.xaml
    /// </summary>
    public partial class HomePlugModeSelectionView : UserControl
    {
        public HomePlugModeSelectionView()
        {
            InitializeComponent();
        }
    }
}
