/*
 * WPF user control code-behind; the constructor loads the XAML markup through InitializeComponent
 * and adds nothing else.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for DiagnosticCompletedView.xaml
    /// </summary>
    public partial class DiagnosticCompletedView : UserControl
    {
        public DiagnosticCompletedView()
        {
            InitializeComponent();
        }
    }
}
