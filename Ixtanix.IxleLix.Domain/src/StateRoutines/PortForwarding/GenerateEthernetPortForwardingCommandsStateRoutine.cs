/*
 * Builds the ordered list of telnet commands that rewrite the device's NAT rules and static DHCP
 * table from NatRulesToConfigure and StaticDHCPEntriesToConfigure, without executing them.
 * BeginExecution adds an executing progress item and fills TelnetCommandsToExecute synchronously
 * on the caller's thread through GenerateCommands. It then marks the item succeeded and reports
 * Successful. The caller must assign all three list properties beforehand, since each is
 * dereferenced without a null check.
 */
using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.PortForwarding
{
    [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
    public class GenerateEthernetPortForwardingCommandsStateRoutine : DeviceOperationStateRoutine
    {
        #region Constructors and Destructors
        #endregion

        #region Public Properties

        /// <summary>
        /// Output list supplied by the caller; its previous contents are discarded on every run.
        /// </summary>
        public IList<ITelnetCommand> TelnetCommandsToExecute { get; set; }

        public IList<NATRule> NatRulesToConfigure { get; set; }

        public IList<StaticDHCPEntry> StaticDHCPEntriesToConfigure { get; set; }


        #endregion

        #region Public Methods
        public override void BeginExecution()
        {
            var aConfiguringProgressItem = new ProgressItem()
                                               {
                                                   Id = Guid.NewGuid(),
                                                   Status = ProgressItemStatusEnum.Executing,
                                                   Text = Localizable.UIProgressGeneratingDeviceConfigurationCommandsItemText
                                               };

            // Progress is optional; without it the item is still created and updated but shown
            // nowhere.
            if (Progress != null)
            {
                Progress.ProgressItems.Add(aConfiguringProgressItem);
                Progress.StartProgress();
            }

            GenerateCommands();

            aConfiguringProgressItem.Status = ProgressItemStatusEnum.Succeeded;

            NotifyCompleted(StateRoutineCommonResultEnum.Successful);
        }
        #endregion

        #region Private Stuff

        /// <summary>
        /// Each group of entry commands is preceded by its table's clear command, and entries keep
        /// the order of the input lists. Example: two NAT rules and one DHCP entry yield five
        /// commands: CLEAR_NAT_RULES_SERVER_SET, CREATE_NAT_RULE twice, CLEAR_STATIC_DHCP_TABLE,
        /// then UPDATE_STATIC_DHCP_ENTRY.
        /// </summary>
        private void GenerateCommands()
        {
            TelnetCommandsToExecute.Clear();

            AddTelnetCmdToExecute("CLEAR_NAT_RULES_SERVER_SET");

            TelnetCommand aTelnetCommand;

            foreach (var aNATRule in NatRulesToConfigure)
            {
                aTelnetCommand = AddTelnetCmdToExecute("CREATE_NAT_RULE");
                aTelnetCommand["INDEX"] = aNATRule.Index.ToString();
                aTelnetCommand["PORT_START"] = aNATRule.IncomingPorts.Value.Start.ToString();
                aTelnetCommand["PORT_FINISH"] = aNATRule.IncomingPorts.Value.Finish.ToString();
                aTelnetCommand["NAME"] = aNATRule.Name;
                aTelnetCommand["DESTINATION_IP"] = aNATRule.DestinationIP.ToString();
            }


            AddTelnetCmdToExecute("CLEAR_STATIC_DHCP_TABLE");
            foreach (var aStaticDHCPEntry in StaticDHCPEntriesToConfigure)
            {
                aTelnetCommand = AddTelnetCmdToExecute("UPDATE_STATIC_DHCP_ENTRY");
                aTelnetCommand["INDEX"] = aStaticDHCPEntry.Index.ToString();
                // The MAC is rendered with GetDeviceFormattedMAC rather than ToString, unlike the
                // IP fields.
                aTelnetCommand["MAC"] = aStaticDHCPEntry.MAC.GetDeviceFormattedMAC();
                aTelnetCommand["IP_ADDRESS"] = aStaticDHCPEntry.IPAddress.ToString();
            }
        }

        /// <summary>
        /// Creates the command from the factory by id, binds it to this routine's TelnetClient and
        /// appends it, returning it so the caller can fill its variables through the indexer.
        /// </summary>
        private TelnetCommand AddTelnetCmdToExecute(string id)
        {
            var aTelnetCommand = (TelnetCommand)CommandFactory.CreateCommand(id);

            aTelnetCommand.TelnetClient = TelnetClient;
            TelnetCommandsToExecute.Add(aTelnetCommand);

            return aTelnetCommand;
        }
        #endregion
    }
}
