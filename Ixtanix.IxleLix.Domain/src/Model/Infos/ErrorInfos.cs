/*
 * Holds string keys for error and info messages, grouped into nested static classes by scenario;
 * each value is spelled exactly like its field name. The message classes in this namespace pass
 * these strings to the inherited GetError, so a changed value here changes which message those
 * classes get. The fields are static readonly rather than const, so they are read at run time and
 * cannot serve as switch case labels or attribute arguments. One entry in EthernetWan reuses a
 * value from Common instead of defining its own literal.
 */
namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    /// <summary>
    /// This class only groups keys: every member is a nested static class, and nothing here is
    /// instantiated.
    /// </summary>
    public static class ErrorInfos
    {
        /// <summary>
        /// Keys for the ADSL line, PPP dialing and DNS or connectivity checks. The number in a name
        /// is not unique: three Err678 entries differ only in their suffix, so their string values
        /// still differ.
        /// </summary>
        public static class Adsl
        {
            public static readonly string Err018AdslLineIsNotStable = "Err018AdslLineIsNotStable";
            public static readonly string Err019AdslLineIsDownAfterRetries = "Err019AdslLineIsDownAfterRetries";
            public static readonly string Err025AdslInternetConnectionFailed = "Err025AdslInternetConnectionFailed";
            public static readonly string Err027AdslLineIsDown = "Err027AdslLineIsDown";
            public static readonly string Err028AdslHasBeenDisconnected = "Err028AdslHasBeenDisconnected";
            public static readonly string Err053DeviceDNSError = "Err053DeviceDNSError";
            public static readonly string Err054DeviceNoInternetAccess = "Err054DeviceNoInternetAccess";
            public static readonly string Err071LocalhostDNSError = "Err071LocalhostDNSError";
            public static readonly string Err072LocalhostNoInternetAccess = "Err072LocalhostNoInternetAccess";
            public static readonly string Err155AdslNoPvcConfigFound = "Err155AdslNoPvcConfigFound";
            public static readonly string Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIP = "Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIP";
            public static readonly string Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIP = "Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIP";
            public static readonly string Err678AdslPppTunnelDialFailed = "Err678AdslPppTunnelDialFailed";
            public static readonly string Err735AuthServerRefusedIPAddress = "Err735AuthServerRefusedIPAddress";
            /// <summary>
            /// These two Info keys carry no number, unlike the Err keys in this group.
            /// </summary>
            public static readonly string InfoAdslPlugInCableMessage = "InfoAdslPlugInCableMessage";
            public static readonly string InfoAdslPlugOutCableMessage = "InfoAdslPlugOutCableMessage";
        }

        /// <summary>
        /// Keys not tied to one connection type; success, introduction and progress keys sit next
        /// to the numbered errors in the same class.
        /// </summary>
        public static class Common
        {
            public static readonly string ConfigurationSuccessfullyFinished = "ConfigurationSuccessfullyFinished";
            public static readonly string Err016CanNotGetDeviceInformation = "Err016CanNotGetDeviceInformation";
            public static readonly string Err022TelnetDeviceConnectionFailed = "Err022TelnetDeviceConnectionFailed";
            public static readonly string Err026DeviceNotFound = "Err026DeviceNotFound";
            public static readonly string Err031AllAdaptersDisabled = "Err031AllAdaptersDisabled";
            public static readonly string Err032EthernetAdapterNotPresent = "Err032EthernetAdapterNotPresent";
            public static readonly string Err033NetworkCableIsNotConnected = "Err033NetworkCableIsNotConnected";     
            public static readonly string Err040WanCableNotConnected = "Err040WanCableNotConnected"; 
            public static readonly string Err049ConnectionFailed = "Err049ConnectionFailed";
            public static readonly string Err060DnsLookupErrorOnComputer = "Err060DnsLookupErrorOnComputer";
            public static readonly string Err061ConnectionErrorCausedByProvider = "Err061ConnectionErrorCausedByProvider";
            public static readonly string Err062ConnectionErrorCausedByDevice = "Err062ConnectionErrorCausedByDevice";
            public static readonly string Err063DnsLookupErrorOnDevice = "Err063DnsLookupErrorOnDevice";
            public static readonly string Err064DeviceRoutingError = "Err064DeviceRoutingError";
            public static readonly string Err691InvalidCredentials = "Err691InvalidCredentials";
            public static readonly string Err734AuthenticationServerError = "Err734AuthenticationServerError";
            public static readonly string Err900UnknownError = "Err900UnknownError";
            public static readonly string Err901NoWorkflowBranch = "Err901NoWorkflowBranch";
            public static readonly string Err902StateRoutineExceptionBeforeWorkflowTermination = "Err902StateRoutineExceptionBeforeWorkflowTermination";
            public static readonly string Err903ExceptionLeadedToWorkflowTermination = "Err903ExceptionLeadedToWorkflowTermination";
            public static readonly string InternetHasAlreadyBeenConfigured = "InternetHasAlreadyBeenConfigured";
            public static readonly string IntroductionMessage = "IntroductionMessage";
            public static readonly string PreparedToConfigure = "PreparedToConfigure";
            public static readonly string InternetConnectionSuccessfullyConfigured = "InternetConnectionSuccessfullyConfigured";
        }

        /// <summary>
        /// Both fields of this class are read by EthernetWanErrorMessages.
        /// </summary>
        public static class EthernetWan
        {
            public static readonly string Err768NetworkAddressNotAssigned = "Err768NetworkAddressNotAssigned";
            /// <summary>
            /// Reuses the Common value instead of a new literal, so both names give the same key
            /// and the same message. Common is a separate class, so its static field is initialised
            /// before this initializer reads it; inside one class such a reference would depend on
            /// the textual order of the fields.
            /// </summary>
            public static readonly string InternetConnectionSuccessfullyConfigured = Common.InternetConnectionSuccessfullyConfigured;
        }

        public static class HomePlug
        {
            public static readonly string Err059HomePlugDAKRegistrationFailed = "Err059HomePlugDAKRegistrationFailed";
            public static readonly string HomePlugEncryptButtonHasBeenUsed = "HomePlugEncryptButtonHasBeenUsed";
            public static readonly string HomePlugTurnedOff = "HomePlugTurnedOff";
        }

        /// <summary>
        /// Holds a single key, which PortForwardingScenarioErrorMessages exposes.
        /// </summary>
        public static class PortForwarding
        {
            public static readonly string Err091CurrentDevicePortForwardingConfigIsIncorrect = "Err091CurrentDevicePortForwardingConfigIsIncorrect";
        }

        /// <summary>
        /// Three numbered errors about PVC mapping and IPTV, plus unnumbered Ethernet WAN success,
        /// error and turned-off keys.
        /// </summary>
        public static class SetTopBoxMapping
        {
            public static readonly string Err084AdslSetTopBoxMappingNoRequiredPVC = "Err084AdslSetTopBoxMappingNoRequiredPVC";
            public static readonly string Err085DeviceDoesntSupportPVCMapping = "Err085DeviceDoesntSupportPVCMapping";
            public static readonly string Err086ProviderDoesntProvideIPTVService = "Err086ProviderDoesntProvideIPTVService";
            public static readonly string SetTopBoxMappingEthernetWanError = "SetTopBoxMappingEthernetWanError";
            public static readonly string SetTopBoxMappingEthernetWanSuccess = "SetTopBoxMappingEthernetWanSuccess";
            public static readonly string InfoSetTopBoxMappingTurnedOff = "InfoSetTopBoxMappingTurnedOff";
        }

        /// <summary>
        /// Each of these five keys is exposed one-for-one as a property by
        /// UpdatingScenarioErrorAndInfoMessages.
        /// </summary>
        public static class Updating
        {
            public static readonly string ApplicationRestartRequired = "ApplicationRestartRequired";
            public static readonly string Err971ErrorWhileInstallingUpdates = "Err971ErrorWhileInstallingUpdates";
            public static readonly string Err973ErrorWhileDownloadingUpdates = "Err973ErrorWhileDownloadingUpdates";
            public static readonly string ProcessUpdates = "ProcessUpdates";
            public static readonly string UpdatesWereSuccessfullyInstalled = "UpdatesWereSuccessfullyInstalled";
        }

        /// <summary>
        /// Holds a single key, which WiFiHotSpotConfigurationErrorMessages exposes.
        /// </summary>
        public static class WiFiHotSpot
        {
            public static readonly string WiFiHotSpotConfigurationFailed = "WiFiHotSpotConfigurationFailed";
        }

        /// <summary>
        /// Info keys for a device or firmware reported as unsupported.
        /// </summary>
        public static class ApplicationWorkflow    
        {
            public static readonly string InfoUnsupportedDeviceFirmware = "InfoUnsupportedDeviceFirmware";
            public static readonly string InfoUnsupportedDevice = "InfoUnsupportedDevice";
        }

        /// <summary>
        /// Info keys for unsecured HomePlug and Wi-Fi links.
        /// </summary>
        public static class ConfigureInFlow
        {
            public static readonly string InfoUnsecuredHomePlug = "InfoUnsecuredHomePlug";
            public static readonly string InfoUnsecuredWiFi = "InfoUnsecuredWiFi";
        }

    }
}
