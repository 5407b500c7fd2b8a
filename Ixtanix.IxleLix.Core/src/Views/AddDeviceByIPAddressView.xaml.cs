/*
 * Code-behind for a user control that, once loaded and so part of the visual tree, takes keyboard
 * focus so key input reaches it without a click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for AddDeviceByIPAddressView.xaml
    /// </summary>
    public partial class AddDeviceByIPAddressView : UserControl
    {
        #region c'Tor
        
        public AddDeviceByIPAddressView()
        {
            InitializeComponent();
            Loaded += ViewLoaded;
        }

        #endregion

        #region Event Handlers

        private void ViewLoaded(object aSender, RoutedEventArgs aEventArgs)
        {
            Keyboard.Focus(this);
        }

        #endregion
    }
}
