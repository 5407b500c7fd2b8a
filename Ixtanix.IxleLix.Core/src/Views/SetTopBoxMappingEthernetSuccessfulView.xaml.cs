/*
 * Code-behind for a WPF user control whose layout and behaviour are set entirely in XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for SetTopBoxMappingEthernetSuccessfulView.xaml
    /// </summary>
    public partial class SetTopBoxMappingEthernetSuccessfulView : UserControl
    {
        #region Public Methods

        public SetTopBoxMappingEthernetSuccessfulView()
        {
            // Builds the control's element tree from its XAML markup.
            InitializeComponent();
        }

        #endregion
    }
}
