/*
 * Asks a HomePlug device over Telnet whether its encrypt button has been used and reports the
 * answer as a RoutineResult. BeginExecution adds a progress item, starts the progress display when
 * one exists, then runs Configure on a new STA thread wrapped by ExecuteWithExceptionNotification.
 * Configure connects if needed, sends the command and parses its RESULT value. It then passes the
 * outcome to OnConfigurationFinished, which records Result, sets the item status and calls
 * NotifyCompleted, so completion is signalled from the worker thread.
 */
using System;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.Infos;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Homeplug
{
    [StateRoutineResults(typeof (RoutineResult))]
    public class CheckHomePlugEncryptButtonUsedStateRoutine : DeviceOperationStateRoutine
    {
        /// <summary>
        /// ErrDeviceConnectionLost covers both a failed connect and a failed command, while the
        /// other two come from the parsed RESULT value.
        /// </summary>
        public enum RoutineResult { EncryptButtonUsed, EncryptButtonNotUsed, ErrDeviceConnectionLost }
        private Thread mConfigureThread;
        private ProgressItem mProgressItem;

        public override void BeginExecution()
        {
            // The item is created before the Progress null check because OnConfigurationFinished
            // sets its Status whether or not Progress exists.
            ProgressItem = new ProgressItem
            {
                Text = Localizable.CheckingEncryptButtonUsage,
                Status = ProgressItemStatusEnum.Executing
            };
            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = ProgressItem.Text;
                Progress.StartProgress();
            }

            Start();
        }

        private ProgressItem ProgressItem
        {
            get { return mProgressItem; }
            set { mProgressItem = value; }
        }

        private void Start()
        {
            mConfigureThread = new Thread(() => ExecuteWithExceptionNotification(Configure));
            // The apartment state must be set before Start, since it cannot be changed once the
            // thread is running.
            mConfigureThread.SetApartmentState(ApartmentState.STA);
            mConfigureThread.Start();
        }

        private void Configure()
        {
            var cmd = (ITelnetCommand) CommandFactory.CreateCommand("GET_IS_ENCRYPT_BUTTON_USED");

            TelnetClientException err;

            try
            {
                // An existing live connection is reused, and a new one is opened only when none is
                // alive.
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }
            }
            catch (TelnetClientException ex)
            {
                err = ex;
                System.Diagnostics.Trace.WriteLine("RestartDeviceAndWaitStateRoutine Exception raised on executing restart command: " + err.Message);
                ExceptionHandlingPolicy.LogException(err);
                OnConfigurationFinished(RoutineResult.ErrDeviceConnectionLost);
                return;
            }

            cmd.TelnetClient = TelnetClient;

            try
            {
                cmd.Execute();
            }
            catch (TelnetClientException ex)
            {
                err = ex;
                ExceptionHandlingPolicy.LogException(err);

                OnConfigurationFinished(RoutineResult.ErrDeviceConnectionLost);

                return;
            }

			// A missing or unparsable RESULT leaves result false, which reports
			// EncryptButtonNotUsed. For example, "True" parses to true, while "yes" fails and
			// stays false.
			bool result = false;

			if (cmd["RESULT"] != null)
			{
				bool.TryParse(cmd["RESULT"], out result);
			}
			
			RoutineResult rslt = result ? RoutineResult.EncryptButtonUsed : RoutineResult.EncryptButtonNotUsed;
			OnConfigurationFinished(rslt);
        }

        private void OnConfigurationFinished(RoutineResult aResult)
        {
            Result = aResult.ToString();
            // Only the connection-lost outcome counts as a failure, so both button results mark
            // the item Succeeded.
            ProgressItem.Status = aResult == RoutineResult.ErrDeviceConnectionLost ? ProgressItemStatusEnum.FailedWithError : ProgressItemStatusEnum.Succeeded;
            
            NotifyCompleted(aResult);
        }
    }
}
