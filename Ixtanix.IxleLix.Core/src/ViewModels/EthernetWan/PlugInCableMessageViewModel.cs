using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.ViewModels.EthernetWan
{
    /// <summary>
    /// Waits until the device reports the WAN cable as plugged in.
    /// </summary>
    public class PlugInCableMessageViewModel : WanStatusWaitingMessageViewModel
    {
        #region Private Constants

        /// <summary>
        /// 定義常數cCableConnectedStatus
        /// </summary>
        private const string cCableConnectedStatus = "CableConnected";

        #endregion Private Constants

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInCableMessageViewModel"/> class.
        /// </summary>
        /// <param name="aErrorInfo">The error info.</param>
        public PlugInCableMessageViewModel(ErrorInfo aErrorInfo)
            : base(aErrorInfo)
        {
        }

        #endregion Constructors

        #region Protected Properties

        /// <summary>
        /// Gets the waiting wan status.
        /// </summary>
        /// <value>The waiting wan status.</value>
        protected override string WaitingWanStatus
        {
            get
            {
                // Must equal the WanStatus value the device reports once the cable is in.
                return cCableConnectedStatus;
            }
        }

        #endregion Protected Properties
    }
}
