/*
 * Checks internet reachability from the local machine rather than from the device, on a worker
 * thread started by BeginExecution. Configure pings a configured or default hostname, then a fixed
 * IP address, and the first success picks the result. OnConfigurationFinished records the result
 * in the progress item, in Result as the enum name, and through NotifyCompleted.
 */
using System.Diagnostics;
using System.Threading;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL
{
    [StateRoutineResults(typeof(RoutineResult))]
    public class CheckLocalhostInternetConnectionStateRoutine : StateRoutineBase
    {
        public enum RoutineResult
        {
            InternetSuccess,
            DNSError,
            NoInternetAccess
        }

        override public void BeginExecution()
        {
            StartConfigure();
        }

        private Thread mWorkThread;

        private ProgressItem ProgressItem { get; set; }

        #region Configurable

        /// <summary>
        /// Hostname pinged first; a null or empty value falls back to the built-in hostname.
        /// </summary>
        public string ConnectionCheckDNSAddress { get; set; }

        #endregion

        private void StartConfigure()
        {
            ProgressItem = new ProgressItem
                               {
                                   Text = Localizable.UIProgressCheckInternetConnectionProgressText,
                                   Status = ProgressItemStatusEnum.Executing
                               };
            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = Localizable.UIProgressCheckInternetConnectionProgressText;
            }
            // Configure runs off the calling thread, so BeginExecution returns before any ping is
            // sent.
            mWorkThread = new Thread(() => ExecuteWithExceptionNotification(Configure));
            // Naming the thread makes it identifiable in debuggers and thread listings.
            mWorkThread.Name = "CheckLocalhostInternetConnectionStateRoutine Thread";
            mWorkThread.Start();
        }

        private void Configure()
        {
            var testPingText = string.IsNullOrEmpty(ConnectionCheckDNSAddress) ? "www.ru" : ConnectionCheckDNSAddress;
            //test ping 
            const string static_http_ip_www_ru = "194.87.0.50";

            // A reply by name shows that both routing and name resolution work.
            if (NetworkUtils.IcmpPingSync(testPingText, 1000))
            {
                OnConfigurationFinished(RoutineResult.InternetSuccess);
                return;
            }
            // Reached only after the name ping failed. The fixed IP needs no name resolution, so a
            // reply here points at DNS. This ping passes 200 instead of 1000 as its second
            // argument.
            if (NetworkUtils.IcmpPingSync(static_http_ip_www_ru, 200))
            {
                OnConfigurationFinished(RoutineResult.DNSError);
                return;
            }
            OnConfigurationFinished(RoutineResult.NoInternetAccess);
        }

        private void OnConfigurationFinished(RoutineResult aResult)
        {
            Trace.WriteLine("CheckLocalhostInternetConnectionStateRoutine connection check finished. Status: '" + aResult + "'");
            ProgressItem.Status = aResult == RoutineResult.InternetSuccess ? ProgressItemStatusEnum.Succeeded : ProgressItemStatusEnum.FailedWithError;
            // Result holds the enum member's name, for example "DNSError", alongside the typed
            // value passed to NotifyCompleted.
            Result = aResult.ToString();
            NotifyCompleted(aResult);
        }
    }
}
