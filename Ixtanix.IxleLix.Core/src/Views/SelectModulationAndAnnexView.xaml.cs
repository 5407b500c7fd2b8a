/*
 * Code-behind for a WPF user control whose content and bindings are defined in XAML.
 */
using System.Windows.Controls;


namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for SelectModulationAndAnnexView.xaml
    /// </summary>
    public partial class SelectModulationAndAnnexView : UserControl
    {
        #region Public Methods
        public SelectModulationAndAnnexView()
        {
            // Loads the markup and builds its elements.
            InitializeComponent();
        }

        #endregion
    }
}
