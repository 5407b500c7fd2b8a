/*
 * Applies the MAC address setting chosen in MacAddressSettingModel to the device over Telnet and
 * reports the outcome through a progress item. PrepareProgressItems creates one Executing progress
 * item and adds it to Progress when one is present. DoWorkload then branches on the setting mode,
 * so the model must be assigned before it runs. The factory and custom modes each run one named
 * command from CommandFactory.Commands on the shared TelnetClient, and the two helpers turn
 * exceptions into a StateRoutineResult instead of throwing. Apart from the missing-address check,
 * every branch of DoWorkload ends by setting the progress status and calling NotifyCompleted once.
 */
using System;
using System.Net.NetworkInformation;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan
{
    /// <summary>
    /// Выполняет переопределение сетевой карты.
    /// <para><seealso cref="AsyncDeviceOperationStateRoutine" /> </para>
    /// </summary>
    public class SetMacOnNetworkAdapterStateRoutine : AsyncDeviceOperationStateRoutine
    {
        #region Private constants
        /// <summary>
        /// Name of the variable in the SetCustomMac command that receives the address string before
        /// the command runs.
        /// </summary>
        private const String cMacAddressVariableName = "MacAddress";
        /// <summary>
        /// Название команды установки MAC-адреса выбранной сетевой карте в настройках по умолчанию.
        /// </summary>
        private const String cSetCustomMacCommandName = "SetCustomMac";
        /// <summary>
        /// Название команды сброса настроек MAC-адреса выбранной сетевой карте в настройках по умолчанию.
        /// </summary>
        private const String cSetFactoryDefaultMacCommandName = "SetFactoryDefaultMac";
        #endregion

        /// <summary>
        /// Must be assigned before DoWorkload runs, because it is dereferenced there without a null
        /// check.
        /// </summary>
        private MacAddressSettingModel _MacAddressSettingModel;
        /// <summary>
        /// Параметры установки MAC-адреса.
        /// </summary>
        public MacAddressSettingModel MacAddressSettingModel
        {
            get { return _MacAddressSettingModel; }
            set { _MacAddressSettingModel = value; }
        }

        #region AsyncDeviceOperationStateRoutine Members
        /// <summary>
        /// Создает экземпляры ProgressItem.
        /// <para><seealso cref="AsyncDeviceOperationStateRoutine.PrepareProgressItems()" /></para>
        /// </summary>
        protected override void PrepareProgressItems()
        {
            // ProgressItem is replaced on each call with a fresh Id, and DoWorkload later writes
            // its final status into this same instance.
            ProgressItem = new ProgressItem()
            {
                Id = Guid.NewGuid(),
                Status = ProgressItemStatusEnum.Executing,
                Text = Localizable.SettingDeviceMacAddress
            };

            // Without a Progress host the item is still created, so DoWorkload can set its status
            // either way.
            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
            }
        }
        protected override void DoWorkload()
        {
            StateRoutineResult result;
            switch (MacAddressSettingModel.MacAddressSettingMode)
            {
                // NotInUse, CurrentDeviceMac and any unlisted mode send nothing to the device and
                // report success straight away.
                case MacAddressSettingMode.NotInUse:
                    ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                    NotifyCompleted(StateRoutineResult.Success);
                    break;
                case MacAddressSettingMode.CurrentDeviceMac:
                    ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                    NotifyCompleted(StateRoutineResult.Success);
                    break;
                case MacAddressSettingMode.FactoryDeviceMac:
                    // Failures come back as a result value rather than an exception, so this
                    // branch passes TelnetClientError or FailedWithError on to NotifyCompleted
                    // unchanged.
                    result = SetFactoryDefaultMac();
                    if (result == StateRoutineResult.Success)
                    {
                        ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                        NotifyCompleted(StateRoutineResult.Success);
                    }
                    else
                    {
                        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
                        NotifyCompleted(result);
                    }
                    break;
                case MacAddressSettingMode.ComputerAdapterMac:
                case MacAddressSettingMode.Manual:
                    // Null, empty and the exact string "00:00:00:00:00:00" are rejected, and the
                    // throw leaves DoWorkload before any status is set or NotifyCompleted is
                    // called.
                    if (String.IsNullOrEmpty(MacAddressSettingModel.MacAddress) ||
                        (MacAddressSettingModel.MacAddress == "00:00:00:00:00:00"))
                    {
                        throw new NullReferenceException("Не задан MAC-адрес для установки на устройстве.");
                    }
                    result = SetCustomMac(MacAddressSettingModel.MacAddress);
                    if (result == StateRoutineResult.Success)
                    {
                        ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                        NotifyCompleted(StateRoutineResult.Success);
                    }
                    else
                    {
                        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
                        NotifyCompleted(result);
                    }
                    break;
                default:
                    ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                    NotifyCompleted(StateRoutineResult.Success);
                    break;
            }
        }
        #endregion

        private StateRoutineResult SetFactoryDefaultMac()
        {
            try
            {
                // The cast uses as, so a registered command that is not an ITelnetCommand yields
                // null; the NullReferenceException on the next line is then mapped to
                // FailedWithError by the last catch.
                ITelnetCommand telnetCommand = CommandFactory.Commands[cSetFactoryDefaultMacCommandName] as ITelnetCommand;
                telnetCommand.TelnetClient = TelnetClient;
                telnetCommand.Execute();
                return StateRoutineResult.Success;
            }
            catch (TelnetLineCommandTimeOutException exTimeout)
            {
                // Timeouts and Telnet client errors both map to TelnetClientError, and the general
                // catch must stay last or it would absorb them.
                return StateRoutineResult.TelnetClientError;
            }
            catch (TelnetClientException exClient)
            {
                return StateRoutineResult.TelnetClientError;
            }
            catch (Exception ex)
            {
                return StateRoutineResult.FailedWithError;
            }
        }

        private StateRoutineResult SetCustomMac(string aMacAddress)
        {
            try
            {
                ITelnetCommand telnetCommand = CommandFactory.Commands[cSetCustomMacCommandName] as ITelnetCommand;
                // The address is written into the command's variable before the client is attached
                // and the command executed, so Execute runs with this address.
                telnetCommand.Variables[cMacAddressVariableName].Value = aMacAddress;
                telnetCommand.TelnetClient = TelnetClient;
                telnetCommand.Execute();
                return StateRoutineResult.Success;
            }
            catch (TelnetLineCommandTimeOutException exTimeout)
            {
                return StateRoutineResult.TelnetClientError;
            }
            catch (TelnetClientException exClient)
            {
                return StateRoutineResult.TelnetClientError;
            }
            catch (Exception ex)
            {
                return StateRoutineResult.FailedWithError;
            }
        }
    }
}
