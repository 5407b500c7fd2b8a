using System;
using System.Windows.Input;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.ViewModels.EthernetWan
{
    /// <summary>
    /// Base for wizard steps that wait for the WAN status to reach WaitingWanStatus, polling the
    /// device over telnet on a background worker until it matches or the user cancels.
    /// </summary>
    public abstract class WanStatusWaitingMessageViewModel : ShowMessageAndWaitViewModel
    {
        #region Private Constants

        /// <summary>
        /// 定義常數cGetWanStatusCommandName
        /// </summary>
        private const string cGetWanStatusCommandName = "GetWanStatus";

        /// <summary>
        /// 定義常數cWanStatusVariableName
        /// </summary>
        private const string cWanStatusVariableName = "WanStatus";

        #endregion Private Constants

        #region Fields

        /// <summary>
        /// 宣告mBackgroundWorker
        /// </summary>
        private System.ComponentModel.BackgroundWorker mBackgroundWorker;

        /// <summary>
        /// 宣告mCancelCommand
        /// </summary>
        private RelayCommand mCancelCommand;

        #endregion Fields

        #region Protected Properties

        /// <summary>
        /// Gets the waiting wan status.
        /// </summary>
        /// <value>The waiting wan status.</value>
        protected abstract string WaitingWanStatus { get; }

        #endregion Protected Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WanStatusWaitingMessageViewModel"/> class.
        /// </summary>
        /// <param name="aErrorInfo">The error info.</param>
        protected WanStatusWaitingMessageViewModel(ErrorInfo aErrorInfo)
            : base(aErrorInfo)
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        /// <value>The cancel command.</value>
        public ICommand CancelCommand
        {
            get
            {
                // Cancel is only enabled while IsWaiting is true; the command is built once and
                // reused.
                return mCancelCommand ?? (mCancelCommand = new RelayCommand(CancelCommandExecuted,
                                                                   aCommand => IsWaiting)
                                                               {
                                                                       Text = Localizable.UICancel,
                                                                       Description = Localizable.CancelWaiting
                                                               });
            }
        }

        #endregion Public Properties

        #region Overridden Methods

        /// <summary>
        /// Determines whether [is command visible] [the specified command name].
        /// </summary>
        /// <param name="aCommand">The command.</param>
        /// <returns><c>true</c> if [is command visible] [the specified command name]; otherwise, <c>false</c>.</returns>
        public override bool IsCommandVisible(string aCommand)
        {
            // Hides every command of the base step, so none of them is shown while waiting.
            return false;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is canceled.
        /// </summary>
        /// <value><c>true</c> if this instance is canceled; otherwise, <c>false</c>.</value>
        protected bool IsCanceled { get; private set; }

        /// <summary>
        /// Gets the UI command on terminate waiting.
        /// </summary>
        /// <value>The UI command on terminate waiting.</value>
        protected override string UICommandOnTerminateWaiting
        {
            get
            {
                // Picks the wizard command sent when waiting ends: CANCEL if the user cancelled,
                // else NEXT, including when polling stopped on an exception.
                var lCommand = IsCanceled ? "CANCEL" : "NEXT";
                return lCommand;
            }
        }

        /// <summary>
        /// Called when [start waiting].
        /// </summary>
        protected override void OnStartWaiting()
        {
            // Polling runs off the UI thread so the message and Cancel stay usable.
            BackgroundWorker.RunWorkerAsync();
        }

        #endregion Overridden Methods

        #region Private Properties

        /// <summary>
        /// Gets the background worker.
        /// </summary>
        /// <value>The background worker.</value>
        private System.ComponentModel.BackgroundWorker BackgroundWorker
        {
            get
            {
                if (mBackgroundWorker == null)
                {
                    // Created once, so the handlers are attached only once however often the step
                    // starts waiting.
                    mBackgroundWorker = new System.ComponentModel.BackgroundWorker();
                    mBackgroundWorker.DoWork += BackgroundWorkerDoWork;
                    // Waiting ends on every completion, whether the status matched, the user
                    // cancelled or the work threw.
                    mBackgroundWorker.RunWorkerCompleted += (aSender, aArgs) => TerminateWaiting();
                }

                return mBackgroundWorker;
            }
        }

        #endregion Private Properties

        #region Private Methods

        /// <summary>
        /// Cancels the command executed.
        /// </summary>
        /// <param name="aCommand">The command.</param>
        private void CancelCommandExecuted(RelayCommand aCommand)
        {
            // Only sets the flag; the poll loop sees it after its current Execute call returns, so
            // a slow command delays the cancel.
            IsCanceled = true;
        }

        /// <summary>
        /// Backgrounds the worker do work.
        /// </summary>
        /// <param name="aSender">The sender.</param>
        /// <param name="aEventArgs">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void BackgroundWorkerDoWork(object aSender, System.ComponentModel.DoWorkEventArgs aEventArgs)
        {
            // Parameter is expected to be a DeviceConfigurationModel; any other value leads to a
            // null reference, caught and handled below.
            var lDeviceConfigurationModel = Parameter as DeviceConfigurationModel;
            try
            {
                // Reconnects only when the session is down so an open session is reused.
                if (!lDeviceConfigurationModel.TelnetClient.IsConnectionAlive)
                {
                    lDeviceConfigurationModel.TelnetClient.Connect();
                }

                var lCommand =
                    lDeviceConfigurationModel.DeviceToConfigure.CommandFactory.CreateCommand(cGetWanStatusCommandName) as ITelnetCommand;
                // The command is created once and runs on the shared telnet client for every poll.
                lCommand.TelnetClient = lDeviceConfigurationModel.TelnetClient;

                // Polls with no delay between calls until the status matches or IsCanceled is set.
                do
                {
                    lCommand.Execute();
                    var lWanStatus = lCommand[cWanStatusVariableName];

                    if (lWanStatus == WaitingWanStatus)
                    {
                        break;
                    }
                }
                while (!IsCanceled);
            }
            catch (Exception lException)
            {
                // Errors go to the exception policy and are not rethrown, so completion still
                // fires and waiting ends with NEXT unless cancelled.
                ExceptionHandlingPolicy.HandleCoreLayerException(lException);
                return;
            }
        }

        #endregion Private Methods
    }
}
