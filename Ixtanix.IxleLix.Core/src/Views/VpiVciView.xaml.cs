/*
 * Code-behind for a WPF user control that loads its XAML and nothing more.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for VpiVciView.xaml
    /// </summary>
    public partial class VpiVciView : UserControl
    {
        #region Public Methods
        public VpiVciView()
        {
            // Builds the control's elements from the markup.
            InitializeComponent();
        }

        #endregion
    }
}
