/*
 * Code-behind for a WPF user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for ShowMessageAndWaitView.xaml
    /// </summary>
    public partial class ShowMessageAndWaitView : UserControl
    {
        #region Public Methods
        public ShowMessageAndWaitView()
        {
            // Creates the elements the XAML declares before the control is shown.
            InitializeComponent();
        }

        #endregion
    }
}
