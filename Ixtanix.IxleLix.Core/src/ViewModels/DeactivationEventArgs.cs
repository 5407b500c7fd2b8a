using System;

namespace Ixtanix.IxleLix.Core.ViewModels {

    /// <summary>
    /// EventArgs for the  Deactivated event.
    /// </summary>
    public class DeactivationEventArgs : EventArgs {

        #region WasClosed ---------------------------------------------------------

        /// <summary>
        /// False covers both cancel and any other kind of deactivation.
        /// </summary>
        bool _WasClosed;

        /// <summary>
        /// True if the view model was closed, false if cancelled or otherwise deactivated.
        /// </summary>
        public bool WasClosed {
            get {
                return _WasClosed;
            }
            set {
                _WasClosed = value;
            }
        }

        #endregion WasClosed

    }
}
