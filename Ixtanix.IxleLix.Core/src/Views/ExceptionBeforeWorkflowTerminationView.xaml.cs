/*
 * WPF user control code-behind with only a constructor, which calls InitializeComponent to load
 * the control's XAML markup.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for ExceptionBeforeWorkflowTerminationView.xaml
    /// </summary>
    public partial class ExceptionBeforeWorkflowTerminationView : UserControl
    {
        public ExceptionBeforeWorkflowTerminationView()
        {
            InitializeComponent();
        }
    }
}
