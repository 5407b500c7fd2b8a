/*
 * Code-behind for a WPF user control whose constructor just loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for UnhandledExceptionView.xaml
    /// </summary>
    public partial class UnhandledExceptionView : UserControl
    {
        public UnhandledExceptionView()
        {
            InitializeComponent();
        }
    }
}
