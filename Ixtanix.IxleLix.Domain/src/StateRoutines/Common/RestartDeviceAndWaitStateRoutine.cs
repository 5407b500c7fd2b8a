/*
 * Restarts the connected device on a background STA thread and reports whether it came back
 * reachable. BeginExecution creates the progress item and publishes it when a Progress host
 * exists. It then starts the thread, which runs Configure through the exception-notification
 * wrapper. Configure connects if needed, sends the RESTART command, waits ten seconds, and then
 * decides the outcome from the connection state and a network probe. OnConfigurationFinished sets
 * the item status and calls NotifyCompleted on the normal paths, so ProgressItem must be assigned
 * before the thread starts.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;

using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;


namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
    /// <summary>
    /// State routine class that restart device in background and wait device is ready to be configured
    /// </summary>
    [StateRoutineResults(typeof(RoutineResult))]
    public class RestartDeviceAndWaitStateRoutine : DeviceOperationStateRoutine
    {
        /// <summary>
        /// Routine result.
        /// </summary>
        public enum RoutineResult
        {
            ErrDeviceConnectionLost,
            Successful
        }

        /// <summary>
        /// A thread object that performs the restart.
        /// </summary>
        private Thread mRestartThread;
        /// <summary>
        /// Backing field for ProgressItem; it is written in BeginExecution and read from the
        /// restart thread when the outcome is reported.
        /// </summary>
        private ProgressItem mProgressItem;

        /// <summary>
        /// Starts the state routine operation.
        /// </summary>
        public override void BeginExecution()
        {
            // The item is created even when Progress is null, because OnConfigurationFinished sets
            // its status on both of its branches.
            ProgressItem = new ProgressItem()
            {
                Text = Localizable.UIProgressRestartingDeviceItemText,
                Status = ProgressItemStatusEnum.Executing
            };
            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = ProgressItem.Text;
                Progress.StartProgress();
            }

            StartRestart();
        }

        /// <summary>
        /// Gets or sets the progress item of the restart.
        /// </summary>
        private ProgressItem ProgressItem
        {
            get { return mProgressItem; }
            set { mProgressItem = value; }
        }

        /// <summary>
        /// Starts the restart.
        /// </summary>
        private void StartRestart()
        {
            mRestartThread = new Thread(new ThreadStart(() => ExecuteWithExceptionNotification(Configure)));
            // The apartment state has to be set before Start; the thread body runs Configure
            // inside ExecuteWithExceptionNotification.
            mRestartThread.SetApartmentState(ApartmentState.STA);
            mRestartThread.Start();
        }

        /// <summary>
        /// Configure device using enqueued commands
        /// </summary>
        private void Configure()
        {
            System.Diagnostics.Trace.WriteLine("Restarting device...");
                        
            TelnetCommand lCommand = (TelnetCommand)CommandFactory.CreateCommand("RESTART");

            // A failed connect ends the routine as ErrDeviceConnectionLost without sending
            // RESTART.
            try
            {
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }
            }
            catch ( TelnetClientException e)
            {
                System.Diagnostics.Trace.WriteLine("RestartDeviceAndWaitStateRoutine Exception raised on executing restart command: " + e.Message);
                ExceptionHandlingPolicy.LogException(e);
                OnConfigurationFinished(false);
                return;
            }

            try
            {
                lCommand.TelnetClient = TelnetClient;

                lCommand.Execute();

            }
            catch ( TelnetLineCommandTimeOutException )
            {
                // A timeout from Execute is treated as normal and the flow continues; any other
                // exception from the command leaves Configure.
                System.Diagnostics.Trace.WriteLine("Restart command timeout - it's correct.");
            }

            // Fixed ten-second pause (10000 ms) before checking whether the connection has
            // dropped.
            Thread.Sleep(10000);

            // If the client still reports a live connection after the pause, the restart is
            // treated as failed; only a dropped connection leads on to the readiness probe.
            bool lConnected = TelnetClient.IsConnectionAlive;
            if (lConnected)
            {
                OnConfigurationFinished(false);
            }
            else
            {
                // Waiting until device enters configuration state
                bool lCheckResult;
                try
                {
                    // Blocks this worker thread until the probe against the client's host IP and
                    // port returns; it is given spans of 5 min 20 s and 20 s, and its boolean
                    // becomes the routine result. IPAddress.Parse throws FormatException if HostIP
                    // is not a literal address.
                    lCheckResult = NetworkUtils.CheckConnectionSync(new TimeSpan(0, 5, 20),
                                                                    new TimeSpan(0, 0, 20),
                                                                    IPAddress.Parse(TelnetClient.HostIP),
                                                                    TelnetClient.HostPort);
                }
                catch (SocketException e)
                {
                    Trace.WriteLine("RestartDeviceAndWaitStateRoutine Exception has been thrown while checking connection by NetworkUtils.CheckConnectionSync: " + e.Message);
                    // Rethrowing skips OnConfigurationFinished, so the outcome of this path is
                    // left to the wrapper set up in StartRestart.
                    throw;
                }
                OnConfigurationFinished(lCheckResult);
            }
        }

        /// <summary>
        /// Disconnects Telnet client without throwing an exception.
        /// </summary>
        private void SilentTelnetDisconnect()
        {
            try
            {
                TelnetClient.Disconnect();
            }
            catch (TelnetClientException e)
            {
                System.Diagnostics.Trace.WriteLine("RestartDeviceAndWaitStateRoutine TelnetClient.Disconnect exception: " + e.Message);
                ExceptionHandlingPolicy.LogException(e);
            }
        }

        /// <summary>
        /// Called when configuration has been finished.
        /// </summary>
        /// <param name="aSucceeded">flag we have to analyze</param>
        private void OnConfigurationFinished(bool aSucceeded)
        {
            System.Diagnostics.Trace.WriteLine("Device connection check result:" + aSucceeded);
            // True maps to Succeeded and Successful; false maps to FailedWithError and
            // ErrDeviceConnectionLost.
            if (aSucceeded)
            {
                ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                NotifyCompleted(RoutineResult.Successful);
            }
            else
            {
                ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
                NotifyCompleted(RoutineResult.ErrDeviceConnectionLost);
            }
        }
    }
}
