/*
 * Code-behind for a WPF user control that does nothing beyond loading its XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for SetTopBoxMappingADSLSuccessfulView.xaml
    /// </summary>
    public partial class SetTopBoxMappingADSLSuccessfulView : UserControl
    {
        #region Public Methods

        public SetTopBoxMappingADSLSuccessfulView()
        {
            // Creates the XAML-declared elements; they are usable only after this call.
            InitializeComponent();
        }

        #endregion
    }
}
