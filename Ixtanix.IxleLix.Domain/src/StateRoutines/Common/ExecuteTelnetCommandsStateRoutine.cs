/*
 * Runs a list of telnet commands against the device on a background thread while the UI shows a
 * progress item, and ends with one of the RoutineResult names stored in Result. BeginExecution
 * adds the progress item and hooks up the cancel handler. It then starts a worker thread running
 * Configure, which connects if needed and hands the commands to a TelnetCommandsExecutor whose
 * callback reports each command through OnCommandExecuted. A failed connect, a failed command, a
 * completed run and a user cancel all end in OnConfigurationFinished. That method unhooks the
 * cancel handler, sets the item status from Result and calls NotifyCompleted.
 */
using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using System.Diagnostics;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
    [StateRoutineResults(typeof(RoutineResult))]
    public class ExecuteTelnetCommandsStateRoutine : DeviceOperationStateRoutine
    {
        #region Nested Types
        
        /// <summary>
        /// Results are stored as the member names via ToString, and OnConfigurationFinished
        /// compares Result against those strings, so renaming a member changes both the reported
        /// value and the progress status mapping.
        /// </summary>
        public enum RoutineResult
        {
            Canceled,
            ErrTelnetConnectionLost,
            ErrUnknownError,
            Successful
        }

        #endregion // Nested Types

        #region Public Members

        /// <summary>
        /// Телнет-команды, которые необходимо выполнить.
        /// </summary>
        public IList<ITelnetCommand> TelnetCommandsToExecute { get; set; }

        /// <summary>
        /// See also <see cref="StateRoutineBase.BeginExecution"/>
        /// </summary>
        public override void BeginExecution()
        {
            this.StartProgress();

            // The thread is kept in ConfigurationThread so that Progress_CancelProgress can check
            // IsAlive and abort it.
            this.ConfigurationThread = new System.Threading.Thread(
                delegate()
                {
                    // Configure only hands the commands to the executor together with a callback,
                    // so later progress and the final result arrive through
                    // TelnetCommandsExecutorCallback, not through this thread.
                    this.ExecuteWithExceptionNotification(this.Configure);
                });

            // Процесс конфигурирования должен выполняться в фоне, 
            // чтобы иметь возможность работы GUI в то время, как процесс идёт
            this.ConfigurationThread.IsBackground = true; 
            this.ConfigurationThread.Start();
        }

        /// <summary>
        /// Progress_CancelProgress aborts the thread with the string "Cancel" as ExceptionState and
        /// has already set Result to Canceled and called OnConfigurationFinished, so that abort
        /// returns here without reaching the base handler.
        /// </summary>
        protected override void OnUnhandledException(Exception aException)
        {
            if (aException is System.Threading.ThreadAbortException)
            {
                if (
                    "Cancel" ==
                    (aException as System.Threading.ThreadAbortException).ExceptionState as string)
                {
                    return;
                }
            }

            // Any other exception unhooks the cancel handler first, so a later cancel request
            // cannot abort the thread or finish the routine a second time.
            if (this.Progress != null)
            {
                this.Progress.CancelProgress -= this.Progress_CancelProgress;
            }

            base.OnUnhandledException(aException);
        }

        #endregion // Public Members

        #region Private Properties & Methods

        /// <summary>
        /// One progress entry stands for the whole command list; it is created in StartProgress and
        /// gets its final status in OnConfigurationFinished.
        /// </summary>
        private ProgressItem ProgressItem { get; set; }

        private System.Threading.Thread ConfigurationThread { get; set; }

        /// <summary>
        /// Stays null until Configure has connected, which is why AbortExecutingCommandsIfRunning
        /// checks it before use.
        /// </summary>
        private Services.TelnetCommandsExecutor TelnetCommandsExecutor { get; set; }

        /// <summary>
        /// Must run before the worker thread starts, because OnConfigurationFinished writes
        /// ProgressItem.Status and the thread can reach it as soon as a connect fails.
        /// </summary>
        private void StartProgress()
        {
            this.ProgressItem = new ProgressItem();
            
            this.ProgressItem.Status =
                ProgressItemStatusEnum.Executing;

            this.ProgressItem.Text = 
                Ixtanix.IxleLix.Resources.Localizable.UIProgressExecutingTelnetCommandsItemText;

            if (this.Progress != null)
            {
                this.Progress.ProgressItems.Add(this.ProgressItem);

                // Shows 0% before any command reports back: 0 of 1 gives a fraction of 0.
                this.SetProgressCompletedText(0, 1);

                // Cancel is turned on here; a cancel request reaches the handler hooked up on
                // the next line.
                this.Progress.CanCancel = true;
                this.Progress.CancelProgress += this.Progress_CancelProgress;
            }
        }

        /// <summary>
        /// Обработчик события <see cref="this.Progress.CancelProgress"/>.
        /// </summary>
        private void Progress_CancelProgress(
            object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The worker thread may already have returned after handing the commands over, so it
            // is aborted only while still alive; the "Cancel" state is what OnUnhandledException
            // checks for.
            if (this.ConfigurationThread.IsAlive)
            {
                this.ConfigurationThread.Abort("Cancel");
            }

            // Commands already handed to the executor run apart from the worker thread, so they
            // are stopped separately.
            this.AbortExecutingCommandsIfRunning();

            e.Cancel = true;
            // Result is set before OnConfigurationFinished because that method derives the item
            // status from it: Canceled maps to ProgressItemStatusEnum.Canceled.
            this.Result = RoutineResult.Canceled.ToString();
            this.OnConfigurationFinished();
        }

        /// <summary>
        /// Процесс конфигурирования устройства.
        /// </summary>
        private void Configure()
        {
            this.SetProgressText(Ixtanix.IxleLix.Resources.Localizable.UIProgressConnectingToTheDeviceProgressText);

            try
            {
                // A live connection is reused; only a dead one is reconnected.
                if (!this.TelnetClient.IsConnectionAlive)
                {
                    this.TelnetClient.Connect();
                }
            }
            catch (TelnetClientException ex)
            {
                IxleLix.Domain.Services.ExceptionHandling.ExceptionHandlingPolicy.LogException(ex);

                // A failed connect ends the routine with ErrTelnetConnectionLost and returns
                // before any command is queued.
                this.Result = RoutineResult.ErrTelnetConnectionLost.ToString();
                this.OnConfigurationFinished();

                return;
            }

            // A new executor is built on each run and filled in list order;
            // TelnetCommandsToExecute must be set before BeginExecution, since a null list throws
            // here on the worker thread.
            this.TelnetCommandsExecutor = new Services.TelnetCommandsExecutor();

            foreach (var lTelnetCommand in this.TelnetCommandsToExecute)
            {
                this.TelnetCommandsExecutor.Commands.Add(lTelnetCommand);
            }

            this.TelnetCommandsExecutor.BeginCommandsExecution(
                this.TelnetCommandsExecutorCallback, null);
        }

        private void AbortExecutingCommandsIfRunning()
        {
            if (this.TelnetCommandsExecutor != null &&
                this.TelnetCommandsExecutor.IsRunning)
            {
                this.TelnetCommandsExecutor.AbortExecution();
            }
        }
        
        /// <summary>
        /// Задать текст этапа конфигурирования для отображения в UI.
        /// </summary>
        private void SetProgressText(string aText)
        {
            if (this.Progress != null)
            {
                this.Progress.Text = aText;
            }
        }

        /// <summary>
        /// Задать текст этапа конфигурирования для случая, когда конфигурирование
        /// успешно продвигается относительно выполнения векторов.
        /// </summary>
        private void SetProgressCompletedText(int aCompletedCount, int aOverallCount)
        {
            // The fraction falls back to 1.0 when there are no commands, avoiding a division by
            // zero. Example: 2 of 3 gives 0.666…, times 100 is 66.66…, truncated to 66, so the
            // text shows 66 rather than a rounded 67.
            var lCompletedFraction = aOverallCount > 0 ? (double)aCompletedCount / (double)aOverallCount : 1.0d;
            var lProgressPercent = (int)Math.Truncate(lCompletedFraction * 100.0d);
            
            var lProgressText =
                String.Format(Ixtanix.IxleLix.Resources.Localizable.UIProgressExecutingTelnetCommandsPercentCompletedProgressText, lProgressPercent);

            this.SetProgressText(lProgressText);
        }

        private void TelnetCommandsExecutorCallback(Services.TelnetCommandExecutorAsyncResult result)
        {
            this.OnCommandExecuted(result);
        }

        private void OnCommandExecuted(Services.TelnetCommandExecutorAsyncResult aResult)
        {
            // CommandIndex is zero-based, so the first command is logged as 1/N; the message goes
            // to Trace only after the result has been handled.
            var lMessage = String.Format("\nEXECUTED {0}/{1}\nSUCCEEDED STATE: {2}\n",
                aResult.CommandIndex + 1, aResult.CommandCount, aResult.IsCommandSucceeded);

            // A successful command only updates the percentage; the routine finishes once the
            // executor reports IsCompleted.
            if (aResult.IsCommandSucceeded)
            {
                this.SetProgressCompletedText(aResult.CommandIndex + 1, aResult.CommandCount);

                if (aResult.IsCompleted)
                {
                    lMessage += Environment.NewLine + "COMPLETED" + Environment.NewLine;

                    this.Result = RoutineResult.Successful.ToString();
                    this.OnConfigurationFinished();
                }
            }
            else
            {
                // обработать специально какие-то ошибки
                if (aResult.FaultException is TelnetClientException)
                {
                    // A TelnetClientException with NO_CONNECTION, or a line command timeout,
                    // counts as a lost connection. Any other client result and any other fault
                    // become ErrUnknownError, and the routine finishes at the first failed
                    // command.
                    var lTelnetClientException = aResult.FaultException as TelnetClientException;
                    switch (lTelnetClientException.Result)
                    {
                        case TelnetClientResult.NO_CONNECTION:
                            this.Result = RoutineResult.ErrTelnetConnectionLost.ToString();
                            break;
                        default:
                            this.Result = RoutineResult.ErrUnknownError.ToString();
                            break;
                    }
                }
                else if (aResult.FaultException is TelnetLineCommandTimeOutException)
                {
                    this.Result = RoutineResult.ErrTelnetConnectionLost.ToString();
                }
                else
                {
                    this.Result = RoutineResult.ErrUnknownError.ToString();
                }

                this.OnConfigurationFinished();
            }

            Trace.Write(lMessage);
        }

        // Вызывается в конце процесса конфигурирования при его любом закончании,
        // нормальном или по ошибке.
        private void OnConfigurationFinished()
        {
            // Cancel is switched off and the handler unhooked first, so a cancel request arriving
            // after the finish cannot abort the thread or overwrite Result.
            if (this.Progress != null)
            {
                this.Progress.CanCancel = false;
                this.Progress.CancelProgress -= this.Progress_CancelProgress;
            }

            // Both error results map to FailedWithError and Canceled maps to Canceled; any other
            // value, such as Successful, maps to Succeeded.
            if (this.Result == RoutineResult.ErrTelnetConnectionLost.ToString())
            {
                this.ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
            }
            else if (this.Result == RoutineResult.ErrUnknownError.ToString())
            {
                this.ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
            }
            else if (Result == RoutineResult.Canceled.ToString())
            {
                this.ProgressItem.Status = ProgressItemStatusEnum.Canceled;
            }
            else
            {
                this.ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
            }

            // Called last, once the progress item status is final.
            this.NotifyCompleted();
        }
        
        #endregion
    }
}
