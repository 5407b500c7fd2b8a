/*
 * Code-behind for a WPF user control whose content is defined wholly in XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for SetTopBoxMappingOnImageView.xaml
    /// </summary>
    public partial class SetTopBoxMappingOnImageView : UserControl
    {
        #region Public Methods

        public SetTopBoxMappingOnImageView()
        {
            // Builds the elements declared in the control's markup.
            InitializeComponent();
        }

        #endregion
    }
}
