/*
 * Asks the device over telnet for its ADSL line status on a background thread and completes with
 * AdslDown, AdslNotDown or ErrTelnetConnectionLost. BeginExecution claims the routine through the
 * _isWorking flag under _sync, then starts a thread that runs Configure inside
 * ExecuteWithExceptionNotification. Configure retries the telnet query while connection errors or
 * command timeouts occur, sleeping between attempts. It hands its outcome to
 * OnConfigurationFinished or OnConnectionLost, and each of these releases the flag before
 * notifying completion.
 */
using System.Diagnostics;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL
{
    [StateRoutineResults(typeof(RoutineResult))]
    public class GetADSLLineStatusStateRoutine : DeviceOperationStateRoutine
    {
        #region Nested Types
        

        /// <summary>
        /// AdslDown and AdslNotDown are reported through NotifyCompleted(routineResult), while
        /// ErrTelnetConnectionLost is written to Result as its name string.
        /// </summary>
        public enum RoutineResult
        {
            AdslDown,
            AdslNotDown,
            ErrTelnetConnectionLost
        }
        #endregion
        /// <summary>
        /// Guards _isWorking, which BeginExecution reads and writes on the caller's thread and the
        /// completion methods clear on the worker thread.
        /// </summary>
        private readonly object _sync = new object();
        private bool _isWorking;

        private Thread _workThread;
        /// <summary>
        /// Compared with exact, case-sensitive string equality, so a status such as "down" counts
        /// as not down.
        /// </summary>
        private const string ADSL_LINE_STATUS_DOWN = "DOWN";

        public GetADSLLineStatusStateRoutine()
        {
        }

        /// <summary>
        /// Starts the check on a new thread; throws InvalidOperationException if a previous run has
        /// not finished through OnConfigurationFinished or OnConnectionLost.
        /// </summary>
        public override void BeginExecution()
        {
            // Checking and setting the flag inside one lock means two simultaneous callers cannot
            // both pass the check and start two threads.
            lock (_sync)
            {
                if (_isWorking)
                {
                    throw new System.InvalidOperationException("Configuration process is already started");
                }

                _isWorking = true;
            }
            _workThread = new Thread(() => ExecuteWithExceptionNotification(Configure));
            // Set before Start, since SetApartmentState only works on a thread that has not
            // started yet.
            _workThread.SetApartmentState(ApartmentState.STA);
            _workThread.Start();
        }

        private void Configure()
        {
            // aCounter grows once per lost connection and the loop stops when it exceeds 3, so
            // there are at most 4 tries, with a 20-second wait after each of the first 3 failures.
            const int aMaxNrOfRetries = 3;
            var aCounter = 0;
            var aConnectionLost = false;
            RoutineResult routineResult = RoutineResult.AdslNotDown;
            // One command object is created and reused across all retries.
            var telnetCommand = (TelnetCommand)CommandFactory.CreateCommand("GET_ADSL_LINE_STATUS");
            telnetCommand.TelnetClient = TelnetClient;
            do
            {
                aConnectionLost = false;
                try
                {
                    Trace.WriteLine("WaitADSLLineSetupState. Telnet.Connect()");
                    if (!TelnetClient.IsConnectionAlive)
                    {
                        TelnetClient.Connect();
                    }
                    telnetCommand.Execute();
                    var varLineStatus = telnetCommand.Variables["LINE_STATUS"];

                    if (varLineStatus.Value != null)
                    {
                        string lineStatus = varLineStatus.Value;
                        if (lineStatus == ADSL_LINE_STATUS_DOWN)
                        {
                            routineResult = RoutineResult.AdslDown;
                        }
                        else
                        {
                            routineResult = RoutineResult.AdslNotDown;
                        }
                    }
                    else
                    {
                        // A missing LINE_STATUS value is treated the same as a DOWN report.
                        routineResult = RoutineResult.AdslDown;
                    }

                }
                catch (TelnetClientException e)
                {
                    switch (e.Result)
                    {
                        case TelnetClientResult.SE_CONNECT_ERROR :
                        case TelnetClientResult.NO_CONNECTION:
                            aConnectionLost = true;
                            // Disconnect errors are swallowed so the retry bookkeeping below still
                            // runs; the next pass reconnects because IsConnectionAlive is checked
                            // first.
                            try
                            {
                                TelnetClient.Disconnect();
                            }
                            catch (TelnetClientException)
                            {
                            }
                            Trace.WriteLine("WaitADSLLineSetupState. " +
                                            (e.Result == TelnetClientResult.SE_CONNECT_ERROR ? "Connection error." : "No connection."));
                            break;
                        default:
                            // Other telnet results are not retried; they propagate out of
                            // Configure to ExecuteWithExceptionNotification without a completion
                            // method being called here.
                            throw;
                    }
                }
                catch (TelnetLineCommandTimeOutException)
                {
                    try
                    {
                        TelnetClient.Disconnect();
                    }
                    catch (TelnetClientException)
                    {
                    }
                    // A command timeout is handled like a lost connection and counts toward the
                    // same retry limit.
                    aConnectionLost = true;
                    Trace.WriteLine("WaitADSLLineSetupState. TelnetLineCommandTimeOut.");
                }

                if (aConnectionLost)
                {
                    aCounter ++;
                    Trace.WriteLine("WaitADSLLineSetupState. Telnet connection lost. Count: " + aCounter);
                    if (aCounter > aMaxNrOfRetries)
                    {
                        // Clearing the flag ends the loop; the check after the loop then sees
                        // aCounter above the limit and reports a lost connection.
                        aConnectionLost = false;
                    }
                    else
                    {
                        Thread.Sleep(20000);
                    }
                }
            } while (aConnectionLost);

            if (aCounter > aMaxNrOfRetries)
            {
                OnConnectionLost();
            }
            else
            {
                // Reached after any successful read, including one that follows up to 3 failed
                // attempts.
                OnConfigurationFinished(routineResult);
            }
        }

        /// <summary>
        /// Like OnConfigurationFinished, this path clears _isWorking so the routine can be started again.
        /// </summary>
        private void OnConnectionLost()
        {
            lock (_sync)
            {
                _isWorking = false;
            }

            Trace.WriteLine("WaitADSLLineSetupState. Telnet connection lost");
            // The outcome is stored in Result as the enum's name and NotifyCompleted is called
            // without an argument, unlike OnConfigurationFinished.
            Result = RoutineResult.ErrTelnetConnectionLost.ToString();
            NotifyCompleted();
        }

        private void OnConfigurationFinished(RoutineResult routineResult)
        {
            lock (_sync)
            {
                _isWorking = false;
            }

            Trace.WriteLine("GetADSLLineStatusStateRoutine result: " + routineResult);
            NotifyCompleted(routineResult);
        }
    }
}
