#pragma warning disable 1591

namespace Ixtanix.IxleLix.Core.Windows {
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    /// <summary>
    /// PopupWindow
    /// </summary>
    public class PopupWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {

        private bool _contentLoaded;

        /// <summary>
        /// PopupWindow Constructor
        /// </summary>
        public PopupWindow() {
            this.InitializeComponent();
        }

        private void ApplicationCommandsCloseCommandExecuted(object aSender, System.Windows.Input.ExecutedRoutedEventArgs aEventArgs) {

            #line 20 "..\..\..\Windows\PopupWindow.xaml"
            this.Close();

            #line default
            #line hidden
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocator = new System.Uri("/Ixtanix.IxleLix.Core;component/windows/popupwindow.xaml", System.UriKind.Relative);

            #line 1 "..\..\..\Windows\PopupWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocator);

            #line default
            #line hidden
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 19 "..\..\..\Windows\PopupWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.ApplicationCommandsCloseCommandExecuted);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
