/*
 * Reads a device's current port forwarding state over telnet: the static DHCP table, the NAT rules
 * and, when DeviceRequiresFirewallConfiguration is set, the firewall rules and custom services.
 * BeginExecution first checks that the parser regex constants for all four tables exist in
 * CommandFactory.Constants, then starts a worker thread, so it returns before any data is read. On
 * the worker, Configure runs each get-command on the shared TelnetClient, parses the output with a
 * regex-driven parser and stores the result in the public list properties. Completion is reported
 * from that worker thread through OnConfigurationFinished, which also sets the progress item's
 * status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.PortForwarding
{
    [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
    public class GetADSLPortForwardingDataStateRoutine : DeviceOperationStateRoutine
    {
        /// <summary>
        /// The background thread that runs Configure; it is started in StartConfigure and is not
        /// joined.
        /// </summary>
        private Thread mWorkThread;

        #region Properties

        private ProgressItem ProgressItem { get; set; }

        public bool DeviceRequiresFirewallConfiguration { get; set; }

        /// <summary>
        /// These lists are assigned only on the worker thread during Configure. The two firewall
        /// lists are not assigned in a run where DeviceRequiresFirewallConfiguration is false.
        /// </summary>
        public IList<FirewallRule> FirewallRules { get; private set; }

        public IList<FirewallCustomService> FirewallCustomServices { get; private set; }

        public IList<NATRule> NATRules { get; private set; }

        public IList<StaticDHCPEntry> StaticDHCPEntries { get; private set; }

        #endregion

        #region Public members

        public override void BeginExecution()
        {
            // All four constants are checked up front, including the firewall ones that go unread
            // when no firewall data is requested. A missing constant throws DomainException on the
            // caller's thread, before any progress is shown or any thread is started.
            AssertFirmwaredConstantIsDefined("REGEX_STATIC_DHCP_ENTRIES_PARSER");
            AssertFirmwaredConstantIsDefined("REGEX_FIREWALL_RULES_PARSER");
            AssertFirmwaredConstantIsDefined("REGEX_FIREWALL_CUSTOM_SERVICES_PARSER");
            AssertFirmwaredConstantIsDefined("REGEX_NAT_RULES_PARSER");

            StartConfigure();
        }

        #endregion

        #region Private members

        private void StartConfigure()
        {
            ProgressItem = new ProgressItem
            {
                Text = Localizable.GettingPortForwardingSettings,
                Status = ProgressItemStatusEnum.Executing,
            };

            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = ProgressItem.Text;
                Progress.StartProgress();
            }

            // Configure runs through ExecuteWithExceptionNotification on the new thread, so
            // everything from here on, including NotifyCompleted, happens off the caller's thread.
            mWorkThread = new Thread(() => ExecuteWithExceptionNotification(Configure));
            mWorkThread.Start();
        }

        private void Configure()
        {
            try
            {
                // A TelnetClientException from Connect is traced and swallowed. The reads below
                // are still attempted, and any TelnetClientException they throw ends the routine
                // with Failed.
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }
            }
            catch (TelnetClientException exc)
            {
                Trace.WriteLine("Exception on TelnetClient.Connect : " + exc.Message);
            }

            // If any read throws TelnetClientException or TelnetLineCommandTimeOutException, the
            // remaining reads are skipped and Failed is reported. Lists read before the failure
            // keep their new values.
            try
            {
                if (DeviceRequiresFirewallConfiguration)
                {
                    FirewallRules = GetFirewallRulesFromDevice();
                    FirewallCustomServices = GetFirewallCustomServicesFromDevice();
                }

                StaticDHCPEntries = GetStaticDHCPEntriesFromDevice();

                // An empty static DHCP table is read once more after a five second pause. The
                // second result is kept even if it is also empty, so zero entries after the retry
                // still count as success.
                if (StaticDHCPEntries.Count == 0)
                {
                    Thread.Sleep(5000);
                    StaticDHCPEntries = GetStaticDHCPEntriesFromDevice();
                }


                NATRules = GetNATRulesFromDevice();
            }
            catch (TelnetClientException exc)
            {
                Trace.WriteLine("GetPortForwardingDataStateRoutine exception: " + exc.Message);
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }
            catch (TelnetLineCommandTimeOutException exc)
            {
                Trace.WriteLine(
                    "GetPortForwardingDataStateRoutine exception: " + exc.Message);
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }

            OnConfigurationFinished(StateRoutineCommonResultEnum.Successful);
        }

        /// <summary>
        /// Throws DomainException when the firmware command set lacks the named constant. It is
        /// called only from BeginExecution, before any telnet traffic.
        /// </summary>
        private void AssertFirmwaredConstantIsDefined(string aConstantName)
        {
            if (!CommandFactory.Constants.ContainsKey(aConstantName))
            {
                throw new DomainException("Device commands doesn't contain " + aConstantName);
            }
        }

        /// <summary>
        /// Each Get...FromDevice method follows the same steps: it reads the regex constant,
        /// creates the command by id, binds it to TelnetClient, executes it synchronously and
        /// parses its Output into a list.
        /// </summary>
        private IList<StaticDHCPEntry> GetStaticDHCPEntriesFromDevice()
        {
            string parserRegEx = CommandFactory.Constants["REGEX_STATIC_DHCP_ENTRIES_PARSER"];
            var command = (ITelnetCommand)CommandFactory.CreateCommand("GET_STATIC_DHCP_TABLE");
            command.TelnetClient = TelnetClient;
            command.Execute();
            string output = command.Output;

            StaticDHCPTableParser parser = new StaticDHCPTableParser(parserRegEx);
            var entriesList = parser.Parse(output);
            return entriesList;
        }

        private IList<FirewallRule> GetFirewallRulesFromDevice()
        {
            string parserRegEx = CommandFactory.Constants["REGEX_FIREWALL_RULES_PARSER"];
            var command = (ITelnetCommand)CommandFactory.CreateCommand("GET_FIREWALL_RULES_TABLE");
            command.TelnetClient = TelnetClient;
            command.Execute();
            string output = command.Output;

            FirewallRulesParser parser = new FirewallRulesParser(parserRegEx);
            var rules = parser.Parse(output);
            return rules;
        }

        private IList<FirewallCustomService> GetFirewallCustomServicesFromDevice()
        {
            string parserRegEx = CommandFactory.Constants["REGEX_FIREWALL_CUSTOM_SERVICES_PARSER"];
            var command = (ITelnetCommand)CommandFactory.CreateCommand("GET_FIREWALL_CUSTOM_SERVICES_TABLE");
            command.TelnetClient = TelnetClient;
            command.Execute();
            string output = command.Output;

            FirewallCustomServicesParser parser = new FirewallCustomServicesParser(parserRegEx);
            var customServices = parser.Parse(output);
            return customServices;
        }

        private IList<NATRule> GetNATRulesFromDevice()
        {
            string parserRegEx = CommandFactory.Constants["REGEX_NAT_RULES_PARSER"];
            // Both commands are created first, then executed in order: the load, then the table
            // read. Only the second command's output is parsed.
            var loadCommand = (ITelnetCommand)CommandFactory.CreateCommand("LOAD_NAT_RULES_SERVER_SET");
            loadCommand.TelnetClient = TelnetClient;
            var command = (ITelnetCommand)CommandFactory.CreateCommand("GET_NAT_RULES_TABLE");
            command.TelnetClient = TelnetClient;

            loadCommand.Execute();
            command.Execute();

            string output = command.Output;

            NATRulesParser parser = new NATRulesParser(parserRegEx);
            var natRules = parser.Parse(output);

            return natRules;
        }

        private void OnConfigurationFinished(StateRoutineCommonResultEnum aResult)
        {
            Trace.WriteLine("GetPortForwardingDataStateRoutine finished. Status: '" + aResult + "'");
            // Any result other than Successful marks the item FailedWithError. ProgressItem is
            // always assigned in StartConfigure before the worker starts, so it is set whenever
            // Configure reaches this method.
            ProgressItem.Status = aResult == StateRoutineCommonResultEnum.Successful ? ProgressItemStatusEnum.Succeeded : ProgressItemStatusEnum.FailedWithError;
            NotifyCompleted(aResult);
        }

        #endregion
    }
}
