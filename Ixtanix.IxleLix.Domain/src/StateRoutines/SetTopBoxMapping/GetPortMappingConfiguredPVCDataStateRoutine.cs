/*
 * Reads the device's PVC table over Telnet and fills PortMappingPVCs with the entries whose names
 * match ADSLPVCNameEnum. BeginExecution clears the list, registers an Executing progress item and
 * starts Configure on a new thread inside ExecuteWithExceptionNotification. For each index in
 * turn, Configure selects the WAN node with one command and reads that node's PVC data with a
 * second, both bound to the shared TelnetClient. It ends in OnConfigurationFinished, which maps
 * the common result to a progress status and calls NotifyCompleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using System.Threading;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping
{
    /// <summary>
    /// Выполняет получение информации о существующих PVC с их параметрами и соотвествие интерфейсом устройства.
    /// </summary>
    [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
    public class GetPortMappingConfiguredPVCDataStateRoutine : DeviceOperationStateRoutine
    {
        /// <summary>
        /// Максимальное количество PVC.
        /// </summary>
        private const int cMaxPvcCount = 8;

        /// <summary>
        /// Worker thread that runs Configure; BeginExecution returns as soon as it starts.
        /// </summary>
        private Thread mWorkThread;

        private ProgressItem _ProgressItem;
        private ProgressItem ProgressItem
        {
            get { return _ProgressItem; }
            set { _ProgressItem = value; }
        }

        /// <summary>
        /// Must be set to a list before BeginExecution, which clears it without a null check; the
        /// worker thread then appends to this same list.
        /// </summary>
        private List<DeviceExistingPVC> _PortMappingPVCs;
        public List<DeviceExistingPVC> PortMappingPVCs
        {
            get { return _PortMappingPVCs; }
            set { _PortMappingPVCs = value; }
        }

        public override void BeginExecution()
        {
            StartConfigure();
        }

        #region Core
        private void StartConfigure()
        {
            // Clearing first means a rerun does not keep entries from an earlier read.
            PortMappingPVCs.Clear();

            ProgressItem = new ProgressItem()
            {
                Text = Localizable.UIProgressGetDeviceParameters,
                Status = ProgressItemStatusEnum.Executing
            };

            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = Localizable.UIProgressGetDeviceParameters;
                Progress.StartProgress();
            }

            // Exceptions that Configure does not catch, such as those from CreateCommand, go to
            // ExecuteWithExceptionNotification.
            mWorkThread = new Thread(() => ExecuteWithExceptionNotification(new ExecuteWithExceptionNotificationDelegate(Configure)));
            mWorkThread.Start();
        }

        private void Configure()
        {
            // Both commands are created once and reused for every index, and only the INDEX
            // variable changes between iterations.
            ITelnetCommand selectWanCommand   = (ITelnetCommand)CommandFactory.CreateCommand("WAN_NODE_SELECT");
            selectWanCommand.TelnetClient    = TelnetClient;

            ITelnetCommand getPVCDataCommand = (ITelnetCommand)CommandFactory.CreateCommand("GET_PVC_DATA");
            getPVCDataCommand.TelnetClient  = TelnetClient;
            try
            {
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }
            }
            catch (TelnetClientException tcex)
            {
                // A failed connect is only logged; the loop below still runs, and any
                // TelnetClientException or timeout it then raises ends the routine as Failed.
                Trace.WriteLine("Exception on TelnetClient.Connect : " + tcex.Message);
                ExceptionHandlingPolicy.LogException(tcex);
            }
            
            try
            {
                // Queries device indices 1 to 8: i starts at 1 and stops at cMaxPvcCount (8),
                // giving 8 iterations.
                for (int i = 1; i <= cMaxPvcCount; i++)
                {
                    // The node must be selected before GET_PVC_DATA runs, because the data command
                    // is given no index here; for i = 3, INDEX becomes "3" and the read that
                    // follows returns node 3's data.
                    selectWanCommand["INDEX"] = i.ToString();
                    selectWanCommand.Execute();
                    getPVCDataCommand.Execute();
                    string pvcName = getPVCDataCommand["PVC_NAME"];
                    bool isActive;
                    // A missing or unparsable IS_ACTIVE value leaves isActive false, because
                    // TryParse sets its out argument to false on failure.
                    bool.TryParse(getPVCDataCommand["IS_ACTIVE"], out isActive);
                    bool isExist = true; ;
                    try
                    {
                        // Enum.Parse serves only as a membership test and its result is discarded.
                        // A null, empty or unknown name raises ArgumentException or its subclass
                        // ArgumentNullException, and that entry is skipped.
                        Enum.Parse(typeof(ADSLPVCNameEnum), pvcName);
                    }
                    catch (ArgumentException argException)
                    {
                        Trace.WriteLine("PVC name doesn't exists in enum " + pvcName);
                        isExist = false;
                    }
                    if (isExist)
                    {
                        // DeviceIndex stores the device's own index (1..8), not the position in
                        // the list.
                        DeviceExistingPVC item = new DeviceExistingPVC() { DeviceIndex = i, IsActive = isActive, PVCName = pvcName };
                        PortMappingPVCs.Add(item);
                    }
                }
            }
            catch (TelnetClientException tcex)
            {
                // A Telnet exception or a command timeout stops the scan, yet entries already
                // added stay in PortMappingPVCs while the result is Failed.
                Trace.WriteLine(String.Format("ConfigureAdslInternetPVCStaticIPParamsStateRoutine exception: {0}", tcex.Message));
                ExceptionHandlingPolicy.LogException(tcex);
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }
            catch (TelnetLineCommandTimeOutException tcmdex)
            {
                Trace.WriteLine(String.Format("ConfigureAdslInternetPVCStaticIPParamsStateRoutine exception: {0}", tcmdex.Message));
                ExceptionHandlingPolicy.LogException(tcmdex);
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }
            OnConfigurationFinished(StateRoutineCommonResultEnum.Successful);
        }

        private void OnConfigurationFinished(StateRoutineCommonResultEnum aResult)
        {
            Trace.WriteLine(String.Format("ConfigureAdslInternetPVCStaticIPParamsStateRoutine finished. Status: '{0}'", aResult));
            // Only Successful marks the item Succeeded; every other value marks it
            // FailedWithError.
            ProgressItem.Status = aResult == StateRoutineCommonResultEnum.Successful
                ? ProgressItemStatusEnum.Succeeded
                : ProgressItemStatusEnum.FailedWithError;

            NotifyCompleted(aResult);
        }
        #endregion
    }
}
