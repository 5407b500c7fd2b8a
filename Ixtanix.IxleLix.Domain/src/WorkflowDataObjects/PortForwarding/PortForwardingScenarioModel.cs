namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.PortForwarding
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using StructureMap;
    using Model;
    using Model.DeviceRelative;
    using Model.DeviceRelative.Parsing;
    using Model.Infos;
    using InfoBase.DeviceCache;
    using InfoBase.SupportedDevices.Database;
    using Services;
    using Services.ExceptionHandling;
    using Services.Extensions;
    using Services.Networking;
    using Services.Statistics;

   /// <summary>
    /// Encapsulates the port forwarding configuration scenario and holds all of the working data that the scenario needs to execute
    /// </summary>
    public class PortForwardingScenarioModel : ConfigurationScenarioModelBase
    {
        #region Constant Fields

        /// <summary>
        /// Defines the starting index of NAT rules on the device being configured.
        /// </summary>
        private const int cNatRuleStartDeviceIndex = 2;

        #endregion Constant Fields

        #region Instance Fields

        /// <summary>
        /// Holds the value of <see cref="PortForwardingRuleTemplates"/> property.
        /// </summary>
        private IList<PortForwardingRuleTemplate> _portForwardingRuleTemplates;

        /// <summary>
        /// Holds the value of the <see cref="InformationMessages"/> property
        /// </summary>
        private InformationMessages _informationMessages;

        /// <summary>
        /// Holds the value of the <see cref="ErrorMessages"/> property
        /// </summary>
        private PortForwardingScenarioErrorMessages _errorMessages;

        /// <summary>
        /// indicates if configuring scenario is succeeded
        /// </summary>
        private bool _isScenarioSucceded;

        /// <summary>
        /// Holds the value of <see cref="PortForwardingDevices"/> property.
        /// </summary>
        private IList<NetworkDevice> _portForwardingDevices;

        /// <summary>
        /// Holds the value of <see cref="SpecialPortForwardingDevicesNames"/> property.
        /// </summary>
        private IDictionary<NetworkDevice, string> _specialPortForwardingDevicesNames;

        /// <summary>
        /// Holds the value of <see cref="FoundLocalNetworkDevices"/> property.
        /// </summary>
        private IList<NetworkDevice> _foundLocalDevices;

        /// <summary>
        /// Holds the value of <see cref="FirewallRules"/> property.
        /// </summary>
        private IList<FirewallRule> _firewallRules;

        /// <summary>
        /// Holds the value of <see cref="NATRules"/> property.
        /// </summary>
        private IList<NATRule> _natRules;

        /// <summary>
        /// Holds the value of <see cref="FirewallCustomServices"/> property.
        /// </summary>
        private IList<FirewallCustomService> _firewallCustomServices;

        /// <summary>
        /// Holds the value of <see cref="StaticDHCPEntries"/> property.
        /// </summary>
        private IList<StaticDHCPEntry> _staticDhcpEntries;

        /// <summary>
        /// Holds the value of <see cref="OriginalPortForwardingRules"/> property.
        /// </summary>
        private IList<PortForwardingRule> _portForwardingRules;

        /// <summary>
        /// Holds the value of <see cref="EditablePortForwardingRules"/> property.
        /// </summary>
        private IList<PortForwardingRule> _editablePortForwardingRules;

        /// <summary>
        /// Holds the value of <see cref="NatRulesToConfigure"/> property.
        /// </summary>
        private IList<NATRule> _natRulesToConfigure;

        /// <summary>
        /// Holds the value of <see cref="FirewallRulesToConfigure"/> property.
        /// </summary>
        private IList<FirewallRule> _firewallRulesToConfigure;

        /// <summary>
        /// Holds the value of <see cref="CustomServicesToConfigure"/> property.
        /// </summary>
        private IList<FirewallCustomService> _customServicesToConfigure;

        /// <summary>
        /// Holds the value of <see cref="StaticDHCPEntriesToConfigure"/> property.
        /// </summary>
        private IList<StaticDHCPEntry> _staticDhcpEntriesToConfigure;

        /// <summary>
        /// Holds the value of <see cref="RequiresIncorrectRulesCleanup"/> property.
        /// </summary>
        private bool _requiresIncorrectRulesCleanup;

        #endregion Instance Fields

        #region Constructors

        /// <summary>
        /// Instantiates a new <see cref="PortForwardingScenarioModel"/> object.
        /// </summary>
        public PortForwardingScenarioModel()
        {
            this.RequiresIncorrectRulesCleanup = false;
            this.OriginalPortForwardingRules = new List<PortForwardingRule>();
            this.EditablePortForwardingRules = new List<PortForwardingRule>();
            this.PortForwardingDevices = new List<NetworkDevice>();
            this.SpecialPortForwardingDevicesNames = new Dictionary<NetworkDevice, string>();

            this.ErrorMessages = new PortForwardingScenarioErrorMessages();
            this.InformationMessages = new InformationMessages();

            // The templates are built once here, and the list is then open for callers to change.
            this.InitPortForwardingRuleTemplates();

            // The scenario starts out as not succeeded, so statistics sent before completion
            // report failure.
            this.SetScenarioSucceededState(false);
        }

        #endregion Constructors

        #region Instance Properties

        /// <summary>
        /// Gets or sets <see cref="PortForwardingRuleTemplate"/>s used for Easy Setup.
        /// </summary>
        public IList<PortForwardingRuleTemplate> PortForwardingRuleTemplates
        {
            get { return this._portForwardingRuleTemplates; }
            set { this._portForwardingRuleTemplates = value; }
        }

        /// <summary>
        /// Gets the <see cref="Model.Infos.InformationMessages"/>.
        /// </summary>
        public InformationMessages InformationMessages
        {
            get { return this._informationMessages; }
            private set { this._informationMessages = value; }
        }

        /// <summary>
        /// Gets the <see cref="Model.Infos.PortForwardingScenarioErrorMessages"/>.
        /// </summary>
        public PortForwardingScenarioErrorMessages ErrorMessages
        {
            get { return this._errorMessages; }
            private set { this._errorMessages = value; }
        }

        /// <summary>
        /// Gets status of port forwarding configuring scenario
        /// </summary>
        private bool IsScenarioSucceded
        {
            get { return this._isScenarioSucceded; }
            set { this._isScenarioSucceded = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="NetworkDevice"/>s (local IP addresses) available for port mapping.
        /// </summary>
        public IList<NetworkDevice> PortForwardingDevices
        {
            get { return this._portForwardingDevices; }
            set { this._portForwardingDevices = value; }
        }

        /// <summary>
        /// Gets the dictionary containing <see cref="NetworkDevice"/>s (usually representing this computer) and the names to display.
        /// </summary>
        public IDictionary<NetworkDevice, string> SpecialPortForwardingDevicesNames
        {
            get { return this._specialPortForwardingDevicesNames; }
            private set { this._specialPortForwardingDevicesNames = value; }
        }
        
        /// <summary>
        /// Gets the list of <see cref="NetworkDevice"/>s containing recently discovered local network devices.
        /// </summary>
        public IList<NetworkDevice> FoundLocalNetworkDevices
        {
            get { return this._foundLocalDevices; }
            set { this._foundLocalDevices = value; }
        }

        /// <summary>
        /// Gets the list of device <see cref="FirewallRule"/>s.
        /// </summary>   
        public IList<FirewallRule> FirewallRules
        {
            get { return this._firewallRules; }
            set { this._firewallRules = value;}
        }

        /// <summary>
        /// Gets the list of device <see cref="NATRule"/>s.
        /// </summary>
        public IList<NATRule> NATRules
        {
            get { return this._natRules; }
            set{ this._natRules = value;}
        }

        /// <summary>
        /// Gets the list of device <see cref="FirewallCustomService"/>s.
        /// </summary>
        public IList<FirewallCustomService> FirewallCustomServices
        {
            get { return this._firewallCustomServices; }
            set{ this._firewallCustomServices = value;}
        }

        /// <summary>
        /// Gets the list of device <see cref="StaticDHCPEntry">StaticDHCPEntries</see>.
        /// </summary>
        public IList<StaticDHCPEntry> StaticDHCPEntries
        {
            get { return this._staticDhcpEntries; }
            set{ this._staticDhcpEntries = value;}
        }

        /// <summary>
        /// Gets or sets the list of <see cref="PortForwardingRule"/> objects as reported by the device.
        /// </summary>
        private IList<PortForwardingRule> OriginalPortForwardingRules
        {
            get { return this._portForwardingRules; }
            set { this._portForwardingRules = value;}
        }

        /// <summary>
        /// Gets or sets the list of editable <see cref="PortForwardingRule"/> objects.
        /// </summary>
        public IList<PortForwardingRule> EditablePortForwardingRules
        {
            get { return this._editablePortForwardingRules; }
            set { this._editablePortForwardingRules = value;}
        }

        /// <summary>
        /// Gets or sets the list of <see cref="NATRule"/>s to write to the device.
        /// </summary>
        public IList<NATRule> NatRulesToConfigure
        {
            get { return this._natRulesToConfigure; }
            set { this._natRulesToConfigure = value;}
        }

        /// <summary>
        /// Gets or sets the list of <see cref="FirewallRule"/>s to write to the device.
        /// </summary>
        public IList<FirewallRule> FirewallRulesToConfigure
        {
            get { return this._firewallRulesToConfigure; }
            set { this._firewallRulesToConfigure = value;}
        }

        /// <summary>
        /// Gets or sets the list of <see cref="FirewallCustomService"/>s to write to the device.
        /// </summary>
        public IList<FirewallCustomService> CustomServicesToConfigure
        {
            get { return this._customServicesToConfigure; }
            set { this._customServicesToConfigure = value;}
        }

        /// <summary>
        /// Gets or sets the list of <see cref="StaticDHCPEntry"/>s to write to the device.
        /// </summary>
        public IList<StaticDHCPEntry> StaticDHCPEntriesToConfigure
        {
            get { return this._staticDhcpEntriesToConfigure; }
            set { this._staticDhcpEntriesToConfigure = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the device requires firewall service to be configured on port forwarding.
        /// </summary>
        public bool RequiresFirewallToBeConfigured
        {
            get
            {
                // The presence of the attribute turns the behavior on, whatever its value. An
                // empty value still counts as true, and only absence (null) means false.
                BasePart xmlDevicePart = this.DeviceToConfigure.FirmwareInfo.GetDevicePart<BasePart>();
                string value = xmlDevicePart["PortForwardingRequiresFirewallToBeConfigured"];
                return value != null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the device requires to be restarted after port forwarding configuration.
        /// </summary>
        public bool PortForwardingRequiresDeviceRestart
        {
            get
            {
                BasePart xmlDevicePart = this.DeviceToConfigure.FirmwareInfo.GetDevicePart<BasePart>();
                string value = xmlDevicePart["PortForwardingRequiresDeviceRestart"];
                return value != null;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether firewall/NAT rules that don't have corresponding port forwarding rules
        /// will be deleted on save.
        /// </summary>
        public bool RequiresIncorrectRulesCleanup
        {
            get { return this._requiresIncorrectRulesCleanup; }
            set { this._requiresIncorrectRulesCleanup = value;}
        }

        #endregion Instance Properties

        #region Instance Methods

        /// <summary>
        /// Checks consistency of the <see cref="FirewallRule"/>, <see cref="NATRule"/> and <see cref="StaticDHCPEntry"/> lists.
        /// </summary>
        /// <returns><c>true</c> if lists are consistent, otherwise <c>false</c>.</returns>
        public bool CheckCurrentDeviceConfigIsCorrect()
        {
            // Null lists are treated as a caller error and throw, while mismatched contents only
            // return false. The device lists must therefore be loaded before this check runs.
            if (this.RequiresFirewallToBeConfigured)
            {
                if (this.FirewallRules == null || this.FirewallCustomServices == null)
                {
                    throw new InvalidOperationException("Can not execute CheckCurrentDeviceConfigIsCorrect, " + 
                        "FirewallRules and FirewallCustomServices can not be null");
                }
            }

            if (this.NATRules == null)
            {
                throw new InvalidOperationException("Can not execute CheckCurrentDeviceConfigIsCorrect, " + 
                    "NATRules can not be null");
            }

            if (this.StaticDHCPEntries == null)
            {
                throw new InvalidOperationException("Can not execute CheckCurrentDeviceConfigIsCorrect, " + 
                    "StaticDHCPEntries can not be null");
            }

            // Firewall parity is checked only for devices whose firmware requires it. Every NAT
            // rule then needs one firewall rule, so the two lists must have equal counts before
            // the per-rule matching is done.
            if (this.RequiresFirewallToBeConfigured)
            {
                if (this.NATRules.Count != this.FirewallRules.Count)
                {
                    return false;
                }

                // Only active NAT rules are matched. Each must have exactly one active firewall
                // rule whose Destination equals the NAT rule name, plus a custom service of the
                // same name. SingleOrDefault throws if two such entries exist, so duplicate names
                // on the device surface as an exception rather than a false result.
                foreach (var lNatRule in this.NATRules.Where(aEntry => aEntry.Active))
                {
                    FirewallRule lCorrespondingRule = this.FirewallRules.SingleOrDefault(aItem => aItem.Destination == lNatRule.Name && aItem.Active);
                    if (lCorrespondingRule == null)
                    {
                        return false;
                    }

                    FirewallCustomService lCorrespondingService = this.FirewallCustomServices.SingleOrDefault(aItem => aItem.Name == lNatRule.Name);
                    if (lCorrespondingService == null)
                    {
                        return false;
                    }
                }
            }

            // Every NAT rule, active or not, must point at an address that has exactly one static
            // DHCP entry. Zero entries means the target could change address, and two entries are
            // ambiguous; both cases report the configuration as inconsistent.
            foreach (var lNatRule in this.NATRules)
            {
                if (this.StaticDHCPEntries.Count(aEntry => aEntry.IPAddress.Equals(lNatRule.DestinationIP)) != 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the <see cref="OriginalPortForwardingRules"/> collection as it is reported by the device.
        /// </summary>
        public void BuildOriginalPortForwardingRulesList()
        {
            if (this.RequiresFirewallToBeConfigured)
            {
                if (this.FirewallRules == null || this.FirewallCustomServices == null)
                {
                    throw new InvalidOperationException("Can not execute BuildOriginalPortForwardingRulesList, " + 
                        "FirewallRules and FirewallCustomServices can not be null");
                }
            }

            if (this.NATRules == null)
            {
                throw new InvalidOperationException("Can not execute BuildOriginalPortForwardingRulesList, " + 
                    "NATRules can not be null");
            }

            // The existing list instance is cleared and refilled rather than replaced, so
            // references already held to it stay valid.
            var lRules = this.OriginalPortForwardingRules;
            lRules.Clear();

            foreach (var lNATRule in this.NATRules)
            {
                // NAT rules without incoming ports cannot be shown as forwarding rules and are
                // skipped. This means the original list can be shorter than NATRules, and the
                // change check then compares against this filtered list.
                if (!lNATRule.IncomingPorts.HasValue)
                {
                    continue;
                }

                // A new Int32Range is built so later edits cannot reach back into the NAT rule's
                // port range.
                PortForwardingRule lRule = new PortForwardingRule
                {
                    NameInDevice = lNATRule.Name,
                    IPAddress = lNATRule.DestinationIP,
                    Ports = new Int32Range(lNATRule.IncomingPorts.Value.Start, lNATRule.IncomingPorts.Value.Finish)
                };
                lRules.Add(lRule);
            }

            this.OriginalPortForwardingRules = lRules;
        }

        /// <summary>
        /// Populates <see cref="EditablePortForwardingRules"/> collection as a copy of <see cref="OriginalPortForwardingRules"/>.
        /// </summary>
        public void PopulateEditablePortForwardingRulesList()
        {
            // Each rule is rebuilt field by field, so editing the copy leaves
            // OriginalPortForwardingRules untouched. CheckDeviceConfigurationIsRequired depends on
            // that separation.
            this.EditablePortForwardingRules.Clear();
            foreach (PortForwardingRule lRule in this.OriginalPortForwardingRules)
            {
                PortForwardingRule lCopyRule = new PortForwardingRule
                {
                    IPAddress = lRule.IPAddress, 
                    NameInDevice = lRule.NameInDevice, 
                    Ports = new Int32Range(lRule.Ports.Start, lRule.Ports.Finish)
                };
                this.EditablePortForwardingRules.Add(lCopyRule);
            }
        }

        /// <summary>
        /// Checks whether user has changed any rules
        /// </summary>
        /// <returns><c>true</c> if device configuration is required, otherwise <c>false</c>.</returns>
        public bool CheckDeviceConfigurationIsRequired()
        {
            // A pending cleanup of inconsistent device rules forces a write even when the user
            // changed nothing.
            if (this.RequiresIncorrectRulesCleanup)
            {
                return true;
            }

            // A different count means rules were added or removed. After that, each original rule
            // must find an edited rule with the same name, address and ports; any miss means an
            // edit. SingleOrDefault throws if two edited rules are identical.
            if (this.OriginalPortForwardingRules.Count != this.EditablePortForwardingRules.Count)
            {
                return true;
            }

            foreach (PortForwardingRule lRule in this.OriginalPortForwardingRules)
            {
                PortForwardingRule lCorrespondingRule = 
                    this.EditablePortForwardingRules.SingleOrDefault
                        (delegate(PortForwardingRule aEditedRule)
                            {
                                return 
                                    aEditedRule.NameInDevice == lRule.NameInDevice &&
                                    aEditedRule.IPAddress.Equals(lRule.IPAddress) &&
                                    aEditedRule.Ports == lRule.Ports;
                            });
                if (lCorrespondingRule == null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the value of <see cref="IsScenarioSucceded"/>
        /// </summary>
        /// <param name="aValue">Indicates if scenario is succeeded</param>
        public void SetScenarioSucceededState(bool aValue)
        {
            this.IsScenarioSucceded = aValue;
        }

        /// <summary>
        /// Generates the list of rules, which need to be set on the device 
        /// in order to add or alter their port forwarding rules
        /// </summary>
        public void GenerateDataSetsToConfigure()
        {
            var lNewNatRules = new List<NATRule>();
            var lNewFwRules  = new List<FirewallRule>();
            var lNewFwServs  = new List<FirewallCustomService>();
            var lNewDhcpRules= new List<StaticDHCPEntry>();
            
            foreach (var lPortForwardingRule in this.EditablePortForwardingRules)
            {
                // NAT indices are assigned consecutively from cNatRuleStartDeviceIndex in list
                // order. For example, three rules get indices 2, 3 and 4. The whole set is
                // regenerated, so indices do not carry over from the device.
                NATRule lNewItem = new NATRule
                {
                    Index = cNatRuleStartDeviceIndex + lNewNatRules.Count, 
                    Active = true,
                    DestinationIP = lPortForwardingRule.IPAddress, 
                    IncomingPorts = lPortForwardingRule.Ports, 
                    Name = lPortForwardingRule.NameInDevice
                };
                lNewNatRules.Add(lNewItem);

                if (this.RequiresFirewallToBeConfigured)
                {
                    // Firewall services and rules are numbered from 1 in step with the NAT rules.
                    // The firewall rule's Destination is the service name, which is the link
                    // CheckCurrentDeviceConfigIsCorrect looks for.
                    FirewallCustomService lNewCustomService = new FirewallCustomService
                    {
                        Index = 1 + lNewFwServs.Count, 
                        Name = lPortForwardingRule.NameInDevice, 
                        Ports = lPortForwardingRule.Ports
                    };
                    lNewFwServs.Add(lNewCustomService);

                    FirewallRule lNewFwRule = new FirewallRule
                    {
                        Index = 1 + lNewFwRules.Count, 
                        Name = lPortForwardingRule.NameInDevice, 
                        Active = true, 
                        Destination = lNewCustomService.Name
                    };
                    lNewFwRules.Add(lNewFwRule);
                }

                if (lNewDhcpRules.SingleOrDefault(aEntry => aEntry.IPAddress.Equals(lPortForwardingRule.IPAddress)) != null)
                {
                    continue;
                }

                StaticDHCPEntry lDhcpEntry = new StaticDHCPEntry
                {
                    Index = lNewDhcpRules.Count + 1,
                    IPAddress = lPortForwardingRule.IPAddress
                };

                // A static DHCP entry needs the device's MAC address, so the target address must
                // be present in PortForwardingDevices. If it is missing, generation stops with an
                // exception and none of the ...ToConfigure lists are replaced.
                NetworkDevice lNetworkDevice = this.PortForwardingDevices.SingleOrDefault(aEntry => aEntry.IPAddress.Equals(lDhcpEntry.IPAddress));
                if (lNetworkDevice == null)
                {
                    throw new DomainException(string.Format("Can not find target Device MAC Address for IP {0}", lDhcpEntry.IPAddress));
                }

                lDhcpEntry.MAC = lNetworkDevice.MacAddress;
                lNewDhcpRules.Add(lDhcpEntry);
            }

            // The results are assigned only after the loop has finished, so a failure part-way
            // through leaves the previous sets in place.
            this.NatRulesToConfigure = lNewNatRules;
            this.FirewallRulesToConfigure = lNewFwRules;
            this.CustomServicesToConfigure = lNewFwServs;
            this.StaticDHCPEntriesToConfigure = lNewDhcpRules;
        }

        /// <summary>
        /// Populates <see cref="PortForwardingDevices"/> from the following sources:
        /// <list type="bullet">
        /// <item><description><see cref="SpecialPortForwardingDevicesNames"/> (which contains this computer object).</description></item>
        /// <item><description>The device cache.</description></item>
        /// <item><description><see cref="FoundLocalNetworkDevices"/>.</description></item>
        /// <item><description><see cref="StaticDHCPEntries"/>.</description></item>
        /// </list>
        /// from all devices that are in the same subnet as device to configure.
        /// </summary>
        public void PopulateDevicesAvailableForPortMapping()
        {
            // including this computer
            IPAddress lHostIP, lSubnetIP, lSubnetMask;
            PhysicalAddress lMacAddress;
            // This throws a DomainException when the interface or its IPv4 address cannot be
            // found. In that case the device lists are left as they were, because they are cleared
            // only after this call.
            this.GetDeviceToConfigureNetworkInterfaceInfo(out lHostIP, out lSubnetIP, out lSubnetMask, out lMacAddress);
            
            IDeviceCache lDeviceCache = ObjectFactory.GetInstance<IDeviceCache>();
            this.SpecialPortForwardingDevicesNames.Clear();
            this.PortForwardingDevices.Clear();

            NetworkDevice lHostDevice = new NetworkDevice()
            {
                IPAddress = lHostIP,
                MacAddress = lMacAddress
            };

            // The host computer is always listed first, and it is keyed in the special-names map
            // under a display resource ID. It is added without the subnet test.
            this.PortForwardingDevices.Add(lHostDevice);
            this.SpecialPortForwardingDevicesNames.Add(lHostDevice, "PortForwardingDeviceDisplayNameThisComputer");

            if (lDeviceCache != null)
            {
                foreach (NetworkDevice lDevice in lDeviceCache.Devices)
                {
                    // Cached devices outside the interface subnet, or the router itself, are
                    // excluded. Cached devices are not checked for duplicates against each other.
                    if (!this.IsInSubnet(lDevice.IPAddress, lSubnetIP, lSubnetMask) ||
                        this.DeviceToConfigure.IPAddress.Equals(lDevice.IPAddress))
                    {
                        continue;
                    }

                    this.PortForwardingDevices.Add(lDevice);
                }
            }

            // including newly found devices
            foreach (NetworkDevice lDevice in this.FoundLocalNetworkDevices)
            {
                // Addresses already listed are skipped, so each later source can only add
                // addresses that are not already present. SingleOrDefault throws if the earlier
                // sources already hold the same address twice.
                if (this.PortForwardingDevices.SingleOrDefault(aEntry => aEntry.IPAddress.Equals(lDevice.IPAddress)) != null)
                {
                    continue;
                }
                if (this.IsInSubnet(lDevice.IPAddress, lSubnetIP, lSubnetMask) &&
                    !this.DeviceToConfigure.IPAddress.Equals(lDevice.IPAddress))
                {
                    this.PortForwardingDevices.Add(lDevice);
                }
            }
            // Static DHCP entries may not have been read yet, so null only skips this last source.
            // This differs from the other methods, which throw on null lists.
            if (this.StaticDHCPEntries == null)
            {
                return;
            }

            // including statically assigned devices
            foreach (StaticDHCPEntry lStaticDhcp in this.StaticDHCPEntries)
            {
                if (this.PortForwardingDevices.SingleOrDefault(aEntry => aEntry.IPAddress.Equals(lStaticDhcp.IPAddress)) != null)
                {
                    continue;
                }
                NetworkDevice lDevice = new NetworkDevice
                {
                    IPAddress = lStaticDhcp.IPAddress, 
                    MacAddress = lStaticDhcp.MAC
                };
                // Static entries are not compared against the router's own address, unlike the
                // other sources.
                if (this.IsInSubnet(lDevice.IPAddress, lSubnetIP, lSubnetMask))
                {
                    this.PortForwardingDevices.Add(lDevice);
                }
            }
        }

        /// <summary>
        /// Checks whether <paramref name="aIPAddress"/> belongs to the same subnet as <paramref name="aSubnetIP"/>
        /// </summary>
        /// <param name="aIPAddress">Tested address</param>
        /// <param name="aSubnetIP">Subnet</param>
        /// <param name="aSubnetMask">Subnet mask</param>
        /// <returns><c>true</c> if <paramref name="aIPAddress"/> belongs to <paramref name="aSubnetIP"/>, otherwise <c>false</c>.</returns>
        public bool IsInSubnet(IPAddress aIPAddress, IPAddress aSubnetIP, IPAddress aSubnetMask)
        {
            return aIPAddress.IsInSameSubnet(aSubnetIP, aSubnetMask);
        }

        /// <summary>
        /// Goes through the list of device attributes and sends them to the Ixtanix Statistics server
        /// </summary>
        public void SendStatistics()
        {
            var lStatisticsService = ObjectFactory.GetInstance<StatisticsService>();
            StatisticsFrame lStatisticsFrame = new StatisticsFrame
            {
                ConfiguredDeviceMAC = DeviceToConfigure.MacAddress.GetDeviceFormattedMAC(),                
                ProductModel = this.DeviceToConfigure.ProductModel,
                FirmwareBegin = this.DeviceToConfigure.FirmwareVersion,
                FirmwareEnd = this.DeviceToConfigure.FirmwareVersion,
                ScenarioType = ScenarioTypeEnum.PortForwarding,
                IsConfigurationSucceeded = this.IsScenarioSucceded ? YesNoEnum.Yes : YesNoEnum.No,
                PortForwardingConfiguredNumberOfRules = this.EditablePortForwardingRules == null ? 0 : this.EditablePortForwardingRules.Count,
            };

            // Sending is asynchronous, and this method does not wait for it to finish.
            lStatisticsService.SendStatisticsAsync(lStatisticsFrame);
        }

        /// <summary>
        /// Initializes <see cref="PortForwardingRuleTemplates"/>.
        /// </summary>
        private void InitPortForwardingRuleTemplates()
        {
            this.PortForwardingRuleTemplates = new List<PortForwardingRuleTemplate>();
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_COUNTERSTRIKE",
                "NFCounterStrike", 
                27015, 
                27015);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_EMULE_TCP", 
                "NFeMuleTCP", 
                4662, 
                4662);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_EMULE_UDP", 
                "NFeMuleUDP", 
                4672, 
                4672);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_FTP", 
                "NFFTP", 
                20, 
                21);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_HTTP", 
                "NFHTTP", 
                80, 
                80);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_HTTPS", 
                "NFHTTPS", 
                443, 
                443);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_TELNET", 
                "NFTELNET", 
                23, 
                23);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_TORRENT", 
                "NFTorrent", 
                6880, 
                6881);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_RADMIN", 
                "NFRadmin", 
                4899, 
                4899);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_REMOTE_DESKTOP", 
                "NFRemoteDesktop", 
                3389, 
                3389);
            this.AddPortForwardingTemplate(
                "PORT_FORWARDING_APP_VNC", 
                "NFVNC", 
                5900, 
                5900);
        }

       /// <summary>
        /// Adds port forwarding template for Easy Setup.
        /// </summary>  
        /// <param name="aApplicationNameResourceId">Application name (for display in UI) resource ID.</param>
        /// <param name="aNameInDevice">Name used on device.</param>
        /// <param name="aPortStart">Port range start.</param>
        /// <param name="aPortFinish">Port range finish.</param>
        private void AddPortForwardingTemplate(string aApplicationNameResourceId, string aNameInDevice, int aPortStart, int aPortFinish)
        {
            // A template range must not be inverted. A single port uses the same start and finish,
            // as in 80 to 80.
            if (aPortStart > aPortFinish)
            {
                throw new ArgumentException("portStart > portFinish");
            }
            PortForwardingRuleTemplate lTemplate = new PortForwardingRuleTemplate
            {
                ApplicationNameResID = aApplicationNameResourceId, 
                NameInDevice = aNameInDevice, 
                Ports = new Int32Range(aPortStart, aPortFinish)
            };
            this.PortForwardingRuleTemplates.Add(lTemplate);
        }

        /// <summary>
        /// Retrieves the addressing information of the network interface to which the device to configure is attached.
        /// </summary>
        /// <param name="aHostIP">IPv4 address of this computer on that interface.</param>
        /// <param name="aSubnetIP">Subnet address of that interface.</param>
        /// <param name="aSubnetMask">Subnet mask of that interface.</param>
        /// <param name="aMacAddress">Physical address of that interface.</param>
        private void GetDeviceToConfigureNetworkInterfaceInfo(out IPAddress aHostIP, out IPAddress aSubnetIP, out IPAddress aSubnetMask, out PhysicalAddress aMacAddress)
        {
            LoggerExtensions.WriteVerbose("PortForwardingScenarioModel.GetDeviceToConfigureNetworkInterfaceInfo()");
            // The interface ID is needed to find the subnet. Without it, the method falls through
            // to the final exception.
            if (this.DeviceToConfigure.NetworkInterfaceId != null)
            {
                LoggerExtensions.WriteVerbose("Device NetworkInterface ID = " + this.DeviceToConfigure.NetworkInterfaceId);
                NetworkInterface lNetworkInterface = NetworkInterfaceManager.GetNetworkInterface(this.DeviceToConfigure.NetworkInterfaceId);
                if (lNetworkInterface == null)
                {
                    LoggerExtensions.WriteVerbose("Can not get device NetworkInterface ");
                    throw new DomainException("Can not find NetworkInterface to which device is attached");
                }

                LoggerExtensions.WriteVerbose("Retrieved NetworkInterface with ID = " + lNetworkInterface.Id);
                aMacAddress = lNetworkInterface.GetPhysicalAddress();

                IPInterfaceProperties lProperties = lNetworkInterface.GetIPProperties();
                if (lProperties == null)
                {
                    throw new DomainException("Can not get IPProperties for NetworkInterface to which device is attached");
                }

                LoggerExtensions.WriteVerbose("IP properties successfully retrieved ");

                if (lProperties.UnicastAddresses != null)
                {
                    foreach (UnicastIPAddressInformation lAddressInfo in lProperties.UnicastAddresses)
                    {
                        if (lAddressInfo.Address != null)
                        {
                            LoggerExtensions.WriteVerbose("Unicast address " + lAddressInfo.Address);
                        }

                        // Only the first IPv4 unicast address is used. IPv6 and null addresses are
                        // skipped, because the subnet test relies on an IPv4 mask.
                        if (lAddressInfo.Address == null || lAddressInfo.Address.AddressFamily != AddressFamily.InterNetwork)
                        {
                            continue;
                        }

                        aHostIP = lAddressInfo.Address;
                        aSubnetMask = lAddressInfo.IPv4Mask;
                        aSubnetIP = aHostIP.GetSubnetAddress(aSubnetMask);
                        LoggerExtensions.WriteVerbose("PortForwardingScenarioModel.GetDeviceToConfigureNetworkInterfaceInfo() successfully finished");
                        return;
                    }
                }
            }

            // This is reached when there is no interface ID, no unicast list, or no IPv4 address.
            // In all of those cases the out parameters are never assigned.
            throw new DomainException("Can not get IP Address of Network interface to which device is attached");
        }

        #endregion Instance Methods
    }
}
