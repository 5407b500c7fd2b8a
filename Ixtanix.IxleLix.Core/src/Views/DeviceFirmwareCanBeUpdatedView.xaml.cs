/*
 * Code-behind for a WPF user control whose layout and bindings are all in its XAML.
 */
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for DeviceFirmwareCanBeUpdatedView.xaml
    /// </summary>
    public partial class DeviceFirmwareCanBeUpdatedView : UserControl
    {
        #region Public Methods

        public DeviceFirmwareCanBeUpdatedView()
        {
            // Creates the XAML-declared elements; named elements exist only after this call
            // returns.
            InitializeComponent();
        }

        #endregion
    }
}
