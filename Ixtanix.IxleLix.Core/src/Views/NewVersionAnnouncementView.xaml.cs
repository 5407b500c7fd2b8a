/*
 * Code-behind for a WPF user control that adds no behaviour beyond its XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for NewVersionAnnouncementView.xaml
    /// </summary>
    public partial class NewVersionAnnouncementView : UserControl
    {
        #region Public Methods
        public NewVersionAnnouncementView()
        {
            // Loads the markup and creates the named elements.
            InitializeComponent();
        }

        #endregion
    }
}
