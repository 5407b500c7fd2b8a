/*
 * Diagnoses why the device's internet link through an ADSL connection fails. It runs a fixed
 * sequence of telnet checks on the device and stops at the first one that decides the case.
 * BeginExecution registers a progress item and starts a worker thread for Configure. Configure
 * pings a hostname, then a literal IP, then the WAN gateway, inspects the ARP table, and finally
 * reads ADSL uptime or line status. Every branch ends in OnConfigurationFinished, which marks the
 * progress item and reports one RoutineResult value. AdslConfig must be set before execution,
 * because the gateway step reads the internet PVC from it.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL
{
    [StateRoutineResults(typeof(RoutineResult))]
    public class CheckEnetEncapConnectionStateRoutine : DeviceOperationStateRoutine
    {
        /// <summary>
        /// Outcomes passed to NotifyCompleted; Configure picks one according to how far its check
        /// sequence gets before a check settles the case.
        /// </summary>
        public enum RoutineResult
        {
            InternetSuccess, 
            DnsError,
            NoInternetAccess,
            VPIVCIIncorrectIPSettingsIncorrect,
            VPIVCIIncorrectIPSettingsNotRecieved,
            AdslDisconnect,
            ErrTelnetConnectionIsLost,
            UserNamePasswordIncorrect
        }

        override public void BeginExecution()
        {
            StartConfigure();
        }

        /// <summary>
        /// Uptime threshold in seconds. A parsed uptime such as 00:00:25 (25 s) falls below it and
        /// yields AdslDisconnect, while 00:05:00 (300 s) passes on to the VPI/VCI results.
        /// </summary>
        private const int cADSLLineDisconnectUptime = 30;
        /// <summary>
        /// Compared to the LINE_STATUS value by exact, case-sensitive string equality, so "up" or "
        /// UP" does not count as up.
        /// </summary>
        private const string cADSLLineStatusUp = "UP";

        private Thread mWorkThread;

        private ProgressItem ProgressItem { get; set; }

        #region Configurable

        public AdslConfiguration AdslConfig { get; set; }

        #endregion

        private void StartConfigure()
        {
            // Created before the worker thread starts, so OnConfigurationFinished on that thread
            // always has an item to update; when Progress is null the item still exists but is not
            // shown.
            ProgressItem = new ProgressItem
                               {
                                   Text = Localizable.UIProgressCheckEnetEncapConnectionItemText,
                                   Status = ProgressItemStatusEnum.Executing
                               };
            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = Localizable.UIProgressCheckEnetEncapConnectionItemText;
            }
            // Configure runs off the calling thread, so BeginExecution returns at once and the
            // outcome arrives later through NotifyCompleted.
            mWorkThread = new Thread(() => ExecuteWithExceptionNotification(Configure));
            mWorkThread.Start();
        }

        private void Configure()
        {
            var getDefaultGatewayCmd = (TelnetCommand) CommandFactory.CreateCommand("GET_DEFAULT_GATEWAY");
            getDefaultGatewayCmd.TelnetClient = TelnetClient;

            var stateRoutineHelper = new StateRoutineTelnetCommandsHelper(CommandFactory, TelnetClient);
            try
            {
                // The session is reconnected only when it is down; a TelnetClientException thrown
                // here is handled by the catch below as ErrTelnetConnectionIsLost.
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }

                // 1. Let's try to ping by DNS name, if succeeded then all is OK, 
                var testPingText = "www.ru";
                var result = stateRoutineHelper.PingFromDevice(testPingText);
                if (result == StateRoutineTelnetCommandsHelper.PingFromDeviceResultEnum.PingSucceeded)
                {
                    OnConfigurationFinished(RoutineResult.InternetSuccess);
                    return;
                }

                // 2. Also perform simple ping to // www.ru (http 194.87.0.50)
                testPingText = "194.87.0.50";
                // Reached only when the ping by name failed; a reply from the literal address
                // means routing works but name resolution does not, hence DnsError.
                result = stateRoutineHelper.PingFromDevice(testPingText);
                if (result == StateRoutineTelnetCommandsHelper.PingFromDeviceResultEnum.PingSucceeded)
                {
                    OnConfigurationFinished(RoutineResult.DnsError);
                    return;
                }
                

                // 3. get def. gateway address 
                var pvcConfig = GetInternetPvc();
                // With a static WAN IP the gateway comes from the stored PVC settings, and with a
                // dynamic one it is queried from the device. usePvcGateIp records which source was
                // used, so the final results can tell wrong static settings apart from settings
                // that were never received.
                var pingDestIp = pvcConfig.EnetEncapGateIp;
                var usePvcGateIp = true;
                if (pvcConfig.IsWanIpDynamic)
                {
                    getDefaultGatewayCmd.Execute();
                    pingDestIp = getDefaultGatewayCmd["DEFAULT_GATEWAY"];
                    usePvcGateIp = false;
                }


                // An empty gateway, for example when the device returns none for a dynamic WAN IP,
                // skips the gateway ping and the ARP check and goes straight to the line tests.
                if (!string.IsNullOrEmpty(pingDestIp))
                {
                    var clearArpCmd = (TelnetCommand) CommandFactory.CreateCommand("CLEAR_ARP_TABLE");
                    clearArpCmd.TelnetClient = TelnetClient;
                    // The ARP table is cleared before the ping, so any gateway entry found in step
                    // 5 was learned during this ping and is not left over from earlier traffic.
                    clearArpCmd.Execute();

                    //4. Otherwise try to ping def. gateway address 
                    result = stateRoutineHelper.PingFromDevice(pingDestIp);
                    if (result == StateRoutineTelnetCommandsHelper.PingFromDeviceResultEnum.PingSucceeded)
                    {
                        OnConfigurationFinished(RoutineResult.NoInternetAccess);
                        return;
                    }


                    // 5. Check if we have ARP entry
                    var getArpTableCmd = (TelnetCommand)CommandFactory.CreateCommand("GET_ARP_TABLE");
                    getArpTableCmd.TelnetClient = TelnetClient;
                    getArpTableCmd.Execute();
                    var arpEntry = pingDestIp.Replace(".", "\\.");
                    var arpRegexPattern = string.Format("{0}.*?:.*?", arpEntry);
                    var gatewayIpSuccessInArp = Regex.IsMatch(getArpTableCmd.Output, arpRegexPattern);
                    // The gateway answered ARP but not ping, so the link toward it is up; this
                    // case is reported the same way as a successful gateway ping.
                    if (gatewayIpSuccessInArp)
                    {
                        OnConfigurationFinished(RoutineResult.NoInternetAccess);
                        return;
                    }
                }

                var checkIsAdslConnectionIsStableForXSeconds = false;
                //6. Test adsl uptime
                var adslUptimeCmd = (TelnetCommand)CommandFactory.CreateCommand("GET_ADSL_UPTIME");
                adslUptimeCmd.TelnetClient = TelnetClient;
                adslUptimeCmd.Execute();
                var uptime = adslUptimeCmd["UPTIME"];
                // A non-empty uptime settles the outcome here and the line status is never read;
                // only an empty uptime falls through to step 7.
                if (!string.IsNullOrEmpty(uptime))
                {
                    if (TimeSpan.Parse(uptime).TotalSeconds < cADSLLineDisconnectUptime)
                    {
                        OnConfigurationFinished(RoutineResult.AdslDisconnect);
                        return;
                    }
                    // The line has been up long enough, yet the gateway was unreachable. The fault
                    // is put on the IP settings when the gateway came from the PVC, and on
                    // settings not received when it came from the device.
                    if (usePvcGateIp)
                    {
                        OnConfigurationFinished(RoutineResult.VPIVCIIncorrectIPSettingsIncorrect);
                        return;
                    }
                    OnConfigurationFinished(RoutineResult.VPIVCIIncorrectIPSettingsNotRecieved);
                    return;
                }

                //7. Test adsl line status
                var lineStatusCmd = (TelnetCommand)CommandFactory.CreateCommand("GET_ADSL_LINE_STATUS");
                lineStatusCmd.TelnetClient = TelnetClient;
                lineStatusCmd.Execute();
                var lineStatus = lineStatusCmd["LINE_STATUS"];
                if (lineStatus == cADSLLineStatusUp)
                {
                    checkIsAdslConnectionIsStableForXSeconds = true;
                }

                if (checkIsAdslConnectionIsStableForXSeconds)
                {
                    if (usePvcGateIp)
                    {
                        OnConfigurationFinished(RoutineResult.VPIVCIIncorrectIPSettingsIncorrect);
                        return;
                    }
                    OnConfigurationFinished(RoutineResult.VPIVCIIncorrectIPSettingsNotRecieved);
                    return;
                }
                // Any line status other than UP, including an empty one, ends here.
                OnConfigurationFinished(RoutineResult.AdslDisconnect);

            }
            catch (TelnetClientException ex)
            {
                // Telnet failures and command timeouts anywhere in the sequence are logged and
                // reported as ErrTelnetConnectionIsLost; other exception types leave Configure and
                // reach ExecuteWithExceptionNotification.
                ExceptionHandlingPolicy.LogException(ex);
                OnConfigurationFinished(RoutineResult.ErrTelnetConnectionIsLost);
            }
            catch (TelnetLineCommandTimeOutException ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
                OnConfigurationFinished(RoutineResult.ErrTelnetConnectionIsLost);
            }
        }

        private PvcConfiguration GetInternetPvc()
        {
            // Returns the PVC that AdslConfig holds for the internet service type; Configure reads
            // its static gateway address and its dynamic-IP flag.
            return AdslConfig.GetPvcByServiceType(ServiceType.Internet);
        }

        private void OnConfigurationFinished(RoutineResult aResult)
        {
            Trace.WriteLine(String.Format("EnetEncap connection check finished. Status: '{0}'", aResult));
            // Only InternetSuccess counts as success, so DnsError and NoInternetAccess also mark
            // the item FailedWithError.
            ProgressItem.Status = aResult == RoutineResult.InternetSuccess ? ProgressItemStatusEnum.Succeeded : ProgressItemStatusEnum.FailedWithError;
            NotifyCompleted(aResult);
        }
    }
}
