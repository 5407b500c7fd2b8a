/*
 * Checks whether an ADSL device can reach the internet over PPPoE and reports exactly one
 * RoutineResult for the outcome. BeginExecution adds a progress item and starts Configure on a
 * separate thread, so the result arrives later through OnConfigurationFinished and
 * NotifyCompleted. Configure first pings from the device, and only if that fails does it take the
 * internet PVC's WAN node out of nailed-up mode, enable system logging, drop and redial PPPoE, and
 * classify the dial output with ParsePoeDialOutput. Logging and nailed-up mode are put back before
 * classification, or by RestoreLoggingAndNailedUp when a telnet error interrupts the sequence.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Resources;

using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;

using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;


namespace Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL
{
    /// <summary>
    /// The attribute names RoutineResult, the enum whose values Configure passes to
    /// NotifyCompleted.
    /// </summary>
    [StateRoutineResults(typeof(RoutineResult))]
    public class CheckPPPoEConnectionStateRoutine : DeviceOperationStateRoutine
    {
        #region constants

        private const int WAIT_AFTER_NAILED_UP_ON = 20000;
        /// <summary>
        /// Milliseconds to wait before pinging again after a dial that reported IPCP opened but
        /// whose first ping failed.
        /// </summary>
        private const int WAIT_AFTER_POE_DIAL = 15000;

        #endregion

        #region fields

        /// <summary>
        /// Runs Configure so that BeginExecution returns without waiting for the telnet session.
        /// </summary>
        private Thread _workThread;
        /// <summary>
        /// Created in StartConfigure; OnConfigurationFinished sets its status, so it must run only
        /// after StartConfigure.
        /// </summary>
        private ProgressItem _progressItem;
        /// <summary>
        /// Must be set before BeginExecution, because Configure reads Pvcs,
        /// ConnectionCheckingAddress and the internet PVC from it.
        /// </summary>
        private AdslConfiguration _adslConfig;

        #endregion

        public override void BeginExecution()
        {
            StartConfigure();
        }

        #region properties

        private ProgressItem ProgressItem
        {
            get { return _progressItem; }
            set { _progressItem = value; }
        }

        public AdslConfiguration AdslConfig
        {
            get { return _adslConfig; }
            set { _adslConfig = value; }
        }

        #endregion

        #region testing virtual connection

        private void StartConfigure()
        {
            ProgressItem = new ProgressItem
            {
                Text = Localizable.UIProgressCheckPPPConnectionItemText,
                Status = ProgressItemStatusEnum.Executing
            };

            // Progress is optional, but the item is still created because OnConfigurationFinished
            // writes its status either way.
            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = Localizable.UIProgressCheckPPPConnectionItemText;
            }

            // Exceptions other than the two telnet types that Configure catches itself leave
            // through ExecuteWithExceptionNotification.
            _workThread = new Thread(() => ExecuteWithExceptionNotification(Configure));
            _workThread.Start();
        }

        private void Configure()
        {
            // All commands are built up front so the catch blocks can hand these same instances,
            // with their parameters already set, to RestoreLoggingAndNailedUp.
            var cmdWanNodeSelect = (TelnetCommand)CommandFactory.CreateCommand("WAN_NODE_SELECT");
            cmdWanNodeSelect.TelnetClient = TelnetClient;
            var cmdWanNodeSave = (TelnetCommand) CommandFactory.CreateCommand("WAN_NODE_SAVE");
            cmdWanNodeSave.TelnetClient = TelnetClient;
            var cmdPoeDrop = (TelnetCommand) CommandFactory.CreateCommand("POE_DROP");
            cmdPoeDrop.TelnetClient = TelnetClient;
            var cmdPoeDial = (TelnetCommand) CommandFactory.CreateCommand("POE_DIAL");
            cmdPoeDial.TelnetClient = TelnetClient;
            var cmdSetSysLogState = (TelnetCommand) CommandFactory.CreateCommand("SET_SYS_LOG_STATE");
            cmdSetSysLogState.TelnetClient = TelnetClient;
            var cmdSetWanNodeNailedUpOn = (TelnetCommand)CommandFactory.CreateCommand("SET_WAN_NODE_NAILED_UP_ON");
            cmdSetWanNodeNailedUpOn.TelnetClient = TelnetClient;
            var cmdSetWanNodeNailedUpOff = (TelnetCommand)CommandFactory.CreateCommand("SET_WAN_NODE_NAILED_UP_OFF");
            // This is the only command given a parameter at creation; the others get theirs just
            // before they execute.
            cmdSetWanNodeNailedUpOff["MAX_IDLE_TIME"] = 300.ToString();
            cmdSetWanNodeNailedUpOff.TelnetClient = TelnetClient;

            var stateRoutineTelnetHelper = new StateRoutineTelnetCommandsHelper(CommandFactory, TelnetClient);
            // True while the WAN node is out of nailed-up mode or logging is on and neither has
            // been put back yet.
            bool restoreNeeded = false;

            try
            {
                if (!TelnetClient.IsConnectionAlive)
                    TelnetClient.Connect();

                var pvc = GetInternetPVC();

                // One-based position of the internet PVC in Pvcs: a PVC at index 2 gives node 3.
                // If no entry matches, node 1 is used, and if several match, the last one wins.
                int nodeIndex = 1;
                for (int i = 0; i < AdslConfig.Pvcs.Count; i++)
                    if ( AdslConfig.Pvcs[i] == pvc)
                        nodeIndex = i + 1;
               

                // A null or empty checking address falls back to a built-in default host.
                string pingTarget = !string.IsNullOrEmpty(AdslConfig.ConnectionCheckingAddress) ? AdslConfig.ConnectionCheckingAddress : "www.ru";

                // If the device can already reach the target, the routine reports success without
                // changing any device setting or redialling.
                if (stateRoutineTelnetHelper.PingFromDevice(pingTarget) == StateRoutineTelnetCommandsHelper.PingFromDeviceResultEnum.PingSucceeded)
                {
                    OnConfigurationFinished(RoutineResult.InternetSuccess);
                    return;
                }

                cmdWanNodeSelect["INDEX"] = nodeIndex.ToString();
                cmdWanNodeSelect.Execute();

                // Set before the nailed-up-off step, so that a telnet failure in that step or any
                // later one triggers restoration.
                restoreNeeded = true;
                cmdSetWanNodeNailedUpOff.Execute();
                cmdWanNodeSave.Execute();

                cmdSetSysLogState["ENABLED"] = "TRUE";
                cmdSetSysLogState.Execute();

                cmdPoeDrop.Execute();
                // Waits 10 seconds after dropping the PPPoE session before dialling again.
                Thread.Sleep(10000);
                
                // The ISPNAME parameter is the text of the PVC's ServiceType enum value.
                cmdPoeDial["ISPNAME"] = pvc.ServiceType.ToString();
                string output;
                try
                {
                    cmdPoeDial.Execute();
                    output = cmdPoeDial.Output;
                }
                catch( TelnetLineCommandTimeOutException ex)
                {
                    // An empty partial reply rethrows to the outer handler, which restores
                    // settings and reports ErrTelnetConnectionIsLost. Otherwise the partial reply
                    // is kept.
                    if( string.IsNullOrEmpty(ex.LineReply)) throw;
                    // After 30 seconds a bare carriage return is sent, and whatever it returns is
                    // appended to the partial reply to form the output that gets parsed.
                    Thread.Sleep(30000);
                    output = ex.LineReply;
                    string secondPart;
                    TelnetClient.SendCommand("\r", null, out secondPart);
                    output = output + secondPart;
                }
                // Logging and nailed-up mode are restored and saved before the output is judged.
                // If a telnet exception occurs earlier, the outer handler restores them.
                cmdSetSysLogState["ENABLED"] = "FALSE";
                cmdSetSysLogState.Execute();

                // Reselects the node using the INDEX value set earlier on the same command.
                cmdWanNodeSelect.Execute();
                cmdSetWanNodeNailedUpOn.Execute();
                cmdWanNodeSave.Execute();
                // Cleared only after the save succeeds, so a failure from here on does not restore
                // the settings a second time.
                restoreNeeded = false;

                // CallFailed and Unknown have no case of their own and reach the default branch,
                // which reports PPPDisconnect.
                switch (ParsePoeDialOutput(output, CommandFactory.Constants))
                {
                    case PoeDialResultEnum.IPCPOpened:
                        // An open IPCP is not enough by itself. A failed ping is retried once
                        // after WAIT_AFTER_POE_DIAL. If the retry also fails, a ping to a fixed
                        // numeric address decides between DnsError (that address answers) and
                        // NoInternetAccess.
                        if (stateRoutineTelnetHelper.PingFromDevice(pingTarget) == StateRoutineTelnetCommandsHelper.PingFromDeviceResultEnum.PingSucceeded)
                        {
                            OnConfigurationFinished(RoutineResult.InternetSuccess);                            
                        }
                        else
                        {
                            Thread.Sleep(WAIT_AFTER_POE_DIAL);
                            if (stateRoutineTelnetHelper.PingFromDevice(pingTarget) == StateRoutineTelnetCommandsHelper.PingFromDeviceResultEnum.PingSucceeded)
                                OnConfigurationFinished(RoutineResult.InternetSuccess);
                            else
                                if (stateRoutineTelnetHelper.PingFromDevice("194.87.0.50") == StateRoutineTelnetCommandsHelper.PingFromDeviceResultEnum.PingSucceeded)
                                    OnConfigurationFinished(RoutineResult.DnsError);
                                else
                                    OnConfigurationFinished(RoutineResult.NoInternetAccess);
                        }
                        break;
                    // A CHAP response followed by LCP stopped and a failed remote login both map
                    // to UserNamePasswordIncorrect.
                    case PoeDialResultEnum.CHAPSendResponseAndLCPStopped:
                        {
                            OnConfigurationFinished(RoutineResult.UserNamePasswordIncorrect);
                        }
                        break;
                    case PoeDialResultEnum.LoginToRemoteFailed:
                        {
                            OnConfigurationFinished(RoutineResult.UserNamePasswordIncorrect);
                        }
                        break;
                    case PoeDialResultEnum.LocalIPMismatch:
                        {
                            OnConfigurationFinished(RoutineResult.IPSettingsIncorrect);
                        }
                        break;
                    case PoeDialResultEnum.LCPStopped:
                        {
                            OnConfigurationFinished(RoutineResult.PPPDisconnect);
                        }
                        break;
                    case PoeDialResultEnum.DialNoAnswer:
                        {
                            OnConfigurationFinished(RoutineResult.VPIVCIIncorrect);
                        }
                        break;
                    case PoeDialResultEnum.CallOutIsNotAllowed:
                        {
                            OnConfigurationFinished(RoutineResult.AdslDisconnect);
                        }
                        break;
                    default:
                        OnConfigurationFinished(RoutineResult.PPPDisconnect);
                        break;
                }
            }
            catch (TelnetClientException ex)
            {
                // Both telnet failure types are handled the same way: log, restore if needed, then
                // report ErrTelnetConnectionIsLost.
                ExceptionHandlingPolicy.LogException(ex);
                if (restoreNeeded)
                    RestoreLoggingAndNailedUp(cmdSetSysLogState, cmdWanNodeSelect, cmdSetWanNodeNailedUpOn, cmdWanNodeSave);
                OnConfigurationFinished(RoutineResult.ErrTelnetConnectionIsLost);
            }
            catch (TelnetLineCommandTimeOutException ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
                if (restoreNeeded)
                    RestoreLoggingAndNailedUp(cmdSetSysLogState, cmdWanNodeSelect, cmdSetWanNodeNailedUpOn, cmdWanNodeSave);
                OnConfigurationFinished(RoutineResult.ErrTelnetConnectionIsLost);
            }
        }

        /// <summary>
        /// Reconnects if needed and replays the tail of Configure: logging off, node selected with
        /// its earlier INDEX, nailed-up on, save. Telnet errors here are only logged, so the caller
        /// still goes on to report its result.
        /// </summary>
        private void RestoreLoggingAndNailedUp(TelnetCommand cmdSetSysLogState, TelnetCommand cmdWanNodeSelect, TelnetCommand cmdSetWanNodeNailedUpOn, TelnetCommand cmdWanNodeSave)
        {
            try
            {
                if (!TelnetClient.IsConnectionAlive)
                    TelnetClient.Connect();
                cmdSetSysLogState["ENABLED"] = "FALSE";
                cmdSetSysLogState.Execute();
                cmdWanNodeSelect.Execute();
                cmdSetWanNodeNailedUpOn.Execute();
                cmdWanNodeSave.Execute();
            }
            catch (TelnetClientException ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
            }
            catch (TelnetLineCommandTimeOutException ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
            }
        }

        /// <summary>
        /// Returns whatever GetPvcByServiceType gives for the internet service type, with no check
        /// of its own.
        /// </summary>
        private PvcConfiguration GetInternetPVC()
        {
            PvcConfiguration pvc;

            pvc = AdslConfig.GetPvcByServiceType(ServiceType.Internet);

            return pvc;
        }

        /// <summary>
        /// Outcomes that ParsePoeDialOutput detects; only Configure's switch consumes them.
        /// </summary>
        private enum PoeDialResultEnum
        {
            IPCPOpened,
            LoginToRemoteFailed,
            LocalIPMismatch,
            LCPStopped,
            DialNoAnswer,
            CallOutIsNotAllowed,
            CallFailed,
            CHAPSendResponseAndLCPStopped,
            Unknown,
        }

        /// <summary>
        /// Parses poe_dial command telnet output and determines type of success or failure
        /// </summary>
        /// <param name="poeDialOutput">The output to be parsed</param>
        /// <param name="seekValues">Dictionary with PoeDialResultEnum and corresponding values from telnet command 'constants'</param>
        /// <exception cref="KeyNotFoundException"><paramref name="seekValues"/> does not contain a required dictionary item</exception>
        private PoeDialResultEnum ParsePoeDialOutput(string poeDialOutput, IDictionary<string, string> seekValues)
        {
            // Checks run in a fixed order and the first match wins. For example, output containing
            // both the IPCP-opened and the LCP-stopped markers yields IPCPOpened, because the IPCP
            // test comes first.
            if (poeDialOutput.IndexOf(seekValues["POE_DIAL_LOGIN_TO_REMOTE_FAILED"], StringComparison.InvariantCultureIgnoreCase) > -1)
                return PoeDialResultEnum.LoginToRemoteFailed;

            if (poeDialOutput.IndexOf(seekValues["POE_DIAL_LOCAL_IP_MISMATCH"], StringComparison.InvariantCultureIgnoreCase) > -1)
                return PoeDialResultEnum.LocalIPMismatch;

            if (poeDialOutput.IndexOf(seekValues["POE_DIAL_CALL_OUT_IS_NOT_ALLOWED"], StringComparison.InvariantCultureIgnoreCase) > -1)
                return PoeDialResultEnum.CallOutIsNotAllowed;

            if (poeDialOutput.IndexOf(seekValues["POE_DIAL_DIAL_NO_ANSWER"], StringComparison.InvariantCultureIgnoreCase) > -1)
                return PoeDialResultEnum.DialNoAnswer;

            if (poeDialOutput.IndexOf(seekValues["POE_DIAL_INFO_CALL_FAILED"], StringComparison.InvariantCultureIgnoreCase) > -1)
                return PoeDialResultEnum.CallFailed;

            if (poeDialOutput.IndexOf(seekValues["POE_DIAL_IPCP_OPENED"], StringComparison.InvariantCultureIgnoreCase) > -1)
                return PoeDialResultEnum.IPCPOpened;

            //Must be last posible comparison!
            if (poeDialOutput.IndexOf(seekValues["POE_DIAL_LCP_STOPPED"], StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                // The CHAP marker is looked at only when LCP stopped has matched; without LCP
                // stopped it has no effect.
                if (poeDialOutput.IndexOf(seekValues["POE_DIAL_CHAP_SEND_RESPONSE"], StringComparison.InvariantCultureIgnoreCase) > -1)
                    return PoeDialResultEnum.CHAPSendResponseAndLCPStopped;
                return PoeDialResultEnum.LCPStopped;
            }

            // Reached when no marker is found; Configure maps this to PPPDisconnect.
            return PoeDialResultEnum.Unknown;
        }
        #endregion

        #region routine results

        /// <summary>
        /// Every path through Configure ends in exactly one of these values, passed to
        /// OnConfigurationFinished.
        /// </summary>
        public enum RoutineResult
        {
            InternetSuccess,
            DnsError,
            NoInternetAccess,
            UserNamePasswordIncorrect,
            IPSettingsIncorrect,
            PPPDisconnect,
            VPIVCIIncorrect,
            AdslDisconnect,
            ErrTelnetConnectionIsLost
        }

        #endregion

        /// <summary>
        /// Only InternetSuccess marks the progress item Succeeded; every other result marks it
        /// FailedWithError before the result is passed to NotifyCompleted.
        /// </summary>
        private void OnConfigurationFinished(RoutineResult result)
        {
            System.Diagnostics.Trace.WriteLine("PPP connection check finished. Status: '" + result + "'");
            if (result == RoutineResult.InternetSuccess)
            {
                ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
            }
            else
            {
                ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
            }
            NotifyCompleted(result);
        }


    }
}
