/*
 * Code-behind for a WPF user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for PvcStaticWanIpView.xaml
    /// </summary>
    public partial class PvcStaticWanIpView : UserControl
    {
        #region Public Methods
        public PvcStaticWanIpView()
        {
            // Creates the elements declared in the XAML.
            InitializeComponent();
        }

        #endregion
    }
}
