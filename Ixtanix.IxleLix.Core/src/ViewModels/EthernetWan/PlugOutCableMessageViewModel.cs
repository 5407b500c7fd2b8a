using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.ViewModels.EthernetWan
{
    /// <summary>
    /// Waits until the device reports the WAN cable as pulled out.
    /// </summary>
    public class PlugOutCableMessageViewModel : WanStatusWaitingMessageViewModel
    {
        #region Private Constants

        /// <summary>
        /// 定義常數cCableDisconnectedStatus
        /// </summary>
        private const string cCableDisconnectedStatus = "CableDisconnected";

        #endregion Private Constants

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugOutCableMessageViewModel"/> class.
        /// </summary>
        /// <param name="aErrorInfo">The error info.</param>
        public PlugOutCableMessageViewModel(ErrorInfo aErrorInfo)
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
                // Must equal the WanStatus value the device reports once the cable is out.
                return cCableDisconnectedStatus;
            }
        }

        #endregion Protected Properties
    }
}
