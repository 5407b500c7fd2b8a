#pragma warning disable 1591

namespace Ixtanix.IxleLix.Core.Views {
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    /// <summary>
    /// WiFiHotSpotConfigurationView
    /// </summary>
    public class WiFiHotSpotConfigurationView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {

        private bool _contentLoaded;

        /// <summary>
        /// WiFiHotSpotConfigurationView Constructor
        /// </summary>
        public WiFiHotSpotConfigurationView() {
            this.InitializeComponent();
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
            System.Uri resourceLocator = new System.Uri("/Ixtanix.IxleLix.Core;component/views/wifihotspot/wifihotspotconfigurationview.xa" +
                    "ml", System.UriKind.Relative);

            #line 1 "..\..\..\Views\WiFiHotSpot\WiFiHotSpotConfigurationView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocator);

            #line default
            #line hidden
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
