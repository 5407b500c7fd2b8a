/*
 * Code-behind for a WPF user control; the only logic is the constructor's InitializeComponent call
 * that loads its XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for QuickInfoAdslErrorDetailsView.xaml
    /// </summary>
    public partial class QuickInfoAdslErrorDetailsView : UserControl
    {
        public QuickInfoAdslErrorDetailsView()
        {
            InitializeComponent();
        }
    }
}
