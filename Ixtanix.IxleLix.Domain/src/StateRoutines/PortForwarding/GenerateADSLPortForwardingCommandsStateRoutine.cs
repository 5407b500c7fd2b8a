/*
 * Builds, without running them, the ordered list of telnet commands that rewrite a device's NAT
 * rules, its static DHCP table and, when requested, its firewall custom services and rules.
 * Callers set the four input lists and the firewall flag before BeginExecution, and each list is
 * read in full. TelnetCommandsToExecute must already hold a list, because it is cleared and
 * refilled rather than replaced. Each command is created by id through CommandFactory, bound to
 * the routine's TelnetClient and appended, so the list order follows the order of the calls in
 * GenerateCommands.
 */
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
    public class GenerateADSLPortForwardingCommandsStateRoutine : DeviceOperationStateRoutine
    {
        /// <summary>
        /// The number of custom service slots cleared before new services are written. Indexes 1
        /// through 10 are each deleted, whatever CustomServicesToConfigure holds.
        /// </summary>
        private const int MAX_FIREWALL_CUSTOM_SERVICE_COUNT = 10;

        #region Properties

        private IList<ITelnetCommand> mTelnetCommandsToExecute;
        public IList<ITelnetCommand> TelnetCommandsToExecute
        {
            get { return mTelnetCommandsToExecute; }
            set { mTelnetCommandsToExecute = value; }
        }

        private IList<NATRule> mNatRulesToConfigure;
        public IList<NATRule> NatRulesToConfigure
        {
            get { return mNatRulesToConfigure; }
            set { mNatRulesToConfigure = value; }
        }

        private IList<FirewallRule> mFirewallRulesToConfigure;
        public IList<FirewallRule> FirewallRulesToConfigure
        {
            get { return mFirewallRulesToConfigure; }
            set { mFirewallRulesToConfigure = value; }
        }

        private IList<FirewallCustomService> mCustomServicesToConfigure;
        public IList<FirewallCustomService> CustomServicesToConfigure
        {
            get { return mCustomServicesToConfigure; }
            set { mCustomServicesToConfigure = value; }
        }

        private IList<StaticDHCPEntry> mStaticDHCPEntriesToConfigure;
        public IList<StaticDHCPEntry> StaticDHCPEntriesToConfigure
        {
            get { return mStaticDHCPEntriesToConfigure; }
            set { mStaticDHCPEntriesToConfigure = value; }
        }

        private bool mRequiresFirewallToBeConfigured;
        public bool RequiresFirewallToBeConfigured
        {
            get { return mRequiresFirewallToBeConfigured; }
            set { mRequiresFirewallToBeConfigured = value; }
        }

        #endregion

        #region Public members

        public override void BeginExecution()
        {
            ProgressItem progressItem = new ProgressItem
            {
                Id = System.Guid.NewGuid(),
                Status = ProgressItemStatusEnum.Executing,
                Text = Localizable.UIProgressGeneratingDeviceConfigurationCommandsItemText,
            };

            // Progress is optional. Without it the item is still created and its status still
            // changes, but nothing displays it.
            if (Progress != null)
            {
                Progress.ProgressItems.Add(progressItem);
                Progress.StartProgress();
            }

            // Generation runs synchronously on the caller's thread, so Successful is reported
            // right after the list is built. No path here reports failure; an exception would
            // escape before NotifyCompleted.
            GenerateCommands();

            progressItem.Status = ProgressItemStatusEnum.Succeeded;

            NotifyCompleted(StateRoutineCommonResultEnum.Successful);
        }

        private void GenerateCommands()
        {
            // The output list is reused, and clearing it drops commands from an earlier run so
            // that a rerun does not append duplicates.
            TelnetCommandsToExecute.Clear();

            // The NAT rule commands are bracketed by a clear and a load before them and a save
            // after them. Each rule adds one CREATE_NAT_RULE, with its placeholders filled from
            // that rule.
            AddTelnetCmdToExecute("CLEAR_NAT_RULES_SERVER_SET");
            AddTelnetCmdToExecute("LOAD_NAT_RULES_SERVER_SET");
            
            foreach (var anNatRule in NatRulesToConfigure)
            {
                var natCommand = AddTelnetCmdToExecute("CREATE_NAT_RULE");
                natCommand["INDEX"] = anNatRule.Index.ToString();
                // The start and finish of the incoming range become separate values; a range of
                // 8080 to 8090 gives PORT_START 8080 and PORT_FINISH 8090.
                natCommand["PORT_START"] = anNatRule.IncomingPorts.Value.Start.ToString();
                natCommand["PORT_FINISH"] = anNatRule.IncomingPorts.Value.Finish.ToString();
                natCommand["NAME"] = anNatRule.Name;
                natCommand["DESTINATION_IP"] = anNatRule.DestinationIP.ToString();
            }

            AddTelnetCmdToExecute("SAVE_NAT_RULES_SERVER_SET");

            AddTelnetCmdToExecute("CLEAR_STATIC_DHCP_TABLE");

            foreach (var aStaticDHCPEntry in StaticDHCPEntriesToConfigure)
            {
                var staticDHCPCommand = AddTelnetCmdToExecute("UPDATE_STATIC_DHCP_ENTRY");
                staticDHCPCommand["INDEX"] = aStaticDHCPEntry.Index.ToString();
                // The MAC is converted into the device's textual format before it is placed in the
                // command.
                staticDHCPCommand["MAC"] = PhysicalAddressExtensions.GetDeviceFormattedMAC(aStaticDHCPEntry.MAC);
                staticDHCPCommand["IP_ADDRESS"] = aStaticDHCPEntry.IPAddress.ToString();
            }

            // The firewall block is appended only when requested; otherwise the list ends after
            // the static DHCP entries.
            if (RequiresFirewallToBeConfigured)
            {
                AddTelnetCmdToExecute("CLEAR_FIREWALL_RULES");
                // Rules are cleared and saved before the custom services are replaced, then saved
                // a second time after the new rules are added at the end.
                AddTelnetCmdToExecute("SAVE_FIREWALL_RULES");

                for (int i = 1; i <= MAX_FIREWALL_CUSTOM_SERVICE_COUNT; ++i)
                {
                    var command = AddTelnetCmdToExecute("DELETE_FIREWALL_CUSTOM_SERVICE");
                    command["INDEX"] = i.ToString();
                }

                foreach (var aService in CustomServicesToConfigure)
                {
                    var command = AddTelnetCmdToExecute("CREATE_FIREWALL_CUSTOM_SERVICE");
                    command["INDEX"] = aService.Index.ToString();
                    command["NAME"] = aService.Name;
                    command["PORT_START"] = aService.Ports.Start.ToString();
                    command["PORT_FINISH"] = aService.Ports.Finish.ToString();
                }

                // Each rule keeps its own Index, and its Destination is written as CUSTOM_SERVICE,
                // which ties the rule to a service by that value.
                foreach (var aRule in FirewallRulesToConfigure)
                {
                    var command = AddTelnetCmdToExecute("CREATE_FIREWALL_CUSTOMSERVICE_RULE");
                    command["INDEX"] = aRule.Index.ToString();
                    command["NAME"] = aRule.Name;
                    command["CUSTOM_SERVICE"] = aRule.Destination;
                }

                AddTelnetCmdToExecute("SAVE_FIREWALL_RULES");
            }
        }

        /// <summary>
        /// Creates a command by factory id and casts it to TelnetCommand so its placeholders can be
        /// set through the indexer; the cast throws if the factory returns another type. The
        /// returned instance is the one stored in the list, so values set on it afterwards change
        /// the queued command.
        /// </summary>
        private TelnetCommand AddTelnetCmdToExecute(string id)
        {
            var command = (TelnetCommand)CommandFactory.CreateCommand(id);
            command.TelnetClient = TelnetClient;
            TelnetCommandsToExecute.Add(command);
            return command;
        }

        #endregion
    }
}
