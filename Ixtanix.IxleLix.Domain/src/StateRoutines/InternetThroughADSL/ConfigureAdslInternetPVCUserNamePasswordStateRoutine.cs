/*
 * Writes the PPP user name and password of the device's internet PVC over telnet. It selects that
 * PVC's WAN node, sends the credentials and saves the node. BeginExecution creates a progress
 * item, starts the overall progress and runs Configure on a worker thread. Configure finishes
 * through OnConfigurationFinished, which sets the item's status and calls NotifyCompleted with the
 * common result. AdslConfig must be set first.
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
    public class ConfigureAdslInternetPVCUserNamePasswordStateRoutine : DeviceOperationStateRoutine
    {
        override public void BeginExecution()
        {
            StartConfigure();
        }

        private Thread _workThread;

        private ProgressItem ProgressItem { get; set; }

        #region Configurable

        /// <summary>
        /// Supplies the internet PVC's credentials and the PVC list whose order gives the WAN node
        /// index.
        /// </summary>
        public AdslConfiguration AdslConfig { get; set; }

        #endregion

        private void StartConfigure()
        {
            // Created before the worker starts, so OnConfigurationFinished on that thread always
            // has an item to update.
            ProgressItem = new ProgressItem
                               {
                                   Text = Localizable.UIProgressConfigureAdslInternetPVCUserNamePassword,
                                   Status = ProgressItemStatusEnum.Executing
                               };

            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = Localizable.UIProgressConfigureAdslInternetPVCUserNamePassword;
                Progress.StartProgress();
            }

            _workThread = new Thread(() => {
                ExecuteWithExceptionNotification(Configure);
            });

            _workThread.Start();
        }

        private void Configure()
        {
            var wanNodeSelectCmd = (TelnetCommand)CommandFactory.CreateCommand("WAN_NODE_SELECT");
            wanNodeSelectCmd.TelnetClient = TelnetClient;
            var setWanNodePPPCredentialsCmd = (TelnetCommand)CommandFactory.CreateCommand("SET_WAN_NODE_PPP_CREDENTIALS");
            setWanNodePPPCredentialsCmd.TelnetClient = TelnetClient;
            var wanNodeSaveCmd = (TelnetCommand)CommandFactory.CreateCommand("WAN_NODE_SAVE");
            wanNodeSaveCmd.TelnetClient = TelnetClient;
            var pvcConfig = AdslConfig.GetPvcByServiceType(ServiceType.Internet);
            // The zero-based list position becomes a one-based node number, so position 0 gives
            // INDEX "1". A PVC missing from Pvcs gives -1 + 1, that is "0".
            var pvcIndex = 1 + AdslConfig.Pvcs.IndexOf(pvcConfig);
            wanNodeSelectCmd["INDEX"] = pvcIndex.ToString();

            // Both values are taken as they stand from the internet PVC and placed in the command
            // before any telnet traffic.
            setWanNodePPPCredentialsCmd["PPP_USER_NAME"] = pvcConfig.UserName;
            setWanNodePPPCredentialsCmd["PPP_PASSWORD"] = pvcConfig.Password;

            try
            {
                // A failed connect is only traced; the commands below are still attempted, and
                // their exceptions set the result.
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
                // Order matters: only the select command carries INDEX, so the credentials and the
                // save apply to the node selected here.
                wanNodeSelectCmd.Execute();
                setWanNodePPPCredentialsCmd.Execute();
                wanNodeSaveCmd.Execute();
            }
            catch (TelnetClientException ex)
            {
                // A telnet error or timeout at any of the three steps reports Failed; earlier
                // steps stay applied on the device.
                Trace.WriteLine("ConfigureAdslInternetPVCUserNamePassword exception: " + ex.Message);
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }
            catch (TelnetLineCommandTimeOutException ex)
            {
                Trace.WriteLine("ConfigureAdslInternetPVCUserNamePassword exception: " + ex.Message);
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }
            // Reached only when select, credentials and save all completed without those
            // exceptions.
            OnConfigurationFinished(StateRoutineCommonResultEnum.Successful);
        }

        private void OnConfigurationFinished(StateRoutineCommonResultEnum result)
        {
            Trace.WriteLine("ConfigureAdslInternetPVCUserNamePassword finished. Status: '" + result + "'");
            // Success marks the item Succeeded; every other result marks it FailedWithError.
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
