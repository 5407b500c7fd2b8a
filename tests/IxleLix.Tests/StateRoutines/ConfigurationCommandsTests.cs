/*
 * Gives each configuration scenario's command-generating routine a factory built from command
 * specs and runs it. The commands it queued in mCommands are then sent to the fake router, and the
 * test checks the lines received. The expected lines show which values each routine fills into the
 * spec slots and in what order. mRouter and mCommands are instance fields, and xUnit makes a new
 * instance per test, so each test starts with an empty command list and a fresh router.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using IxleLix.Tests.TestDoubles;
using Ixtanix.IxleLix.Domain.InfoBase.Common;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing;
using Ixtanix.IxleLix.Domain.StateRoutines;
using Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan;
using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL;
using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughVDSL;
using Ixtanix.IxleLix.Domain.StateRoutines.PortForwarding;
using Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;
using Xunit;

namespace IxleLix.Tests.StateRoutines
{
    /// <summary>
    /// Each scenario's generate routine followed by the batch runner, as the workflows chain them;
    /// the router double records what it is sent.
    /// </summary>
    public class ConfigurationCommandsTests
    {
        /// <summary>
        /// Given to each routine as its TelnetClient and to RoutineRunner.Send, whose returned
        /// lines the tests check.
        /// </summary>
        private readonly FakeTelnetClient mRouter = new FakeTelnetClient();
        /// <summary>
        /// Receives the commands the generate routine queues through TelnetCommandsToExecute.
        /// </summary>
        private readonly List<ITelnetCommand> mCommands = new List<ITelnetCommand>();

        /// <summary>
        /// The params array takes the leftover InlineData strings, so each case checks three extra
        /// lines. PPPoE expects the drop command, credentials and dynamic IP. A static setup
        /// expects the encapsulation, the static WAN IP, and the gateway with its mask.
        /// </summary>
        [Theory]
        [InlineData(false, "POE_DROP", "SET_WAN_NODE_PPP_CREDENTIALS user secret", "SET_WAN_NODE_IP_DYNAMIC")]
        [InlineData(true, "SET_WAN_NODE_ENCAPSULATION ENET_ENCAP", "SET_WAN_NODE_IP_STATIC 10.0.0.2", "SET_WAN_NODE_ENET_ENCAP_GATE 10.0.0.1 255.255.255.0")]
        public void AdslInternetPvc(bool aStaticIp, params string[] aExpectedLines)
        {
            // The part offers only multimode modulation and annex A, which the last sent line
            // reflects as SET_ADSL_MODULATION MULTIMODE.
            var lPart = new FakeDevicePart { ModulationTypes = new[] { ModulationType.Multimode }, AnnexTypes = new[] { AnnexType.AnnexA } };
            var lConfig = new AdslConfiguration(lPart);
            PvcConfiguration lPvc = PvcConfiguration.CreateDefault(lConfig);
            // VPI keeps its default, which the expected basic params line shows as 0 beside VCI
            // 35, with ISP name "Internet" and service "Any".
            lPvc.Vci = 35;
            if (aStaticIp)
            {
                lPvc.EncapsulationType = EncapsulationType.EnetEncap;
                lPvc.IsWanIpDynamic = false;
                lPvc.WanIp = "10.0.0.2";
                lPvc.WanIpMask = "255.255.255.0";
                lPvc.EnetEncapGateIp = "10.0.0.1";
            }
            else
            {
                lPvc.EncapsulationType = EncapsulationType.Pppoe;
                lPvc.UserName = "user";
                lPvc.Password = "secret";
            }
            lConfig.Pvcs.Add(lPvc);
            // Each spec is a command name followed by slots in braces. The expected lines show the
            // slots filled from the configuration, so "{PPP_USER_NAME} {PPP_PASSWORD}" becomes
            // "user secret".
            var lFactory = CommandFactoryBuilder.Build("SET_CONFIGURED_FLAG", "POE_DROP", "SET_SYS_LOG_STATE {ENABLED}", "WAN_ZEROCFG",
                "WAN_NODE_SELECT {INDEX}", "WAN_NODE_CLEAR", "SET_WAN_NODE_BASIC_PARAMS {ISPNAME} {SERVICE_NAME} {VPI} {VCI}",
                "SET_WAN_NODE_DISABLE_STATE", "WAN_NODE_SAVE", "SET_WAN_NODE_ROUTING", "SET_WAN_NODE_ENCAPSULATION {ENCAPSULATION}",
                "SET_WAN_NODE_MULTIPLEX {MULTIPLEX}", "SET_WAN_NODE_PPP_CREDENTIALS {PPP_USER_NAME} {PPP_PASSWORD}", "SET_WAN_NODE_NAILED_UP_ON",
                "SET_WAN_NODE_IP_STATIC {WAN_IP}", "SET_WAN_NODE_ENET_ENCAP_GATE {IP} {MASK}", "SET_WAN_NODE_IP_DYNAMIC",
                "SET_WAN_NODE_NAT_MODE {NAT_MODE}", "SET_WAN_NODE_ENABLE_STATE", "LAN_SELECT {INDEX}", "LAN_SET_IGMP {IGMP_ENABLED}",
                "LAN_SAVE", "SET_TRIPLEPLAY_PORT_MAPPING_ENABLED {ENABLED}", "TRIPLEPLAY_PORT_MAPPING_SAVE", "NAT_ENABLE_SIP", "UPNP",
                "SET_SECURITY", "SET_ADSL_MODULATION {MODULATION}");

            Assert.Equal("Successful", RoutineRunner.Result(new GenerateADSLPartCommandsStateRoutine
                { AdslConfig = lConfig, AdslPart = lPart, TelnetCommandsToExecute = mCommands, TelnetClient = mRouter, CommandFactory = lFactory }));
            List<string> lSent = RoutineRunner.Send(mCommands, mRouter);

            // The second line depends on the case: the static setup expects syslog switched off
            // with FALSE, and the PPPoE setup expects POE_DROP.
            Assert.Equal(new[] { "SET_CONFIGURED_FLAG", aStaticIp ? "SET_SYS_LOG_STATE FALSE" : "POE_DROP" }, lSent.Take(2));
            Assert.Contains("SET_WAN_NODE_BASIC_PARAMS Internet Any 0 35", lSent);
            Assert.All(aExpectedLines, aLine => Assert.Contains(aLine, lSent));
            Assert.Equal("SET_ADSL_MODULATION MULTIMODE", lSent.Last());
        }

        [Fact]
        public void Vdsl()
        {
            // NTP1, the DNS server and OPTION43 end up in the OPTION42, OPTION6 and OPTION43 slots
            // of SET_OPTION_60, in that order.
            var lConfig = new VdslConfiguration(new FakeDevicePart()) { UserName = "user", Password = "secret", NTP1 = "ntp.local", OPTION43 = "acs" };
            lConfig.DnsServers.Add(new DnsServerConfiguration("10.0.0.53"));
            var lFactory = CommandFactoryBuilder.Build("SET_PPP_LOGIN_PASSWORD {LOGIN} {PASSWORD}", "SET_OPTION_60 {OPTION42} {OPTION6} {OPTION43} {PASSWORD}");

            Assert.Equal("Successful", RoutineRunner.Result(new GenerateVDSLPartCommandsStateRoutine
                { VdslConfig = lConfig, TelnetCommandsToExecute = mCommands, TelnetClient = mRouter, CommandFactory = lFactory }));

            // The last slot is expected as the literal "<OPTION60_PASSWORD>", not the configured
            // "secret" that goes into SET_PPP_LOGIN_PASSWORD.
            Assert.Equal(new[] { "SET_PPP_LOGIN_PASSWORD user secret", "SET_OPTION_60 ntp.local 10.0.0.53 acs <OPTION60_PASSWORD>" }, RoutineRunner.Send(mCommands, mRouter));
        }

        [Fact]
        public void EthernetWanPppoe()
        {
            var lConfig = new EthernetWanConfiguration(new FakeDevicePart()) { AccessType = AccessType.Pppoe, UserName = "user", Password = "secret" };
            var lFactory = CommandFactoryBuilder.Build("SET_CONFIGURED_FLAG", "DropVpnTunnel", "RemoveStaticRoute {StaticRouteIndex}",
                "PrepareForConfiguration", "DisableIeee8021x", "DisableDnsSlot {DnsSlotIndex}", "SetAllDnsSlotsToAuto",
                "ConfigurePppoe {Login} {Password}", "SetDynamicPppoeIpAddress {ServiceName}", "WanNodeSave");

            // The Ethernet WAN routines report "Success", where the other routines here report
            // "Successful".
            Assert.Equal("Success", RoutineRunner.Result(new GenerateEthernetWanPartCommandsStateRoutine
                { EthernetWanConfiguration = lConfig, TelnetCommandsToExecute = mCommands, TelnetClient = mRouter, CommandFactory = lFactory }));
            List<string> lSent = RoutineRunner.Send(mCommands, mRouter);

            // The routine is expected to queue exactly 25 static route removals, each carrying its
            // index.
            Assert.Equal(25, lSent.Count(aLine => aLine.StartsWith("RemoveStaticRoute ")));
            // The tail of the batch sets DNS back to automatic, logs in over PPPoE, and sets a
            // dynamic address with the unset service name sent as "". It ends with a save.
            Assert.Equal(new[] { "SetAllDnsSlotsToAuto", "ConfigurePppoe user secret", "SetDynamicPppoeIpAddress \"\"", "WanNodeSave" }, lSent.Skip(lSent.Count - 4));
        }

        [Fact]
        public void ChangeDevicePassword()
        {
            // The routine is expected to queue a single command with NewPassword in its only slot.
            Assert.Equal("Successful", RoutineRunner.Result(new GenerateChangePasswordCommandsStateRoutine
            {
                NewPassword = "n3w", Progress = new ProgressModel(), TelnetCommandsToExecute = mCommands, TelnetClient = mRouter,
                CommandFactory = CommandFactoryBuilder.Build("SET_DEVICE_PASSWORD {DEVICE_PASSWORD}")
            }));

            Assert.Equal(new[] { "SET_DEVICE_PASSWORD n3w" }, RoutineRunner.Send(mCommands, mRouter));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PortForwarding(bool aAdsl)
        {
            var lRules = new List<NATRule> { new NATRule { Index = 1, Name = "web", IncomingPorts = new Int32Range(80, 81), DestinationIP = IPAddress.Parse("192.168.1.5") } };
            var lEntries = new List<StaticDHCPEntry> { new StaticDHCPEntry { Index = 2, MAC = PhysicalAddress.Parse("001122334455"), IPAddress = IPAddress.Parse("192.168.1.5") } };
            var lFactory = CommandFactoryBuilder.Build("CLEAR_NAT_RULES_SERVER_SET", "LOAD_NAT_RULES_SERVER_SET", "SAVE_NAT_RULES_SERVER_SET",
                "CREATE_NAT_RULE {INDEX} {PORT_START} {PORT_FINISH} {NAME} {DESTINATION_IP}", "CLEAR_STATIC_DHCP_TABLE",
                "UPDATE_STATIC_DHCP_ENTRY {INDEX} {MAC} {IP_ADDRESS}");
            // Both routines take the same inputs, so the cast lets one variable hold either. The
            // ADSL one is expected to add a save of the NAT server set, and the Ethernet one not.
            StateRoutineBase lRoutine = aAdsl
                ? (StateRoutineBase)new GenerateADSLPortForwardingCommandsStateRoutine { NatRulesToConfigure = lRules, StaticDHCPEntriesToConfigure = lEntries, TelnetCommandsToExecute = mCommands, TelnetClient = mRouter, CommandFactory = lFactory }
                : new GenerateEthernetPortForwardingCommandsStateRoutine { NatRulesToConfigure = lRules, StaticDHCPEntriesToConfigure = lEntries, TelnetCommandsToExecute = mCommands, TelnetClient = mRouter, CommandFactory = lFactory };

            Assert.Equal("Successful", RoutineRunner.Result(lRoutine));
            List<string> lSent = RoutineRunner.Send(mCommands, mRouter);

            // The range fills PORT_START and PORT_FINISH as 80 and 81.
            Assert.Contains("CREATE_NAT_RULE 1 80 81 web 192.168.1.5", lSent);
            // The static DHCP entry comes last, with the MAC written as colon-separated pairs.
            Assert.Equal("UPDATE_STATIC_DHCP_ENTRY 2 00:11:22:33:44:55 192.168.1.5", lSent.Last());
            Assert.Equal(aAdsl, lSent.Contains("SAVE_NAT_RULES_SERVER_SET"));
        }

        [Fact]
        public void SetTopBoxMappingAdsl()
        {
            // One group with LAN port 4 and the PVC at device index 2, marked inactive.
            var lGroup = new DevicePortmappingGroup();
            lGroup.PortMappingPorts.Add(new Port { PortGroup = "LAN", PortGroupSubIndex = 4 });
            lGroup.DeviceMappingPVCs.Add(new DeviceExistingPVC { DeviceIndex = 2, IsActive = false });
            var lFactory = CommandFactoryBuilder.Build("TRIPLEPLAY_PORT_MAPPING_DELETE_GROUP {INDEX}",
                "TRIPLEPLAY_PORT_MAPPING_ADD_PORT_TO_GROUP {GROUP_INDEX} {PORT_TYPE} {PORT_INDEX_IN_TYPE}",
                "TRIPLEPLAY_PORT_MAPPING_ADD_PVC_TO_GROUP {GROUP_INDEX} {PVC_INDEX}", "SET_TRIPLEPLAY_PORT_MAPPING_ENABLED {ENABLED}",
                "TRIPLEPLAY_PORT_MAPPING_SAVE", "WAN_NODE_SELECT {INDEX}", "SET_WAN_NODE_ENABLE_STATE", "WAN_NODE_SAVE", "TRIPLEPLAY_SET_IGMP_SETTINGS");

            Assert.Equal("Successful", RoutineRunner.Result(new GenerateADSLSetTopBoxMappingCommandsStateRoutine
                { PortMappingGroups = new List<DevicePortmappingGroup> { lGroup }, TelnetCommandsToExecute = mCommands, TelnetClient = mRouter, CommandFactory = lFactory }));
            List<string> lSent = RoutineRunner.Send(mCommands, mRouter);

            // The first ten lines are skipped. The group is expected as index 1, its port and PVC
            // are added to it, and mapping is enabled and saved. Then WAN node 2, the PVC marked
            // inactive above, is selected, enabled and saved, and IGMP settings come last.
            Assert.Equal(new[] { "TRIPLEPLAY_PORT_MAPPING_ADD_PORT_TO_GROUP 1 LAN 4", "TRIPLEPLAY_PORT_MAPPING_ADD_PVC_TO_GROUP 1 2",
                "SET_TRIPLEPLAY_PORT_MAPPING_ENABLED TRUE", "TRIPLEPLAY_PORT_MAPPING_SAVE", "WAN_NODE_SELECT 2", "SET_WAN_NODE_ENABLE_STATE",
                "WAN_NODE_SAVE", "TRIPLEPLAY_SET_IGMP_SETTINGS" }, lSent.Skip(10));
        }

        [Fact]
        public void SetTopBoxMappingEthernetWan()
        {
            // The bridge's Name is what fills the WanBridgePorts slot.
            var lModel = new SetTopBoxMappingEthernetWanScenarioModel { SelectedWanBridge = new Port { Name = "eth0.4" } };

            Assert.Equal("Success", RoutineRunner.Result(new GenerateSetTopBoxMappingEthernetWanCommands
                { ScenarioModel = lModel, TelnetCommandsToExecute = mCommands, TelnetClient = mRouter, CommandFactory = CommandFactoryBuilder.Build("SetWanBridge {WanBridgePorts}") }));

            Assert.Equal(new[] { "SetWanBridge eth0.4" }, RoutineRunner.Send(mCommands, mRouter));
        }

        /// <summary>
        /// A minimal port for both mapping and WAN bridge inputs. Only PortGroup, PortGroupSubIndex
        /// and Name carry values, DisplayName echoes Name, and the other members return null or
        /// false.
        /// </summary>
        private class Port : IPortMapping, IWanBridge
        {
            public string PortGroup { get; set; }
            public int? PortGroupSubIndex { get; set; }
            public string Name { get; set; }
            public IAdslPart AdslPart => null;
            public IDevicePort DevicePort => null;
            public bool DisallowUserMapping => false;
            public string DisplayName => Name;
            public IEthernetWanPart EthernetWanPart => null;
            public IEnumerable<IDevicePort> DevicePorts => null;
        }
    }
}
