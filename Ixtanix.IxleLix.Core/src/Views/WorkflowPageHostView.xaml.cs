namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for WorkflowPageHostView.xaml
    /// </summary>
    public partial class WorkflowPageHostView
    {
        public WorkflowPageHostView()
        {
            // Builds the view from its markup; a template creates it through this constructor.
            InitializeComponent();
        }
    }
}
