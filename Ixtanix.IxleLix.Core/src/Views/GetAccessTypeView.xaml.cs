/*
 * Code-behind for a WPF user control whose behaviour is declared entirely in XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for GetAccessTypeView.xaml
    /// </summary>
    public partial class GetAccessTypeView : UserControl
    {
        #region Public Methods
        public GetAccessTypeView()
        {
            // Builds the elements the XAML declares.
            InitializeComponent();
        }

        #endregion
    }
}
