/*
 * Reads the device's static DHCP table and NAT rules over telnet on a worker thread and exposes
 * the parsed results through StaticDHCPEntries and NATRules. BeginExecution first checks that both
 * regex parser constants exist in the command factory, then StartConfigure registers a progress
 * item and starts the thread running Configure. Configure connects if needed, runs the two table
 * commands in order and parses their output with parsers built from those constants. It finishes
 * through OnConfigurationFinished with Successful or Failed, which also sets the progress item's
 * status.
 */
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
    [StateRoutineResults(typeof (StateRoutineCommonResultEnum))]
    public class GetEthernetPortForwardingDataStateRoutine : DeviceOperationStateRoutine
    {
        #region Private Members

        private Thread mWorkThread;

        #endregion

        #region Public Methods

        public override void BeginExecution()
        {
            // Runs on the caller's thread before any thread or progress item exists, so a missing
            // constant surfaces as a DomainException from BeginExecution itself.
            AssertFirmwaredConstantIsDefined("REGEX_STATIC_DHCP_ENTRIES_PARSER");
            AssertFirmwaredConstantIsDefined("REGEX_NAT_RULES_PARSER");
            StartConfigure();
        }
        #endregion

        #region Private Stuff

        private void StartConfigure()
        {
            // Assigned even when Progress is null, because OnConfigurationFinished always sets its
            // status.
            ProgressItem = new ProgressItem
                               {
                                   Text = Localizable.GettingPortForwardingSettings,
                                   Status = ProgressItemStatusEnum.Executing
                               };

            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = ProgressItem.Text;
                Progress.StartProgress();
            }
            mWorkThread = new Thread(() => ExecuteWithExceptionNotification(Configure));
            mWorkThread.Start();
        }

        private void Configure()
        {
            try
            {
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }
            }
            catch (TelnetClientException e)
            {
                // A connect failure is only traced; the table reads below still run and decide the
                // result.
                Trace.WriteLine(string.Format("Exception on TelnetClient.Connect : {0}", e.Message));
            }

            try
            {
                // DHCP is read before NAT; if the NAT read throws, StaticDHCPEntries already holds
                // the new list even though the run reports Failed.
                StaticDHCPEntries = GetStaticDHCPEntriesFromDevice();
                NATRules = GetNATRulesFromDevice();
            }
            catch (TelnetClientException e)
            {
                Trace.WriteLine(string.Format("GetPortForwardingDataStateRoutine exception: {0}", e.Message));
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }
            catch (TelnetLineCommandTimeOutException e)
            {
                Trace.WriteLine(string.Format("GetPortForwardingDataStateRoutine exception: {0}", e.Message));
                OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
                return;
            }

            // Reached only when both reads returned without a telnet or timeout exception;
            // exceptions of other types leave Configure to ExecuteWithExceptionNotification.
            OnConfigurationFinished(StateRoutineCommonResultEnum.Successful);
        }

        private void AssertFirmwaredConstantIsDefined(string aConstantName)
        {
            if (!CommandFactory.Constants.ContainsKey(aConstantName))
            {
                throw new DomainException("Device commands doesn't contain " + aConstantName);
            }
        }

        /// <summary>
        /// Builds a StaticDHCPTableParser from the REGEX_STATIC_DHCP_ENTRIES_PARSER constant, which
        /// BeginExecution has confirmed exists, and parses the raw Output of GET_STATIC_DHCP_TABLE.
        /// </summary>
        IList<StaticDHCPEntry> GetStaticDHCPEntriesFromDevice()
        {
            var aRegexParserCommand = CommandFactory.Constants["REGEX_STATIC_DHCP_ENTRIES_PARSER"];

            ITelnetCommand aGetStaticDHCPEntriesTelnetCmd = (ITelnetCommand)CommandFactory.CreateCommand("GET_STATIC_DHCP_TABLE");
            aGetStaticDHCPEntriesTelnetCmd.TelnetClient = TelnetClient;
            aGetStaticDHCPEntriesTelnetCmd.Execute();

            string aTelnetCmdOutput = aGetStaticDHCPEntriesTelnetCmd.Output;

            var aStaticDHCPTableParser = new StaticDHCPTableParser(aRegexParserCommand);

            IList<StaticDHCPEntry> aStaticDHCPEntries = aStaticDHCPTableParser.Parse(aTelnetCmdOutput);

            return aStaticDHCPEntries;
        }

        /// <summary>
        /// Same flow as the DHCP read, using GET_NAT_RULES_TABLE and the REGEX_NAT_RULES_PARSER
        /// constant.
        /// </summary>
        IList<NATRule> GetNATRulesFromDevice()
        {
            var aRegexParserCommand = CommandFactory.Constants["REGEX_NAT_RULES_PARSER"];

            ITelnetCommand aGetNATRulesTelnetCmd = (ITelnetCommand)CommandFactory.CreateCommand("GET_NAT_RULES_TABLE");
            aGetNATRulesTelnetCmd.TelnetClient = TelnetClient;
            aGetNATRulesTelnetCmd.Execute();

            string aTelnetCmdOutput = aGetNATRulesTelnetCmd.Output;

            var aNATRulesParser = new NATRulesParser(aRegexParserCommand);

            IList<NATRule> aNATRules = aNATRulesParser.Parse(aTelnetCmdOutput);

            return aNATRules;
        }

        private void OnConfigurationFinished(StateRoutineCommonResultEnum aResult)
        {
            Trace.WriteLine(string.Format("GetPortForwardingDataStateRoutine finished. Status: '{0}'", aResult));
            // Any result other than Successful maps to FailedWithError.
            ProgressItem.Status = aResult == StateRoutineCommonResultEnum.Successful
                                      ? ProgressItemStatusEnum.Succeeded
                                      : ProgressItemStatusEnum.FailedWithError;
            NotifyCompleted(aResult);
        }

        #endregion

        #region Public Properties

        ProgressItem ProgressItem { get; set; }

        /// <summary>
        /// Assigned on the worker thread during Configure; read them after completion is notified.
        /// </summary>
        public IList<NATRule> NATRules { get; private set; }
        public IList<StaticDHCPEntry> StaticDHCPEntries { get; private set; }


        #endregion
    }
}
