/*
 * Code-behind for a WPF user control that has no logic apart from loading its XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for SetTopBoxMappingEthernetWanView.xaml
    /// </summary>
    public partial class SetTopBoxMappingEthernetWanView : UserControl
    {
        #region Public Methods

        public SetTopBoxMappingEthernetWanView()
        {
            // Loads the markup and creates its named elements.
            InitializeComponent();
        }

        #endregion
    }
}
