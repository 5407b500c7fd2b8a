/*
 * Code-behind for the main window style that lets the user drag the window by pressing the left
 * mouse button on an element of its template.
 */
using System.Windows;
using System.Windows.Input;

namespace Ixtanix.IxleLix.Core.Themes.Theme01 {

    public partial class MainWindowStyle {

        #region Constructors and Destructors

        public MainWindowStyle() {

            InitializeComponent();

        }

        #endregion

        #region Methods

        void WindowMouseDown(object aSender, 
            MouseButtonEventArgs aEventArgs) {

            // DragMove only works while the left button is down, so other buttons return early.
            if (aEventArgs.LeftButton != MouseButtonState.Pressed) {

                return;

            } //if

            // The sender must sit directly in the window's control template, since its
            // TemplatedParent is cast to Window.
            var window = (Window) ((FrameworkElement) aSender).TemplatedParent;

            window.DragMove();

        } //WindowMouseDown

        #endregion

    } //MainWindowStyle

}
