/*
 * Writes the WAN IP mode of the device's internet PVC over telnet. It selects that PVC's WAN node,
 * sets either a fixed WAN IP or dynamic addressing according to the stored PVC configuration, and
 * saves the node. BeginExecution creates a progress item, starts the overall progress and hands
 * Configure to a worker thread. Configure ends in OnConfigurationFinished, which maps the common
 * result to the item's status and calls NotifyCompleted. AdslConfig must be set before execution
 * starts.
 */
using System.Diagnostics;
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
    [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
    public class ConfigureAdslInternetPVCStaticIPParamsStateRoutine : DeviceOperationStateRoutine
    {
        override public void BeginExecution()
        {
            StartConfigure();
        }

        private Thread _workThread;

        private ProgressItem ProgressItem { get; set; }

        #region Configurable

        /// <summary>
        /// Supplies the internet PVC and the PVC list whose order gives the WAN node index.
        /// </summary>
        public AdslConfiguration AdslConfig { get; set; }

        #endregion

        private void StartConfigure()
        {
            // Built before the thread starts, so the worker always finds it when finishing.
            ProgressItem = new ProgressItem
                               {
                                   Text = Localizable.UIProgressConfigureAdslInternetPVCStaticIPParamsStateRoutine,
                                   Status = ProgressItemStatusEnum.Executing
                               };

            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = Localizable.UIProgressConfigureAdslInternetPVCStaticIPParamsStateRoutine;
                Progress.StartProgress();
            }

            _workThread = new Thread(() =>
            {
                ExecuteWithExceptionNotification(Configure);
            });

            _workThread.Start();
        }

        private void Configure()
        {
            var wanNodeSelectCmd = (TelnetCommand)CommandFactory.CreateCommand("WAN_NODE_SELECT");
            wanNodeSelectCmd.TelnetClient = TelnetClient;
            var setWanNodeIpStaticCmd = (TelnetCommand)CommandFactory.CreateCommand("SET_WAN_NODE_IP_STATIC");
            setWanNodeIpStaticCmd.TelnetClient = TelnetClient;
            var setWanNodeIpDynamicCmd = (TelnetCommand)CommandFactory.CreateCommand("SET_WAN_NODE_IP_DYNAMIC");
            setWanNodeIpDynamicCmd.TelnetClient = TelnetClient;

            var wanNodeSaveCmd = (TelnetCommand)CommandFactory.CreateCommand("WAN_NODE_SAVE");
            wanNodeSaveCmd.TelnetClient = TelnetClient;
            var pvcConfig = AdslConfig.GetPvcByServiceType(ServiceType.Internet);
            // Device WAN nodes are numbered from 1 while the list is zero-based, so a PVC at
            // position 2 gives INDEX "3". If the returned PVC is not in Pvcs, IndexOf yields -1
            // and INDEX becomes "0".
            var pvcIndex = 1 + AdslConfig.Pvcs.IndexOf(pvcConfig);
            wanNodeSelectCmd["INDEX"] = pvcIndex.ToString();

            try
            {
                // A failed connect is only traced. The commands below still run, and their own
                // exceptions decide the result.
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }
            }
            catch (TelnetClientException ex)
            {
                Trace.WriteLine("Exception on TelnetClient.Connect : " + ex.Message);
            }


            try
            {
                // Selection runs first because only this command carries INDEX; the set and save
                // commands that follow act on the node it selected.
                wanNodeSelectCmd.Execute();
                // Exactly one of the two mode commands runs; the static one sends the PVC's WanIp
                // as WAN_IP.
                if (!pvcConfig.IsWanIpDynamic)
                {
                    setWanNodeIpStaticCmd["WAN_IP"] = pvcConfig.WanIp;
                    setWanNodeIpStaticCmd.Execute();
                }
                else
                {
                    setWanNodeIpDynamicCmd.Execute();
                }

                // Saving follows the mode change, whichever branch ran.
                wanNodeSaveCmd.Execute();
            }
            catch (TelnetClientException ex)
            {
                // A telnet error or timeout in any of the three commands ends in Failed. Commands
                // that already ran are not undone.
                Trace.WriteLine("ConfigureAdslInternetPVCStaticIPParamsStateRoutine exception: " + ex.Message);
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }
            catch (TelnetLineCommandTimeOutException ex)
            {
                Trace.WriteLine("ConfigureAdslInternetPVCStaticIPParamsStateRoutine exception: " + ex.Message);
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }
            // Reached only when all three commands finished without those exceptions.
            OnConfigurationFinished(StateRoutineCommonResultEnum.Successful);
        }

        private void OnConfigurationFinished(StateRoutineCommonResultEnum result)
        {
            Trace.WriteLine("ConfigureAdslInternetPVCStaticIPParamsStateRoutine finished. Status: '" + result + "'");
            // Only Successful marks the item Succeeded; any other value marks it FailedWithError.
            if (result == StateRoutineCommonResultEnum.Successful)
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
