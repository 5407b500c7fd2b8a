namespace Ixtanix.IxleLix.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Localizable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localizable() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixtanix.IxleLix.Resources.Localizable", typeof(Localizable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddStaticRouteCommandDescription {
            get {
                return ResourceManager.GetString("AddStaticRouteCommandDescription", resourceCulture);
            }
        }
        
        public static string ADSLPVCNameInternet {
            get {
                return ResourceManager.GetString("ADSLPVCNameInternet", resourceCulture);
            }
        }
        
        public static string ADSLPVCNameIpPhone {
            get {
                return ResourceManager.GetString("ADSLPVCNameIpPhone", resourceCulture);
            }
        }
        
        public static string ADSLPVCNameIpTv {
            get {
                return ResourceManager.GetString("ADSLPVCNameIpTv", resourceCulture);
            }
        }
        
        public static string ADSLPVCNameLan {
            get {
                return ResourceManager.GetString("ADSLPVCNameLan", resourceCulture);
            }
        }
        
        public static string ADSLPVCNameOther {
            get {
                return ResourceManager.GetString("ADSLPVCNameOther", resourceCulture);
            }
        }
        
        public static string ADSLPVCNameVoD {
            get {
                return ResourceManager.GetString("ADSLPVCNameVoD", resourceCulture);
            }
        }
        
        public static string ApplicationRestartRequired {
            get {
                return ResourceManager.GetString("ApplicationRestartRequired", resourceCulture);
            }
        }
        
        public static string ApplicationRestartRequiredDocument {
            get {
                return ResourceManager.GetString("ApplicationRestartRequiredDocument", resourceCulture);
            }
        }
        
        public static string AtLeastOneVariableSearchTypeShouldBeEnabled {
            get {
                return ResourceManager.GetString("AtLeastOneVariableSearchTypeShouldBeEnabled", resourceCulture);
            }
        }
        
        public static string AtMostOneOfImageDataSourceShouldBeSpecified {
            get {
                return ResourceManager.GetString("AtMostOneOfImageDataSourceShouldBeSpecified", resourceCulture);
            }
        }
        
        public static string AuthenticationServerIsNotSpecified {
            get {
                return ResourceManager.GetString("AuthenticationServerIsNotSpecified", resourceCulture);
            }
        }
        
        public static string CancelCommandDescription {
            get {
                return ResourceManager.GetString("CancelCommandDescription", resourceCulture);
            }
        }
        
        public static string CancelProgressIsNotAllowed {
            get {
                return ResourceManager.GetString("CancelProgressIsNotAllowed", resourceCulture);
            }
        }
        
        public static string CancelWaiting {
            get {
                return ResourceManager.GetString("CancelWaiting", resourceCulture);
            }
        }
        
        public static string CannotAddVariableToCommand {
            get {
                return ResourceManager.GetString("CannotAddVariableToCommand", resourceCulture);
            }
        }
        
        public static string CannotAddVariableToTelnetCommand {
            get {
                return ResourceManager.GetString("CannotAddVariableToTelnetCommand", resourceCulture);
            }
        }
        
        public static string CannotConnect {
            get {
                return ResourceManager.GetString("CannotConnect", resourceCulture);
            }
        }
        
        public static string CannotConnectToDeviceOrExecuteCommands {
            get {
                return ResourceManager.GetString("CannotConnectToDeviceOrExecuteCommands", resourceCulture);
            }
        }
        
        public static string CannotCreateExecutionContextFotTelnetCommand {
            get {
                return ResourceManager.GetString("CannotCreateExecutionContextFotTelnetCommand", resourceCulture);
            }
        }
        
        public static string CannotCreateSerializer {
            get {
                return ResourceManager.GetString("CannotCreateSerializer", resourceCulture);
            }
        }
        
        public static string CannotCtreateCommand {
            get {
                return ResourceManager.GetString("CannotCtreateCommand", resourceCulture);
            }
        }
        
        public static string CannotDisconnect {
            get {
                return ResourceManager.GetString("CannotDisconnect", resourceCulture);
            }
        }
        
        public static string CannotExecuteTelnetCommand {
            get {
                return ResourceManager.GetString("CannotExecuteTelnetCommand", resourceCulture);
            }
        }
        
        public static string CannotExecuteTelnetCommandLine {
            get {
                return ResourceManager.GetString("CannotExecuteTelnetCommandLine", resourceCulture);
            }
        }
        
        public static string CannotFindCommand {
            get {
                return ResourceManager.GetString("CannotFindCommand", resourceCulture);
            }
        }
        
        public static string CannotFindCommandDefinition {
            get {
                return ResourceManager.GetString("CannotFindCommandDefinition", resourceCulture);
            }
        }
        
        public static string CannotFindDeviceInCache {
            get {
                return ResourceManager.GetString("CannotFindDeviceInCache", resourceCulture);
            }
        }
        
        public static string CannotFindFolder {
            get {
                return ResourceManager.GetString("CannotFindFolder", resourceCulture);
            }
        }
        
        public static string CannotFindGlobalVariableDuringExecutionContextCreating {
            get {
                return ResourceManager.GetString("CannotFindGlobalVariableDuringExecutionContextCreating", resourceCulture);
            }
        }
        
        public static string CannotFindIndexPublicProperty {
            get {
                return ResourceManager.GetString("CannotFindIndexPublicProperty", resourceCulture);
            }
        }
        
        public static string CannotFindResitryKey {
            get {
                return ResourceManager.GetString("CannotFindResitryKey", resourceCulture);
            }
        }
        
        public static string CannotFindValueInTranslationTable {
            get {
                return ResourceManager.GetString("CannotFindValueInTranslationTable", resourceCulture);
            }
        }
        
        public static string CannotFindVarForGroupBind {
            get {
                return ResourceManager.GetString("CannotFindVarForGroupBind", resourceCulture);
            }
        }
        
        public static string CannotFindVariable {
            get {
                return ResourceManager.GetString("CannotFindVariable", resourceCulture);
            }
        }
        
        public static string CannotFindVariableTypeDefinition {
            get {
                return ResourceManager.GetString("CannotFindVariableTypeDefinition", resourceCulture);
            }
        }
        
        public static string CannotGetHotSpotNameInCommand {
            get {
                return ResourceManager.GetString("CannotGetHotSpotNameInCommand", resourceCulture);
            }
        }
        
        public static string CannotGetRegistrCategoryForKey {
            get {
                return ResourceManager.GetString("CannotGetRegistrCategoryForKey", resourceCulture);
            }
        }
        
        public static string CannotGetRegistryKey {
            get {
                return ResourceManager.GetString("CannotGetRegistryKey", resourceCulture);
            }
        }
        
        public static string CannotGetRegistryKeySecurityError {
            get {
                return ResourceManager.GetString("CannotGetRegistryKeySecurityError", resourceCulture);
            }
        }
        
        public static string CannotGetRegistrySubKey {
            get {
                return ResourceManager.GetString("CannotGetRegistrySubKey", resourceCulture);
            }
        }
        
        public static string CannotGetRegistrySubKeySecurityError {
            get {
                return ResourceManager.GetString("CannotGetRegistrySubKeySecurityError", resourceCulture);
            }
        }
        
        public static string CannotGetRegistryValueSecurityError {
            get {
                return ResourceManager.GetString("CannotGetRegistryValueSecurityError", resourceCulture);
            }
        }
        
        public static string CannotGetVarableValueConvertersDuringExecutionContextCreatingForCommand {
            get {
                return ResourceManager.GetString("CannotGetVarableValueConvertersDuringExecutionContextCreatingForCommand", resourceCulture);
            }
        }
        
        public static string CannotGetVariableDuringExecutionContextCreating {
            get {
                return ResourceManager.GetString("CannotGetVariableDuringExecutionContextCreating", resourceCulture);
            }
        }
        
        public static string CannotGetVariableValueConverter {
            get {
                return ResourceManager.GetString("CannotGetVariableValueConverter", resourceCulture);
            }
        }
        
        public static string CannotGetVariableValueConvertersDuringExecutionContextCreating {
            get {
                return ResourceManager.GetString("CannotGetVariableValueConvertersDuringExecutionContextCreating", resourceCulture);
            }
        }
        
        public static string CannotGetWiFiHotSpotAccessKey {
            get {
                return ResourceManager.GetString("CannotGetWiFiHotSpotAccessKey", resourceCulture);
            }
        }
        
        public static string CannotInsertSpecificVariableSpecificValueIntoTelnetCommandLine {
            get {
                return ResourceManager.GetString("CannotInsertSpecificVariableSpecificValueIntoTelnetCommandLine", resourceCulture);
            }
        }
        
        public static string CannotInsertSpecificVariableValueIntoTelnetCommandLine {
            get {
                return ResourceManager.GetString("CannotInsertSpecificVariableValueIntoTelnetCommandLine", resourceCulture);
            }
        }
        
        public static string CannotInsertVariableValueIntoTelnetCommandLine {
            get {
                return ResourceManager.GetString("CannotInsertVariableValueIntoTelnetCommandLine", resourceCulture);
            }
        }
        
        public static string CannotLaunchBecauseOfIxleLix1 {
            get {
                return ResourceManager.GetString("CannotLaunchBecauseOfIxleLix1", resourceCulture);
            }
        }
        
        public static string CannotLoadFirmwareCommands {
            get {
                return ResourceManager.GetString("CannotLoadFirmwareCommands", resourceCulture);
            }
        }
        
        public static string CannotParseSysAtshCommandReply {
            get {
                return ResourceManager.GetString("CannotParseSysAtshCommandReply", resourceCulture);
            }
        }
        
        public static string CannotReadCommandDefinition {
            get {
                return ResourceManager.GetString("CannotReadCommandDefinition", resourceCulture);
            }
        }
        
        public static string CannotSetRegexPatternToTelnetCommand {
            get {
                return ResourceManager.GetString("CannotSetRegexPatternToTelnetCommand", resourceCulture);
            }
        }
        
        public static string CannotToLoadImageForProductModelError {
            get {
                return ResourceManager.GetString("CannotToLoadImageForProductModelError", resourceCulture);
            }
        }
        
        public static string ChannelNumberErrorDescription {
            get {
                return ResourceManager.GetString("ChannelNumberErrorDescription", resourceCulture);
            }
        }
        
        public static string CheckingEncryptButtonUsage {
            get {
                return ResourceManager.GetString("CheckingEncryptButtonUsage", resourceCulture);
            }
        }
        
        public static string ChooseAccessType {
            get {
                return ResourceManager.GetString("ChooseAccessType", resourceCulture);
            }
        }
        
        public static string ChooseDeviceCommandText {
            get {
                return ResourceManager.GetString("ChooseDeviceCommandText", resourceCulture);
            }
        }
        
        public static string ChoosePortForIpTv {
            get {
                return ResourceManager.GetString("ChoosePortForIpTv", resourceCulture);
            }
        }
        
        public static string CommandVariableNotFound {
            get {
                return ResourceManager.GetString("CommandVariableNotFound", resourceCulture);
            }
        }
        
        public static string ConfigurationSaving {
            get {
                return ResourceManager.GetString("ConfigurationSaving", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioSelectorViewTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioSelectorViewTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioSelectorViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioSelectorViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeAdslConfigurationDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeAdslConfigurationDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeAdslConfigurationTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeAdslConfigurationTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeAttributeNotSpecified {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeAttributeNotSpecified", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeDiagnoseDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeDiagnoseDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeDiagnoseTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeDiagnoseTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeEthernetWanConfigurationDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeEthernetWanConfigurationDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeEthernetWanConfigurationTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeEthernetWanConfigurationTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeHomePlugConfigurationDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeHomePlugConfigurationDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeHomePlugConfigurationTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeHomePlugConfigurationTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypePasswordChangeDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypePasswordChangeDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypePasswordChangeTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypePasswordChangeTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypePortForwardingDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypePortForwardingDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypePortForwardingTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypePortForwardingTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeSetTopBoxMappingDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeSetTopBoxMappingDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeSetTopBoxMappingTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeSetTopBoxMappingTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeUnknownDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeUnknownDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeUnknownTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeUnknownTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeVDSLConfigurationDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeVDSLConfigurationDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeVDSLConfigurationTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeVDSLConfigurationTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeWiFiHotSpotConfigurationDescription {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeWiFiHotSpotConfigurationDescription", resourceCulture);
            }
        }
        
        public static string ConfigurationScenarioTypeWiFiHotSpotConfigurationTitle {
            get {
                return ResourceManager.GetString("ConfigurationScenarioTypeWiFiHotSpotConfigurationTitle", resourceCulture);
            }
        }
        
        public static string ConfigurationSuccessfullyFinishedDocument {
            get {
                return ResourceManager.GetString("ConfigurationSuccessfullyFinishedDocument", resourceCulture);
            }
        }
        
        public static string ConnectionChecking {
            get {
                return ResourceManager.GetString("ConnectionChecking", resourceCulture);
            }
        }
        
        public static string DAKAddNewViewEnterNewDeviceDAKText {
            get {
                return ResourceManager.GetString("DAKAddNewViewEnterNewDeviceDAKText", resourceCulture);
            }
        }
        
        public static string DAKAddNewViewFindDeviceDAKText {
            get {
                return ResourceManager.GetString("DAKAddNewViewFindDeviceDAKText", resourceCulture);
            }
        }
        
        public static string DAKAddNewViewNoDAKsWarning {
            get {
                return ResourceManager.GetString("DAKAddNewViewNoDAKsWarning", resourceCulture);
            }
        }
        
        public static string DakCodeNotEntered {
            get {
                return ResourceManager.GetString("DakCodeNotEntered", resourceCulture);
            }
        }
        
        public static string DAKDevicesListHeaderDAKColumn {
            get {
                return ResourceManager.GetString("DAKDevicesListHeaderDAKColumn", resourceCulture);
            }
        }
        
        public static string DAKDevicesListHeaderStatusColumn {
            get {
                return ResourceManager.GetString("DAKDevicesListHeaderStatusColumn", resourceCulture);
            }
        }
        
        public static string DAKDevicesListNoDevicesRowText {
            get {
                return ResourceManager.GetString("DAKDevicesListNoDevicesRowText", resourceCulture);
            }
        }
        
        public static string DAKDeviceStateOffline {
            get {
                return ResourceManager.GetString("DAKDeviceStateOffline", resourceCulture);
            }
        }
        
        public static string DAKDeviceStateOnline {
            get {
                return ResourceManager.GetString("DAKDeviceStateOnline", resourceCulture);
            }
        }
        
        public static string DAKDeviceStateUnknown {
            get {
                return ResourceManager.GetString("DAKDeviceStateUnknown", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap DAKLabel {
            get {
                object obj = ResourceManager.GetObject("DAKLabel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DAKListEditViewHintText {
            get {
                return ResourceManager.GetString("DAKListEditViewHintText", resourceCulture);
            }
        }
        
        public static string DAKListEditViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("DAKListEditViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string DataCollecting {
            get {
                return ResourceManager.GetString("DataCollecting", resourceCulture);
            }
        }
        
        public static string DataSourceShouldBeSetBeforeValueMemberValue {
            get {
                return ResourceManager.GetString("DataSourceShouldBeSetBeforeValueMemberValue", resourceCulture);
            }
        }
        
        public static string DetailedInformation {
            get {
                return ResourceManager.GetString("DetailedInformation", resourceCulture);
            }
        }
        
        public static string DeviceFtpErrorMessage {
            get {
                return ResourceManager.GetString("DeviceFtpErrorMessage", resourceCulture);
            }
        }
        
        public static string DeviceNotResolved {
            get {
                return ResourceManager.GetString("DeviceNotResolved", resourceCulture);
            }
        }
        
        public static string DevicePacksFolderNotExists {
            get {
                return ResourceManager.GetString("DevicePacksFolderNotExists", resourceCulture);
            }
        }
        
        public static string DeviceResolving {
            get {
                return ResourceManager.GetString("DeviceResolving", resourceCulture);
            }
        }
        
        public static string DeviceSelectorViewSubTitle {
            get {
                return ResourceManager.GetString("DeviceSelectorViewSubTitle", resourceCulture);
            }
        }
        
        public static string DeviceSelectorViewTitle {
            get {
                return ResourceManager.GetString("DeviceSelectorViewTitle", resourceCulture);
            }
        }
        
        public static string DeviceWithSuchDakAlreadyRegistered {
            get {
                return ResourceManager.GetString("DeviceWithSuchDakAlreadyRegistered", resourceCulture);
            }
        }
        
        public static string DomainNameIsNotSpecified {
            get {
                return ResourceManager.GetString("DomainNameIsNotSpecified", resourceCulture);
            }
        }
        
        public static string DublicateDevicePartParameterName {
            get {
                return ResourceManager.GetString("DublicateDevicePartParameterName", resourceCulture);
            }
        }
        
        public static string EditStaticRouteCommandDescription {
            get {
                return ResourceManager.GetString("EditStaticRouteCommandDescription", resourceCulture);
            }
        }
        
        public static string EncapsulationTypeNotSpecified {
            get {
                return ResourceManager.GetString("EncapsulationTypeNotSpecified", resourceCulture);
            }
        }
        
        public static string EnterDNSServersViewSubHeader {
            get {
                return ResourceManager.GetString("EnterDNSServersViewSubHeader", resourceCulture);
            }
        }
        
        public static string EnterLoginAndPasswordForInternetAccessSubHeader {
            get {
                return ResourceManager.GetString("EnterLoginAndPasswordForInternetAccessSubHeader", resourceCulture);
            }
        }
        
        public static string EnterNewDevicePasswordLabel {
            get {
                return ResourceManager.GetString("EnterNewDevicePasswordLabel", resourceCulture);
            }
        }
        
        public static string Err016CanNotGetDeviceInformation {
            get {
                return ResourceManager.GetString("Err016CanNotGetDeviceInformation", resourceCulture);
            }
        }
        
        public static string Err018AdslLineIsNotStable {
            get {
                return ResourceManager.GetString("Err018AdslLineIsNotStable", resourceCulture);
            }
        }
        
        public static string Err018AdslLineIsNotStableDocument {
            get {
                return ResourceManager.GetString("Err018AdslLineIsNotStableDocument", resourceCulture);
            }
        }
        
        public static string Err019AdslLineIsDownAfterRetries {
            get {
                return ResourceManager.GetString("Err019AdslLineIsDownAfterRetries", resourceCulture);
            }
        }
        
        public static string Err019AdslLineIsDownAfterRetriesDocument {
            get {
                return ResourceManager.GetString("Err019AdslLineIsDownAfterRetriesDocument", resourceCulture);
            }
        }
        
        public static string Err022TelnetDeviceConnectionFailed {
            get {
                return ResourceManager.GetString("Err022TelnetDeviceConnectionFailed", resourceCulture);
            }
        }
        
        public static string Err022TelnetDeviceConnectionFailedDocument {
            get {
                return ResourceManager.GetString("Err022TelnetDeviceConnectionFailedDocument", resourceCulture);
            }
        }
        
        public static string Err025AdslInternetConnectionFailed {
            get {
                return ResourceManager.GetString("Err025AdslInternetConnectionFailed", resourceCulture);
            }
        }
        
        public static string Err025AdslInternetConnectionFailedDocument {
            get {
                return ResourceManager.GetString("Err025AdslInternetConnectionFailedDocument", resourceCulture);
            }
        }
        
        public static string Err026DeviceNotFound {
            get {
                return ResourceManager.GetString("Err026DeviceNotFound", resourceCulture);
            }
        }
        
        public static string Err026DeviceNotFoundDocument {
            get {
                return ResourceManager.GetString("Err026DeviceNotFoundDocument", resourceCulture);
            }
        }
        
        public static string Err027AdslLineIsDown {
            get {
                return ResourceManager.GetString("Err027AdslLineIsDown", resourceCulture);
            }
        }
        
        public static string Err027AdslLineIsDownDocument {
            get {
                return ResourceManager.GetString("Err027AdslLineIsDownDocument", resourceCulture);
            }
        }
        
        public static string Err028AdslHasBeenDisconnected {
            get {
                return ResourceManager.GetString("Err028AdslHasBeenDisconnected", resourceCulture);
            }
        }
        
        public static string Err028AdslHasBeenDisconnectedDocument {
            get {
                return ResourceManager.GetString("Err028AdslHasBeenDisconnectedDocument", resourceCulture);
            }
        }
        
        public static string Err031AllAdaptersDisabled {
            get {
                return ResourceManager.GetString("Err031AllAdaptersDisabled", resourceCulture);
            }
        }
        
        public static string Err031AllAdaptersDisabledDocument {
            get {
                return ResourceManager.GetString("Err031AllAdaptersDisabledDocument", resourceCulture);
            }
        }
        
        public static string Err032EthernetAdapterNotPresent {
            get {
                return ResourceManager.GetString("Err032EthernetAdapterNotPresent", resourceCulture);
            }
        }
        
        public static string Err032EthernetAdapterNotPresentDocument {
            get {
                return ResourceManager.GetString("Err032EthernetAdapterNotPresentDocument", resourceCulture);
            }
        }
        
        public static string Err033NetworkCableIsNotConnected {
            get {
                return ResourceManager.GetString("Err033NetworkCableIsNotConnected", resourceCulture);
            }
        }
        
        public static string Err033NetworkCableIsNotConnectedDocument {
            get {
                return ResourceManager.GetString("Err033NetworkCableIsNotConnectedDocument", resourceCulture);
            }
        }
        
        public static string Err040WanCableNotConnected {
            get {
                return ResourceManager.GetString("Err040WanCableNotConnected", resourceCulture);
            }
        }
        
        public static string Err040WanCableNotConnectedDocument {
            get {
                return ResourceManager.GetString("Err040WanCableNotConnectedDocument", resourceCulture);
            }
        }
        
        public static string Err049ConnectionFailed {
            get {
                return ResourceManager.GetString("Err049ConnectionFailed", resourceCulture);
            }
        }
        
        public static string Err049ConnectionFailedDocument {
            get {
                return ResourceManager.GetString("Err049ConnectionFailedDocument", resourceCulture);
            }
        }
        
        public static string Err053DeviceDNSError {
            get {
                return ResourceManager.GetString("Err053DeviceDNSError", resourceCulture);
            }
        }
        
        public static string Err053DeviceDNSErrorDocument {
            get {
                return ResourceManager.GetString("Err053DeviceDNSErrorDocument", resourceCulture);
            }
        }
        
        public static string Err054DeviceNoInternetAccess {
            get {
                return ResourceManager.GetString("Err054DeviceNoInternetAccess", resourceCulture);
            }
        }
        
        public static string Err054DeviceNoInternetAccessDocument {
            get {
                return ResourceManager.GetString("Err054DeviceNoInternetAccessDocument", resourceCulture);
            }
        }
        
        public static string Err059HomePlugDAKRegistrationFailed {
            get {
                return ResourceManager.GetString("Err059HomePlugDAKRegistrationFailed", resourceCulture);
            }
        }
        
        public static string Err059HomePlugDAKRegistrationFailedDocument {
            get {
                return ResourceManager.GetString("Err059HomePlugDAKRegistrationFailedDocument", resourceCulture);
            }
        }
        
        public static string Err060DnsLookupErrorOnComputer {
            get {
                return ResourceManager.GetString("Err060DnsLookupErrorOnComputer", resourceCulture);
            }
        }
        
        public static string Err060DnsLookupErrorOnComputerDocument {
            get {
                return ResourceManager.GetString("Err060DnsLookupErrorOnComputerDocument", resourceCulture);
            }
        }
        
        public static string Err061ConnectionErrorCausedByProvider {
            get {
                return ResourceManager.GetString("Err061ConnectionErrorCausedByProvider", resourceCulture);
            }
        }
        
        public static string Err061ConnectionErrorCausedByProviderDocument {
            get {
                return ResourceManager.GetString("Err061ConnectionErrorCausedByProviderDocument", resourceCulture);
            }
        }
        
        public static string Err062ConnectionErrorCausedByDevice {
            get {
                return ResourceManager.GetString("Err062ConnectionErrorCausedByDevice", resourceCulture);
            }
        }
        
        public static string Err062ConnectionErrorCausedByDeviceDocument {
            get {
                return ResourceManager.GetString("Err062ConnectionErrorCausedByDeviceDocument", resourceCulture);
            }
        }
        
        public static string Err063DnsLookupErrorOnDevice {
            get {
                return ResourceManager.GetString("Err063DnsLookupErrorOnDevice", resourceCulture);
            }
        }
        
        public static string Err063DnsLookupErrorOnDeviceDocument {
            get {
                return ResourceManager.GetString("Err063DnsLookupErrorOnDeviceDocument", resourceCulture);
            }
        }
        
        public static string Err064DeviceRoutingError {
            get {
                return ResourceManager.GetString("Err064DeviceRoutingError", resourceCulture);
            }
        }
        
        public static string Err064DeviceRoutingErrorDocument {
            get {
                return ResourceManager.GetString("Err064DeviceRoutingErrorDocument", resourceCulture);
            }
        }
        
        public static string Err071LocalhostDNSError {
            get {
                return ResourceManager.GetString("Err071LocalhostDNSError", resourceCulture);
            }
        }
        
        public static string Err071LocalhostDNSErrorDocument {
            get {
                return ResourceManager.GetString("Err071LocalhostDNSErrorDocument", resourceCulture);
            }
        }
        
        public static string Err072LocalhostNoInternetAccess {
            get {
                return ResourceManager.GetString("Err072LocalhostNoInternetAccess", resourceCulture);
            }
        }
        
        public static string Err072LocalhostNoInternetAccessDocument {
            get {
                return ResourceManager.GetString("Err072LocalhostNoInternetAccessDocument", resourceCulture);
            }
        }
        
        public static string Err084AdslSetTopBoxMappingNoRequiredPVC {
            get {
                return ResourceManager.GetString("Err084AdslSetTopBoxMappingNoRequiredPVC", resourceCulture);
            }
        }
        
        public static string Err084AdslSetTopBoxMappingNoRequiredPVCDocument {
            get {
                return ResourceManager.GetString("Err084AdslSetTopBoxMappingNoRequiredPVCDocument", resourceCulture);
            }
        }
        
        public static string Err085DeviceDoesntSupportPVCMapping {
            get {
                return ResourceManager.GetString("Err085DeviceDoesntSupportPVCMapping", resourceCulture);
            }
        }
        
        public static string Err085DeviceDoesntSupportPVCMappingDocument {
            get {
                return ResourceManager.GetString("Err085DeviceDoesntSupportPVCMappingDocument", resourceCulture);
            }
        }
        
        public static string Err086ProviderDoesntProvideIPTVService {
            get {
                return ResourceManager.GetString("Err086ProviderDoesntProvideIPTVService", resourceCulture);
            }
        }
        
        public static string Err086ProviderDoesntProvideIPTVServiceDocument {
            get {
                return ResourceManager.GetString("Err086ProviderDoesntProvideIPTVServiceDocument", resourceCulture);
            }
        }
        
        public static string Err091CurrentDevicePortForwardingConfigIsIncorrect {
            get {
                return ResourceManager.GetString("Err091CurrentDevicePortForwardingConfigIsIncorrect", resourceCulture);
            }
        }
        
        public static string Err091CurrentDevicePortForwardingConfigIsIncorrectDocument {
            get {
                return ResourceManager.GetString("Err091CurrentDevicePortForwardingConfigIsIncorrectDocument", resourceCulture);
            }
        }
        
        public static string Err155AdslNoPvcConfigFound {
            get {
                return ResourceManager.GetString("Err155AdslNoPvcConfigFound", resourceCulture);
            }
        }
        
        public static string Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIP {
            get {
                return ResourceManager.GetString("Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIP", resourceCulture);
            }
        }
        
        public static string Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIPDocument {
            get {
                return ResourceManager.GetString("Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIPDocument", resourceCulture);
            }
        }
        
        public static string Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIP {
            get {
                return ResourceManager.GetString("Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIP", resourceCulture);
            }
        }
        
        public static string Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIPDocument {
            get {
                return ResourceManager.GetString("Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIPDocument", resourceCulture);
            }
        }
        
        public static string Err678AdslPppTunnelDialFailed {
            get {
                return ResourceManager.GetString("Err678AdslPppTunnelDialFailed", resourceCulture);
            }
        }
        
        public static string Err678AdslPppTunnelDialFailedDocument {
            get {
                return ResourceManager.GetString("Err678AdslPppTunnelDialFailedDocument", resourceCulture);
            }
        }
        
        public static string Err691InvalidCredentials {
            get {
                return ResourceManager.GetString("Err691InvalidCredentials", resourceCulture);
            }
        }
        
        public static string Err691InvalidCredentialsDocument {
            get {
                return ResourceManager.GetString("Err691InvalidCredentialsDocument", resourceCulture);
            }
        }
        
        public static string Err691PppTunnelIncorrectCredentials {
            get {
                return ResourceManager.GetString("Err691PppTunnelIncorrectCredentials", resourceCulture);
            }
        }
        
        public static string Err734AuthenticationServerError {
            get {
                return ResourceManager.GetString("Err734AuthenticationServerError", resourceCulture);
            }
        }
        
        public static string Err734AuthenticationServerErrorDocument {
            get {
                return ResourceManager.GetString("Err734AuthenticationServerErrorDocument", resourceCulture);
            }
        }
        
        public static string Err735AuthServerRefusedIPAddress {
            get {
                return ResourceManager.GetString("Err735AuthServerRefusedIPAddress", resourceCulture);
            }
        }
        
        public static string Err735AuthServerRefusedIPAddressDocument {
            get {
                return ResourceManager.GetString("Err735AuthServerRefusedIPAddressDocument", resourceCulture);
            }
        }
        
        public static string Err768NetworkAddressNotAssigned {
            get {
                return ResourceManager.GetString("Err768NetworkAddressNotAssigned", resourceCulture);
            }
        }
        
        public static string Err768NetworkAddressNotAssignedDocument {
            get {
                return ResourceManager.GetString("Err768NetworkAddressNotAssignedDocument", resourceCulture);
            }
        }
        
        public static string Err900UnknownError {
            get {
                return ResourceManager.GetString("Err900UnknownError", resourceCulture);
            }
        }
        
        public static string Err900UnknownErrorDocument {
            get {
                return ResourceManager.GetString("Err900UnknownErrorDocument", resourceCulture);
            }
        }
        
        public static string Err901NoWorkflowBranch {
            get {
                return ResourceManager.GetString("Err901NoWorkflowBranch", resourceCulture);
            }
        }
        
        public static string Err901NoWorkflowBranchDocument {
            get {
                return ResourceManager.GetString("Err901NoWorkflowBranchDocument", resourceCulture);
            }
        }
        
        public static string Err902StateRoutineExceptionBeforeWorkflowTermination {
            get {
                return ResourceManager.GetString("Err902StateRoutineExceptionBeforeWorkflowTermination", resourceCulture);
            }
        }
        
        public static string Err902StateRoutineExceptionBeforeWorkflowTerminationDocument {
            get {
                return ResourceManager.GetString("Err902StateRoutineExceptionBeforeWorkflowTerminationDocument", resourceCulture);
            }
        }
        
        public static string Err903ExceptionLeadedToWorkflowTermination {
            get {
                return ResourceManager.GetString("Err903ExceptionLeadedToWorkflowTermination", resourceCulture);
            }
        }
        
        public static string Err903ExceptionLeadedToWorkflowTerminationDocument {
            get {
                return ResourceManager.GetString("Err903ExceptionLeadedToWorkflowTerminationDocument", resourceCulture);
            }
        }
        
        public static string Err971ErrorWhileInstallingUpdates {
            get {
                return ResourceManager.GetString("Err971ErrorWhileInstallingUpdates", resourceCulture);
            }
        }
        
        public static string Err971ErrorWhileInstallingUpdatesDocument {
            get {
                return ResourceManager.GetString("Err971ErrorWhileInstallingUpdatesDocument", resourceCulture);
            }
        }
        
        public static string Err972ErrorWhileInstallingFirmware {
            get {
                return ResourceManager.GetString("Err972ErrorWhileInstallingFirmware", resourceCulture);
            }
        }
        
        public static string Err972ErrorWhileInstallingFirmwareDocument {
            get {
                return ResourceManager.GetString("Err972ErrorWhileInstallingFirmwareDocument", resourceCulture);
            }
        }
        
        public static string Err973ErrorWhileDownloadingUpdates {
            get {
                return ResourceManager.GetString("Err973ErrorWhileDownloadingUpdates", resourceCulture);
            }
        }
        
        public static string Err973ErrorWhileDownloadingUpdatesDocument {
            get {
                return ResourceManager.GetString("Err973ErrorWhileDownloadingUpdatesDocument", resourceCulture);
            }
        }
        
        public static string Err974FirmwareUploadedButDeviceFirmwareNotUpdated {
            get {
                return ResourceManager.GetString("Err974FirmwareUploadedButDeviceFirmwareNotUpdated", resourceCulture);
            }
        }
        
        public static string Err974FirmwareUploadedButDeviceFirmwareNotUpdatedDocument {
            get {
                return ResourceManager.GetString("Err974FirmwareUploadedButDeviceFirmwareNotUpdatedDocument", resourceCulture);
            }
        }
        
        public static string ErrCommonTitleWithCodeStringFormat {
            get {
                return ResourceManager.GetString("ErrCommonTitleWithCodeStringFormat", resourceCulture);
            }
        }
        
        public static string ErrNoActionsRequiredDocument {
            get {
                return ResourceManager.GetString("ErrNoActionsRequiredDocument", resourceCulture);
            }
        }
        
        public static string FirmwareCommandsFolderNotExists {
            get {
                return ResourceManager.GetString("FirmwareCommandsFolderNotExists", resourceCulture);
            }
        }
        
        public static string FreeAccessType {
            get {
                return ResourceManager.GetString("FreeAccessType", resourceCulture);
            }
        }
        
        public static string GatewayIpLabel {
            get {
                return ResourceManager.GetString("GatewayIpLabel", resourceCulture);
            }
        }
        
        public static string GeneralDeviceCacheErrorMessage {
            get {
                return ResourceManager.GetString("GeneralDeviceCacheErrorMessage", resourceCulture);
            }
        }
        
        public static string GeneralDeviceCommandingErrorMessage {
            get {
                return ResourceManager.GetString("GeneralDeviceCommandingErrorMessage", resourceCulture);
            }
        }
        
        public static string GeneralDeviceResolvingErrorMessage {
            get {
                return ResourceManager.GetString("GeneralDeviceResolvingErrorMessage", resourceCulture);
            }
        }
        
        public static string GeneralDeviceSearchingErrorMessage {
            get {
                return ResourceManager.GetString("GeneralDeviceSearchingErrorMessage", resourceCulture);
            }
        }
        
        public static string GeneralErrorMessageTitle {
            get {
                return ResourceManager.GetString("GeneralErrorMessageTitle", resourceCulture);
            }
        }
        
        public static string GetAccessTypeSubHeader {
            get {
                return ResourceManager.GetString("GetAccessTypeSubHeader", resourceCulture);
            }
        }
        
        public static string GetAddressingSettingsSubHeader {
            get {
                return ResourceManager.GetString("GetAddressingSettingsSubHeader", resourceCulture);
            }
        }
        
        public static string GetDnsServerAddressAutomatically {
            get {
                return ResourceManager.GetString("GetDnsServerAddressAutomatically", resourceCulture);
            }
        }
        
        public static string GetDnsServersSubHeader {
            get {
                return ResourceManager.GetString("GetDnsServersSubHeader", resourceCulture);
            }
        }
        
        public static string GetMacAddressSubHeader {
            get {
                return ResourceManager.GetString("GetMacAddressSubHeader", resourceCulture);
            }
        }
        
        public static string GetStaticRoutesSubHeader {
            get {
                return ResourceManager.GetString("GetStaticRoutesSubHeader", resourceCulture);
            }
        }
        
        public static string GettingGatewayAddress {
            get {
                return ResourceManager.GetString("GettingGatewayAddress", resourceCulture);
            }
        }
        
        public static string GettingPortForwardingSettings {
            get {
                return ResourceManager.GetString("GettingPortForwardingSettings", resourceCulture);
            }
        }
        
        public static string HelpWindowTitle {
            get {
                return ResourceManager.GetString("HelpWindowTitle", resourceCulture);
            }
        }
        
        public static string HomePlugDeviceRegstration {
            get {
                return ResourceManager.GetString("HomePlugDeviceRegstration", resourceCulture);
            }
        }
        
        public static string HomePlugEncryptButtonHasBeenUsed {
            get {
                return ResourceManager.GetString("HomePlugEncryptButtonHasBeenUsed", resourceCulture);
            }
        }
        
        public static string HomePlugEncryptButtonHasBeenUsedDocument {
            get {
                return ResourceManager.GetString("HomePlugEncryptButtonHasBeenUsedDocument", resourceCulture);
            }
        }
        
        public static string HomePlugModePublic {
            get {
                return ResourceManager.GetString("HomePlugModePublic", resourceCulture);
            }
        }
        
        public static string HomePlugModePublicDescription {
            get {
                return ResourceManager.GetString("HomePlugModePublicDescription", resourceCulture);
            }
        }
        
        public static string HomePlugModeSecure {
            get {
                return ResourceManager.GetString("HomePlugModeSecure", resourceCulture);
            }
        }
        
        public static string HomePlugModeSecureDescription {
            get {
                return ResourceManager.GetString("HomePlugModeSecureDescription", resourceCulture);
            }
        }
        
        public static string HomePlugModeSelectionViewNMKKey {
            get {
                return ResourceManager.GetString("HomePlugModeSelectionViewNMKKey", resourceCulture);
            }
        }
        
        public static string HomePlugModeSelectionViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("HomePlugModeSelectionViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string HomePlugModeTurnedOff {
            get {
                return ResourceManager.GetString("HomePlugModeTurnedOff", resourceCulture);
            }
        }
        
        public static string HomePlugModeTurnedOffDescription {
            get {
                return ResourceManager.GetString("HomePlugModeTurnedOffDescription", resourceCulture);
            }
        }
        
        public static string HomePlugTurnedOff {
            get {
                return ResourceManager.GetString("HomePlugTurnedOff", resourceCulture);
            }
        }
        
        public static string HomePlugTurnedOffDocument {
            get {
                return ResourceManager.GetString("HomePlugTurnedOffDocument", resourceCulture);
            }
        }
        
        public static string HomePlugTurnedOnConfigurationFinishedViewHomePlugModeLabel {
            get {
                return ResourceManager.GetString("HomePlugTurnedOnConfigurationFinishedViewHomePlugModeLabel", resourceCulture);
            }
        }
        
        public static string HomePlugTurnedOnConfigurationFinishedViewHomePlugNMKLabel {
            get {
                return ResourceManager.GetString("HomePlugTurnedOnConfigurationFinishedViewHomePlugNMKLabel", resourceCulture);
            }
        }
        
        public static string HomePlugTurnedOnConfigurationFinishedViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("HomePlugTurnedOnConfigurationFinishedViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string HotSpotConfigurationFileFolderNotExistsErrorDescription {
            get {
                return ResourceManager.GetString("HotSpotConfigurationFileFolderNotExistsErrorDescription", resourceCulture);
            }
        }
        
        public static string HotSpotConfigurationFileNameInvalideErrorDescription {
            get {
                return ResourceManager.GetString("HotSpotConfigurationFileNameInvalideErrorDescription", resourceCulture);
            }
        }
        
        public static string HotSpotConfigurationFileNameNotSpecifiedErrorDescription {
            get {
                return ResourceManager.GetString("HotSpotConfigurationFileNameNotSpecifiedErrorDescription", resourceCulture);
            }
        }
        
        public static string HotSpotNameErrorDescription {
            get {
                return ResourceManager.GetString("HotSpotNameErrorDescription", resourceCulture);
            }
        }
        
        public static string Ieee8021xAccessType {
            get {
                return ResourceManager.GetString("Ieee8021xAccessType", resourceCulture);
            }
        }
        
        public static string InconistentDeviceCacheData {
            get {
                return ResourceManager.GetString("InconistentDeviceCacheData", resourceCulture);
            }
        }
        
        public static string IncorrectReadBytesCount {
            get {
                return ResourceManager.GetString("IncorrectReadBytesCount", resourceCulture);
            }
        }
        
        public static string InfoAdslPlugInCableMessageDocument {
            get {
                return ResourceManager.GetString("InfoAdslPlugInCableMessageDocument", resourceCulture);
            }
        }
        
        public static string InfoAdslPlugOutCableMessageDocument {
            get {
                return ResourceManager.GetString("InfoAdslPlugOutCableMessageDocument", resourceCulture);
            }
        }
        
        public static string InfoConfigurationSuccessfullyFinished {
            get {
                return ResourceManager.GetString("InfoConfigurationSuccessfullyFinished", resourceCulture);
            }
        }
        
        public static string InfoDiagnosticCompletedDocument {
            get {
                return ResourceManager.GetString("InfoDiagnosticCompletedDocument", resourceCulture);
            }
        }
        
        public static string InfoFirmwareUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("InfoFirmwareUpdatedSuccessfully", resourceCulture);
            }
        }
        
        public static string InfoFirmwareUpdatedSuccessfullyDocument {
            get {
                return ResourceManager.GetString("InfoFirmwareUpdatedSuccessfullyDocument", resourceCulture);
            }
        }
        
        public static string InfoFirmwareUpdateReadyToStart {
            get {
                return ResourceManager.GetString("InfoFirmwareUpdateReadyToStart", resourceCulture);
            }
        }
        
        public static string InfoFirmwareUpdateReadyToStartDocument {
            get {
                return ResourceManager.GetString("InfoFirmwareUpdateReadyToStartDocument", resourceCulture);
            }
        }
        
        public static string InfoHomePlugInactiveDevicesTipDocument {
            get {
                return ResourceManager.GetString("InfoHomePlugInactiveDevicesTipDocument", resourceCulture);
            }
        }
        
        public static string InfoSetTopBoxMappingTurnedOff {
            get {
                return ResourceManager.GetString("InfoSetTopBoxMappingTurnedOff", resourceCulture);
            }
        }
        
        public static string InfoSetTopBoxMappingTurnedOffDocument {
            get {
                return ResourceManager.GetString("InfoSetTopBoxMappingTurnedOffDocument", resourceCulture);
            }
        }
        
        public static string InfoSupportContactsDocument {
            get {
                return ResourceManager.GetString("InfoSupportContactsDocument", resourceCulture);
            }
        }
        
        public static string InfoSupportTipDocument {
            get {
                return ResourceManager.GetString("InfoSupportTipDocument", resourceCulture);
            }
        }
        
        public static string InfoUnsecuredHomePlug {
            get {
                return ResourceManager.GetString("InfoUnsecuredHomePlug", resourceCulture);
            }
        }
        
        public static string InfoUnsecuredHomePlugDocument {
            get {
                return ResourceManager.GetString("InfoUnsecuredHomePlugDocument", resourceCulture);
            }
        }
        
        public static string InfoUnsecuredWiFi {
            get {
                return ResourceManager.GetString("InfoUnsecuredWiFi", resourceCulture);
            }
        }
        
        public static string InfoUnsecuredWiFiDocument {
            get {
                return ResourceManager.GetString("InfoUnsecuredWiFiDocument", resourceCulture);
            }
        }
        
        public static string InfoUnsupportedDevice {
            get {
                return ResourceManager.GetString("InfoUnsupportedDevice", resourceCulture);
            }
        }
        
        public static string InfoUnsupportedDeviceDocument {
            get {
                return ResourceManager.GetString("InfoUnsupportedDeviceDocument", resourceCulture);
            }
        }
        
        public static string InfoUnsupportedDeviceFirmware {
            get {
                return ResourceManager.GetString("InfoUnsupportedDeviceFirmware", resourceCulture);
            }
        }
        
        public static string InfoUnsupportedDeviceFirmwareDocument {
            get {
                return ResourceManager.GetString("InfoUnsupportedDeviceFirmwareDocument", resourceCulture);
            }
        }
        
        public static string InternetConnectionChecking {
            get {
                return ResourceManager.GetString("InternetConnectionChecking", resourceCulture);
            }
        }
        
        public static string InternetConnectionNotConfigured {
            get {
                return ResourceManager.GetString("InternetConnectionNotConfigured", resourceCulture);
            }
        }
        
        public static string InternetConnectionSuccessfullyConfigured {
            get {
                return ResourceManager.GetString("InternetConnectionSuccessfullyConfigured", resourceCulture);
            }
        }
        
        public static string InternetConnectionSuccessfullyConfiguredDocument {
            get {
                return ResourceManager.GetString("InternetConnectionSuccessfullyConfiguredDocument", resourceCulture);
            }
        }
        
        public static string InternetConnectionSuccessfullyConfiguredTitle {
            get {
                return ResourceManager.GetString("InternetConnectionSuccessfullyConfiguredTitle", resourceCulture);
            }
        }
        
        public static string InternetHasAlreadyBeenConfigured {
            get {
                return ResourceManager.GetString("InternetHasAlreadyBeenConfigured", resourceCulture);
            }
        }
        
        public static string InternetHasAlreadyBeenConfiguredDocument {
            get {
                return ResourceManager.GetString("InternetHasAlreadyBeenConfiguredDocument", resourceCulture);
            }
        }
        
        public static string IntroductionMessage {
            get {
                return ResourceManager.GetString("IntroductionMessage", resourceCulture);
            }
        }
        
        public static string IntroductionMessageDocument {
            get {
                return ResourceManager.GetString("IntroductionMessageDocument", resourceCulture);
            }
        }
        
        public static string IntroductionMessageTitle {
            get {
                return ResourceManager.GetString("IntroductionMessageTitle", resourceCulture);
            }
        }
        
        public static string InvalideAuthenticationServerAddressFormat {
            get {
                return ResourceManager.GetString("InvalideAuthenticationServerAddressFormat", resourceCulture);
            }
        }
        
        public static string InvalideDomainNameFormat {
            get {
                return ResourceManager.GetString("InvalideDomainNameFormat", resourceCulture);
            }
        }
        
        public static string InvalideMacAddressFormat {
            get {
                return ResourceManager.GetString("InvalideMacAddressFormat", resourceCulture);
            }
        }
        
        public static string InvalidePppoeServiceNameFormat {
            get {
                return ResourceManager.GetString("InvalidePppoeServiceNameFormat", resourceCulture);
            }
        }
        
        public static string InvalidOperationInThisState {
            get {
                return ResourceManager.GetString("InvalidOperationInThisState", resourceCulture);
            }
        }
        
        public static string IpAddressIsNotSpecified {
            get {
                return ResourceManager.GetString("IpAddressIsNotSpecified", resourceCulture);
            }
        }
        
        public static string IPAddressLabel {
            get {
                return ResourceManager.GetString("IPAddressLabel", resourceCulture);
            }
        }
        
        public static string L2tpAccessType {
            get {
                return ResourceManager.GetString("L2tpAccessType", resourceCulture);
            }
        }
        
        public static string MacAddressIsNotSpecified {
            get {
                return ResourceManager.GetString("MacAddressIsNotSpecified", resourceCulture);
            }
        }
        
        public static string MacAddressLabel {
            get {
                return ResourceManager.GetString("MacAddressLabel", resourceCulture);
            }
        }
        
        public static string MacFilteringComputerAdapterMac {
            get {
                return ResourceManager.GetString("MacFilteringComputerAdapterMac", resourceCulture);
            }
        }
        
        public static string MacFilteringComputerAdapterMacHint {
            get {
                return ResourceManager.GetString("MacFilteringComputerAdapterMacHint", resourceCulture);
            }
        }
        
        public static string MacFilteringCurrentDeviceMac {
            get {
                return ResourceManager.GetString("MacFilteringCurrentDeviceMac", resourceCulture);
            }
        }
        
        public static string MacFilteringCurrentDeviceMacHint {
            get {
                return ResourceManager.GetString("MacFilteringCurrentDeviceMacHint", resourceCulture);
            }
        }
        
        public static string MacFilteringFactoryDeviceMac {
            get {
                return ResourceManager.GetString("MacFilteringFactoryDeviceMac", resourceCulture);
            }
        }
        
        public static string MacFilteringFactoryDeviceMacHint {
            get {
                return ResourceManager.GetString("MacFilteringFactoryDeviceMacHint", resourceCulture);
            }
        }
        
        public static string MacFilteringManual {
            get {
                return ResourceManager.GetString("MacFilteringManual", resourceCulture);
            }
        }
        
        public static string MacFilteringManualHint {
            get {
                return ResourceManager.GetString("MacFilteringManualHint", resourceCulture);
            }
        }
        
        public static string MacFilteringNotInUse {
            get {
                return ResourceManager.GetString("MacFilteringNotInUse", resourceCulture);
            }
        }
        
        public static string MacFilteringNotInUseHint {
            get {
                return ResourceManager.GetString("MacFilteringNotInUseHint", resourceCulture);
            }
        }
        
        public static string ModulationTypeAdsl2 {
            get {
                return ResourceManager.GetString("ModulationTypeAdsl2", resourceCulture);
            }
        }
        
        public static string ModulationTypeAdsl2Delt {
            get {
                return ResourceManager.GetString("ModulationTypeAdsl2Delt", resourceCulture);
            }
        }
        
        public static string ModulationTypeAdsl2Plus {
            get {
                return ResourceManager.GetString("ModulationTypeAdsl2Plus", resourceCulture);
            }
        }
        
        public static string ModulationTypeAdsl2PlusDelt {
            get {
                return ResourceManager.GetString("ModulationTypeAdsl2PlusDelt", resourceCulture);
            }
        }
        
        public static string ModulationTypeGdmt {
            get {
                return ResourceManager.GetString("ModulationTypeGdmt", resourceCulture);
            }
        }
        
        public static string ModulationTypeGLite {
            get {
                return ResourceManager.GetString("ModulationTypeGLite", resourceCulture);
            }
        }
        
        public static string ModulationTypeMultimode {
            get {
                return ResourceManager.GetString("ModulationTypeMultimode", resourceCulture);
            }
        }
        
        public static string ModulationTypeReAdsl2 {
            get {
                return ResourceManager.GetString("ModulationTypeReAdsl2", resourceCulture);
            }
        }
        
        public static string ModulationTypeReAdsl2Delt {
            get {
                return ResourceManager.GetString("ModulationTypeReAdsl2Delt", resourceCulture);
            }
        }
        
        public static string ModulationTypeT1413 {
            get {
                return ResourceManager.GetString("ModulationTypeT1413", resourceCulture);
            }
        }
        
        public static string ModulationTypeUnknown {
            get {
                return ResourceManager.GetString("ModulationTypeUnknown", resourceCulture);
            }
        }
        
        public static string MultiplexTypeNotSpecified {
            get {
                return ResourceManager.GetString("MultiplexTypeNotSpecified", resourceCulture);
            }
        }
        
        public static string NetworkAddressColumn {
            get {
                return ResourceManager.GetString("NetworkAddressColumn", resourceCulture);
            }
        }
        
        public static string NetworkInterfaceNotFound {
            get {
                return ResourceManager.GetString("NetworkInterfaceNotFound", resourceCulture);
            }
        }
        
        public static string NetworkNotSecured {
            get {
                return ResourceManager.GetString("NetworkNotSecured", resourceCulture);
            }
        }
        
        public static string NextCommandDisableString {
            get {
                return ResourceManager.GetString("NextCommandDisableString", resourceCulture);
            }
        }
        
        public static string NotAllowedValueOfStringEnumerationVariable {
            get {
                return ResourceManager.GetString("NotAllowedValueOfStringEnumerationVariable", resourceCulture);
            }
        }
        
        public static string NotAllowedValueOfStringVariable {
            get {
                return ResourceManager.GetString("NotAllowedValueOfStringVariable", resourceCulture);
            }
        }
        
        public static string NotResolved {
            get {
                return ResourceManager.GetString("NotResolved", resourceCulture);
            }
        }
        
        public static string ObjectIsDisposed {
            get {
                return ResourceManager.GetString("ObjectIsDisposed", resourceCulture);
            }
        }
        
        public static string OneOfImageDataSourceShouldBeSpecified {
            get {
                return ResourceManager.GetString("OneOfImageDataSourceShouldBeSpecified", resourceCulture);
            }
        }
        
        public static string OnlyIPv4NetworksSupported {
            get {
                return ResourceManager.GetString("OnlyIPv4NetworksSupported", resourceCulture);
            }
        }
        
        public static string OpenHelpPage {
            get {
                return ResourceManager.GetString("OpenHelpPage", resourceCulture);
            }
        }
        
        public static string PhysicalWanIpNotPresent {
            get {
                return ResourceManager.GetString("PhysicalWanIpNotPresent", resourceCulture);
            }
        }
        
        public static string PleaseAddHomePlugDevices {
            get {
                return ResourceManager.GetString("PleaseAddHomePlugDevices", resourceCulture);
            }
        }
        
        public static string PlugInCableMessageDocument {
            get {
                return ResourceManager.GetString("PlugInCableMessageDocument", resourceCulture);
            }
        }
        
        public static string PlugOutCableMessageDocument {
            get {
                return ResourceManager.GetString("PlugOutCableMessageDocument", resourceCulture);
            }
        }
        
        public static string PortForwardingDeviceDisplayNameThisComputer {
            get {
                return ResourceManager.GetString("PortForwardingDeviceDisplayNameThisComputer", resourceCulture);
            }
        }
        
        public static string PortForwardingLimitIsReached {
            get {
                return ResourceManager.GetString("PortForwardingLimitIsReached", resourceCulture);
            }
        }
        
        public static string PortForwardingOpenPortListSubHeader {
            get {
                return ResourceManager.GetString("PortForwardingOpenPortListSubHeader", resourceCulture);
            }
        }
        
        public static string PortForwardingSettings {
            get {
                return ResourceManager.GetString("PortForwardingSettings", resourceCulture);
            }
        }
        
        public static string PortsNotSpecified {
            get {
                return ResourceManager.GetString("PortsNotSpecified", resourceCulture);
            }
        }
        
        public static string PppoeAccessType {
            get {
                return ResourceManager.GetString("PppoeAccessType", resourceCulture);
            }
        }
        
        public static string PPPServiceNameNotSpecified {
            get {
                return ResourceManager.GetString("PPPServiceNameNotSpecified", resourceCulture);
            }
        }
        
        public static string PptpAccessType {
            get {
                return ResourceManager.GetString("PptpAccessType", resourceCulture);
            }
        }
        
        public static string PreparedToConfigure {
            get {
                return ResourceManager.GetString("PreparedToConfigure", resourceCulture);
            }
        }
        
        public static string PreparedToConfigureDocument {
            get {
                return ResourceManager.GetString("PreparedToConfigureDocument", resourceCulture);
            }
        }
        
        public static string ProviderSelectionViewSubHeader {
            get {
                return ResourceManager.GetString("ProviderSelectionViewSubHeader", resourceCulture);
            }
        }
        
        public static string PVCEnterLoginPasswordViewSubHeader {
            get {
                return ResourceManager.GetString("PVCEnterLoginPasswordViewSubHeader", resourceCulture);
            }
        }
        
        public static string PVCEnterParametersWorkplaceTitle {
            get {
                return ResourceManager.GetString("PVCEnterParametersWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string PVCEnterStaticIPViewSubHeader {
            get {
                return ResourceManager.GetString("PVCEnterStaticIPViewSubHeader", resourceCulture);
            }
        }
        
        public static string PVCEnterVPIVCIViewSubHeader {
            get {
                return ResourceManager.GetString("PVCEnterVPIVCIViewSubHeader", resourceCulture);
            }
        }
        
        public static string PVCListEditViewSubHeader {
            get {
                return ResourceManager.GetString("PVCListEditViewSubHeader", resourceCulture);
            }
        }
        
        public static string RemoveStaticRouteCommandDescription {
            get {
                return ResourceManager.GetString("RemoveStaticRouteCommandDescription", resourceCulture);
            }
        }
        
        public static string RequiredParameterOfStateRoutineIsNotSpecified {
            get {
                return ResourceManager.GetString("RequiredParameterOfStateRoutineIsNotSpecified", resourceCulture);
            }
        }
        
        public static string RetryDeviceSearch {
            get {
                return ResourceManager.GetString("RetryDeviceSearch", resourceCulture);
            }
        }
        
        public static string SaveCommandDescription {
            get {
                return ResourceManager.GetString("SaveCommandDescription", resourceCulture);
            }
        }
        
        public static string SavingWiFiHotSpotConfiguration {
            get {
                return ResourceManager.GetString("SavingWiFiHotSpotConfiguration", resourceCulture);
            }
        }
        
        public static string ScanForRecomendedWiFiChannel {
            get {
                return ResourceManager.GetString("ScanForRecomendedWiFiChannel", resourceCulture);
            }
        }
        
        public static string ScenarioTypeAdslConfigurationHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeAdslConfigurationHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeAdslConfigurationProgressSubHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeAdslConfigurationProgressSubHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeDiagnoseCompletedHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeDiagnoseCompletedHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeDiagnoseHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeDiagnoseHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeDiagnoseProgressSubHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeDiagnoseProgressSubHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeEthernetConfigurationHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeEthernetConfigurationHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeHomePlugConfigurationHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeHomePlugConfigurationHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypePortForwardingConfigurationHeader {
            get {
                return ResourceManager.GetString("ScenarioTypePortForwardingConfigurationHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypePortForwardingConfigurationSuccessfulHeader {
            get {
                return ResourceManager.GetString("ScenarioTypePortForwardingConfigurationSuccessfulHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeSetTopBoxMappingADSLSuccessfulSubHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeSetTopBoxMappingADSLSuccessfulSubHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeSetTopBoxMappingEthernetSuccessfulSubHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeSetTopBoxMappingEthernetSuccessfulSubHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeSetTopBoxMappingHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeSetTopBoxMappingHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeSetTopBoxMappingProgressSubheader {
            get {
                return ResourceManager.GetString("ScenarioTypeSetTopBoxMappingProgressSubheader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeSetTopBoxMappingSuccessfulHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeSetTopBoxMappingSuccessfulHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeVdslConfigurationHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeVdslConfigurationHeader", resourceCulture);
            }
        }
        
        public static string ScenarioTypeVdslConfigurationProgressSubHeader {
            get {
                return ResourceManager.GetString("ScenarioTypeVdslConfigurationProgressSubHeader", resourceCulture);
            }
        }
        
        public static string SearchDevicesForPortForwarding {
            get {
                return ResourceManager.GetString("SearchDevicesForPortForwarding", resourceCulture);
            }
        }
        
        public static string SearchProviderTip {
            get {
                return ResourceManager.GetString("SearchProviderTip", resourceCulture);
            }
        }
        
        public static string SelectADSLModulationAndAnnexViewSubHeader {
            get {
                return ResourceManager.GetString("SelectADSLModulationAndAnnexViewSubHeader", resourceCulture);
            }
        }
        
        public static string SelectDiagnosePackageTargetPathViewSubHeader {
            get {
                return ResourceManager.GetString("SelectDiagnosePackageTargetPathViewSubHeader", resourceCulture);
            }
        }
        
        public static string SendCommandFailed {
            get {
                return ResourceManager.GetString("SendCommandFailed", resourceCulture);
            }
        }
        
        public static string ServiceColumn {
            get {
                return ResourceManager.GetString("ServiceColumn", resourceCulture);
            }
        }
        
        public static string ServiceNameLabel {
            get {
                return ResourceManager.GetString("ServiceNameLabel", resourceCulture);
            }
        }
        
        public static string SettingDeviceMacAddress {
            get {
                return ResourceManager.GetString("SettingDeviceMacAddress", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingEthernetWanError {
            get {
                return ResourceManager.GetString("SetTopBoxMappingEthernetWanError", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingEthernetWanErrorDocument {
            get {
                return ResourceManager.GetString("SetTopBoxMappingEthernetWanErrorDocument", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingEthernetWanSuccess {
            get {
                return ResourceManager.GetString("SetTopBoxMappingEthernetWanSuccess", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingEthernetWanSuccessDocument {
            get {
                return ResourceManager.GetString("SetTopBoxMappingEthernetWanSuccessDocument", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingPortNameWithDescriptionFormat {
            get {
                return ResourceManager.GetString("SetTopBoxMappingPortNameWithDescriptionFormat", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingPortTypeDescriptionEthernetLan {
            get {
                return ResourceManager.GetString("SetTopBoxMappingPortTypeDescriptionEthernetLan", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingPortTypeDescriptionEthernetWan {
            get {
                return ResourceManager.GetString("SetTopBoxMappingPortTypeDescriptionEthernetWan", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingPortTypeDescriptionHomePlug {
            get {
                return ResourceManager.GetString("SetTopBoxMappingPortTypeDescriptionHomePlug", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingPortTypeDescriptionUsb {
            get {
                return ResourceManager.GetString("SetTopBoxMappingPortTypeDescriptionUsb", resourceCulture);
            }
        }
        
        public static string SetTopBoxMappingPortTypeDescriptionWiFi {
            get {
                return ResourceManager.GetString("SetTopBoxMappingPortTypeDescriptionWiFi", resourceCulture);
            }
        }
        
        public static string ShowWiFiHotSpotConfigurationViewHeader {
            get {
                return ResourceManager.GetString("ShowWiFiHotSpotConfigurationViewHeader", resourceCulture);
            }
        }
        
        public static string SpecifyIpProtocolSettings {
            get {
                return ResourceManager.GetString("SpecifyIpProtocolSettings", resourceCulture);
            }
        }
        
        public static string SpecifyMacAddress {
            get {
                return ResourceManager.GetString("SpecifyMacAddress", resourceCulture);
            }
        }
        
        public static string SpecifyManually {
            get {
                return ResourceManager.GetString("SpecifyManually", resourceCulture);
            }
        }
        
        public static string StaticGatewayIpNotSpecified {
            get {
                return ResourceManager.GetString("StaticGatewayIpNotSpecified", resourceCulture);
            }
        }
        
        public static string StaticRoute {
            get {
                return ResourceManager.GetString("StaticRoute", resourceCulture);
            }
        }
        
        public static string StaticWanIpMaskNotSpecified {
            get {
                return ResourceManager.GetString("StaticWanIpMaskNotSpecified", resourceCulture);
            }
        }
        
        public static string StaticWanIpNotSpecified {
            get {
                return ResourceManager.GetString("StaticWanIpNotSpecified", resourceCulture);
            }
        }
        
        public static string SubnetMaskColum {
            get {
                return ResourceManager.GetString("SubnetMaskColum", resourceCulture);
            }
        }
        
        public static string SubnetMaskIsNotSpecified {
            get {
                return ResourceManager.GetString("SubnetMaskIsNotSpecified", resourceCulture);
            }
        }
        
        public static string SysAtshCommandReplyIsEmpty {
            get {
                return ResourceManager.GetString("SysAtshCommandReplyIsEmpty", resourceCulture);
            }
        }
        
        public static string TelnetClientIsAlreadyReconnecting {
            get {
                return ResourceManager.GetString("TelnetClientIsAlreadyReconnecting", resourceCulture);
            }
        }
        
        public static string TelnetClientShouldBeSpecified {
            get {
                return ResourceManager.GetString("TelnetClientShouldBeSpecified", resourceCulture);
            }
        }
        
        public static string TelnetLineMustBeSpecified {
            get {
                return ResourceManager.GetString("TelnetLineMustBeSpecified", resourceCulture);
            }
        }
        
        public static string TextFileFilter {
            get {
                return ResourceManager.GetString("TextFileFilter", resourceCulture);
            }
        }
        
        public static string ThereIsNoFilesToPackage {
            get {
                return ResourceManager.GetString("ThereIsNoFilesToPackage", resourceCulture);
            }
        }
        
        public static string UIAbort {
            get {
                return ResourceManager.GetString("UIAbort", resourceCulture);
            }
        }
        
        public static string UIAccessCredentialsActionCancelCommandDescription {
            get {
                return ResourceManager.GetString("UIAccessCredentialsActionCancelCommandDescription", resourceCulture);
            }
        }
        
        public static string UIAccessCredentialsActionDisplayName {
            get {
                return ResourceManager.GetString("UIAccessCredentialsActionDisplayName", resourceCulture);
            }
        }
        
        public static string UIAccessCredentialsActionLoginMustBeSpecifiedError {
            get {
                return ResourceManager.GetString("UIAccessCredentialsActionLoginMustBeSpecifiedError", resourceCulture);
            }
        }
        
        public static string UIAccessCredentialsActionPasswordMustBeSpecifiedError {
            get {
                return ResourceManager.GetString("UIAccessCredentialsActionPasswordMustBeSpecifiedError", resourceCulture);
            }
        }
        
        public static string UIAccessCredentialsActionRemoveCommandDescription {
            get {
                return ResourceManager.GetString("UIAccessCredentialsActionRemoveCommandDescription", resourceCulture);
            }
        }
        
        public static string UIAccessCredentialsActionSaveCommandDescription {
            get {
                return ResourceManager.GetString("UIAccessCredentialsActionSaveCommandDescription", resourceCulture);
            }
        }
        
        public static string UIAdd {
            get {
                return ResourceManager.GetString("UIAdd", resourceCulture);
            }
        }
        
        public static string UIAddDeviceByIPAddressAddDeviceCommandDescription {
            get {
                return ResourceManager.GetString("UIAddDeviceByIPAddressAddDeviceCommandDescription", resourceCulture);
            }
        }
        
        public static string UIAddDeviceByIPAddressCancelCommandDescription {
            get {
                return ResourceManager.GetString("UIAddDeviceByIPAddressCancelCommandDescription", resourceCulture);
            }
        }
        
        public static string UIAddDeviceByIPAddressCommandDescription {
            get {
                return ResourceManager.GetString("UIAddDeviceByIPAddressCommandDescription", resourceCulture);
            }
        }
        
        public static string UIAddDeviceByIPAddressCommandText {
            get {
                return ResourceManager.GetString("UIAddDeviceByIPAddressCommandText", resourceCulture);
            }
        }
        
        public static string UIAddDeviceByIPAddressDisplayName {
            get {
                return ResourceManager.GetString("UIAddDeviceByIPAddressDisplayName", resourceCulture);
            }
        }
        
        public static string UIAddDeviceByIPAddressLoopbackError {
            get {
                return ResourceManager.GetString("UIAddDeviceByIPAddressLoopbackError", resourceCulture);
            }
        }
        
        public static string UIAddDeviceByIPAddressNotSpecifiedError {
            get {
                return ResourceManager.GetString("UIAddDeviceByIPAddressNotSpecifiedError", resourceCulture);
            }
        }
        
        public static string UIAdditionalInformation {
            get {
                return ResourceManager.GetString("UIAdditionalInformation", resourceCulture);
            }
        }
        
        public static string UIAdlsAnnexB {
            get {
                return ResourceManager.GetString("UIAdlsAnnexB", resourceCulture);
            }
        }
        
        public static string UIAdlsAnnexType {
            get {
                return ResourceManager.GetString("UIAdlsAnnexType", resourceCulture);
            }
        }
        
        public static string UIAdslAnnexA {
            get {
                return ResourceManager.GetString("UIAdslAnnexA", resourceCulture);
            }
        }
        
        public static string UIAdslModulationType {
            get {
                return ResourceManager.GetString("UIAdslModulationType", resourceCulture);
            }
        }
        
        public static string UIAdslModulationTypeNotSelectedError {
            get {
                return ResourceManager.GetString("UIAdslModulationTypeNotSelectedError", resourceCulture);
            }
        }
        
        public static string UIAdslStandart {
            get {
                return ResourceManager.GetString("UIAdslStandart", resourceCulture);
            }
        }
        
        public static string UIAnnexADescription {
            get {
                return ResourceManager.GetString("UIAnnexADescription", resourceCulture);
            }
        }
        
        public static string UIAnnexBDescription {
            get {
                return ResourceManager.GetString("UIAnnexBDescription", resourceCulture);
            }
        }
        
        public static string UIAnnexTypeNotSelectedError {
            get {
                return ResourceManager.GetString("UIAnnexTypeNotSelectedError", resourceCulture);
            }
        }
        
        public static string UIAreYouSureYouWantToCloseApplication {
            get {
                return ResourceManager.GetString("UIAreYouSureYouWantToCloseApplication", resourceCulture);
            }
        }
        
        public static string UIAwaitingAllResolvesCompleted {
            get {
                return ResourceManager.GetString("UIAwaitingAllResolvesCompleted", resourceCulture);
            }
        }
        
        public static string UIBack {
            get {
                return ResourceManager.GetString("UIBack", resourceCulture);
            }
        }
        
        public static string UIByDefault {
            get {
                return ResourceManager.GetString("UIByDefault", resourceCulture);
            }
        }
        
        public static string UICancel {
            get {
                return ResourceManager.GetString("UICancel", resourceCulture);
            }
        }
        
        public static string UIChange {
            get {
                return ResourceManager.GetString("UIChange", resourceCulture);
            }
        }
        
        public static string UICheckingForUpdatesProgressText {
            get {
                return ResourceManager.GetString("UICheckingForUpdatesProgressText", resourceCulture);
            }
        }
        
        public static string UIChoose {
            get {
                return ResourceManager.GetString("UIChoose", resourceCulture);
            }
        }
        
        public static string UIChooseAdslStandart {
            get {
                return ResourceManager.GetString("UIChooseAdslStandart", resourceCulture);
            }
        }
        
        public static string UIChooseAdslType {
            get {
                return ResourceManager.GetString("UIChooseAdslType", resourceCulture);
            }
        }
        
        public static string UIChooseDevice {
            get {
                return ResourceManager.GetString("UIChooseDevice", resourceCulture);
            }
        }
        
        public static string UIChooseFile {
            get {
                return ResourceManager.GetString("UIChooseFile", resourceCulture);
            }
        }
        
        public static string UICity {
            get {
                return ResourceManager.GetString("UICity", resourceCulture);
            }
        }
        
        public static string UIClose {
            get {
                return ResourceManager.GetString("UIClose", resourceCulture);
            }
        }
        
        public static string UICloseApplication {
            get {
                return ResourceManager.GetString("UICloseApplication", resourceCulture);
            }
        }
        
        public static string UICloseApplicationCommandDescription {
            get {
                return ResourceManager.GetString("UICloseApplicationCommandDescription", resourceCulture);
            }
        }
        
        public static string UIComboBoxSelectValue {
            get {
                return ResourceManager.GetString("UIComboBoxSelectValue", resourceCulture);
            }
        }
        
        public static string UIConfigureManually {
            get {
                return ResourceManager.GetString("UIConfigureManually", resourceCulture);
            }
        }
        
        public static string UIConfigureWiFiHotSpot {
            get {
                return ResourceManager.GetString("UIConfigureWiFiHotSpot", resourceCulture);
            }
        }
        
        public static string UIConfirmation {
            get {
                return ResourceManager.GetString("UIConfirmation", resourceCulture);
            }
        }
        
        public static string UICopyDetailsCommandDescription {
            get {
                return ResourceManager.GetString("UICopyDetailsCommandDescription", resourceCulture);
            }
        }
        
        public static string UICopyDetailsCommandText {
            get {
                return ResourceManager.GetString("UICopyDetailsCommandText", resourceCulture);
            }
        }
        
        public static string UICountry {
            get {
                return ResourceManager.GetString("UICountry", resourceCulture);
            }
        }
        
        public static string UIDelete {
            get {
                return ResourceManager.GetString("UIDelete", resourceCulture);
            }
        }
        
        public static string UIDeviceConfigurationStatus {
            get {
                return ResourceManager.GetString("UIDeviceConfigurationStatus", resourceCulture);
            }
        }
        
        public static string UIDeviceFirmwareCanBeUpdatedCurrentFirmware {
            get {
                return ResourceManager.GetString("UIDeviceFirmwareCanBeUpdatedCurrentFirmware", resourceCulture);
            }
        }
        
        public static string UIDeviceFirmwareCanBeUpdatedDoNotInstallNewFirmware {
            get {
                return ResourceManager.GetString("UIDeviceFirmwareCanBeUpdatedDoNotInstallNewFirmware", resourceCulture);
            }
        }
        
        public static string UIDeviceFirmwareCanBeUpdatedInstallNewFirmware {
            get {
                return ResourceManager.GetString("UIDeviceFirmwareCanBeUpdatedInstallNewFirmware", resourceCulture);
            }
        }
        
        public static string UIDeviceFirmwareCanBeUpdatedNewFirmware {
            get {
                return ResourceManager.GetString("UIDeviceFirmwareCanBeUpdatedNewFirmware", resourceCulture);
            }
        }
        
        public static string UIDeviceFirmwareCanBeUpdatedWorkplaceHeader {
            get {
                return ResourceManager.GetString("UIDeviceFirmwareCanBeUpdatedWorkplaceHeader", resourceCulture);
            }
        }
        
        public static string UIDeviceSearchInProgress {
            get {
                return ResourceManager.GetString("UIDeviceSearchInProgress", resourceCulture);
            }
        }
        
        public static string UIDeviceSelectorViewModelDeviceNotResolvedError {
            get {
                return ResourceManager.GetString("UIDeviceSelectorViewModelDeviceNotResolvedError", resourceCulture);
            }
        }
        
        public static string UIDeviceSelectorViewModelDeviceNotSelectedError {
            get {
                return ResourceManager.GetString("UIDeviceSelectorViewModelDeviceNotSelectedError", resourceCulture);
            }
        }
        
        public static string UIDeviceSelectorViewModelDeviceNotSupportedError {
            get {
                return ResourceManager.GetString("UIDeviceSelectorViewModelDeviceNotSupportedError", resourceCulture);
            }
        }
        
        public static string UIDeviceSelectorViewModelRevampAllDevicesCommandDescription {
            get {
                return ResourceManager.GetString("UIDeviceSelectorViewModelRevampAllDevicesCommandDescription", resourceCulture);
            }
        }
        
        public static string UIDeviceSupportedInNewVersionDeviceFirmware {
            get {
                return ResourceManager.GetString("UIDeviceSupportedInNewVersionDeviceFirmware", resourceCulture);
            }
        }
        
        public static string UIDeviceSupportedInNewVersionDeviceName {
            get {
                return ResourceManager.GetString("UIDeviceSupportedInNewVersionDeviceName", resourceCulture);
            }
        }
        
        public static string UIDeviceSupportedInNewVersionFooterHint {
            get {
                return ResourceManager.GetString("UIDeviceSupportedInNewVersionFooterHint", resourceCulture);
            }
        }
        
        public static string UIDeviceSupportedInNewVersionHeaderHint {
            get {
                return ResourceManager.GetString("UIDeviceSupportedInNewVersionHeaderHint", resourceCulture);
            }
        }
        
        public static string UIDeviceSupportedInNewVersionSubHeder {
            get {
                return ResourceManager.GetString("UIDeviceSupportedInNewVersionSubHeder", resourceCulture);
            }
        }
        
        public static string UIDiagnosticCompletedViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("UIDiagnosticCompletedViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string UIDnsServer1 {
            get {
                return ResourceManager.GetString("UIDnsServer1", resourceCulture);
            }
        }
        
        public static string UIDnsServer2 {
            get {
                return ResourceManager.GetString("UIDnsServer2", resourceCulture);
            }
        }
        
        public static string UIDnsServer3 {
            get {
                return ResourceManager.GetString("UIDnsServer3", resourceCulture);
            }
        }
        
        public static string UIDnsServerConfigurationSettings {
            get {
                return ResourceManager.GetString("UIDnsServerConfigurationSettings", resourceCulture);
            }
        }
        
        public static string UIEnetEncapGateIPAddressNotSpecifiedError {
            get {
                return ResourceManager.GetString("UIEnetEncapGateIPAddressNotSpecifiedError", resourceCulture);
            }
        }
        
        public static string UIEnetEncapGateway {
            get {
                return ResourceManager.GetString("UIEnetEncapGateway", resourceCulture);
            }
        }
        
        public static string UIEnterAdslLineParameters {
            get {
                return ResourceManager.GetString("UIEnterAdslLineParameters", resourceCulture);
            }
        }
        
        public static string UIEnterDiagnosticsFilesStorage {
            get {
                return ResourceManager.GetString("UIEnterDiagnosticsFilesStorage", resourceCulture);
            }
        }
        
        public static string UIEnterDNSServersViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("UIEnterDNSServersViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string UIEnterNewDevicePassword {
            get {
                return ResourceManager.GetString("UIEnterNewDevicePassword", resourceCulture);
            }
        }
        
        public static string UIEnterNewProviderPassword {
            get {
                return ResourceManager.GetString("UIEnterNewProviderPassword", resourceCulture);
            }
        }
        
        public static string UIEnterStaticalIPAddressParameters {
            get {
                return ResourceManager.GetString("UIEnterStaticalIPAddressParameters", resourceCulture);
            }
        }
        
        public static string UIEnterVpiVci {
            get {
                return ResourceManager.GetString("UIEnterVpiVci", resourceCulture);
            }
        }
        
        public static string UIError {
            get {
                return ResourceManager.GetString("UIError", resourceCulture);
            }
        }
        
        public static string UIExternalIPAddress {
            get {
                return ResourceManager.GetString("UIExternalIPAddress", resourceCulture);
            }
        }
        
        public static string UIExternalIPAddressMask {
            get {
                return ResourceManager.GetString("UIExternalIPAddressMask", resourceCulture);
            }
        }
        
        public static string UIFinish {
            get {
                return ResourceManager.GetString("UIFinish", resourceCulture);
            }
        }
        
        public static string UIFirmwareUpdateScenarioHeader {
            get {
                return ResourceManager.GetString("UIFirmwareUpdateScenarioHeader", resourceCulture);
            }
        }
        
        public static string UIFolderForDiagnosticsFiles {
            get {
                return ResourceManager.GetString("UIFolderForDiagnosticsFiles", resourceCulture);
            }
        }
        
        public static string UIGettingWiFiHotSpotConfiguration {
            get {
                return ResourceManager.GetString("UIGettingWiFiHotSpotConfiguration", resourceCulture);
            }
        }
        
        public static string UIHotSpotModeInactiveText {
            get {
                return ResourceManager.GetString("UIHotSpotModeInactiveText", resourceCulture);
            }
        }
        
        public static string UIHotSpotModeOpenText {
            get {
                return ResourceManager.GetString("UIHotSpotModeOpenText", resourceCulture);
            }
        }
        
        public static string UIHotSpotModeWep128Text {
            get {
                return ResourceManager.GetString("UIHotSpotModeWep128Text", resourceCulture);
            }
        }
        
        public static string UIHotSpotModeWpa2PskText {
            get {
                return ResourceManager.GetString("UIHotSpotModeWpa2PskText", resourceCulture);
            }
        }
        
        public static string UIHotSpotModeWpaPskText {
            get {
                return ResourceManager.GetString("UIHotSpotModeWpaPskText", resourceCulture);
            }
        }
        
        public static string UIInformationNeededForSupport {
            get {
                return ResourceManager.GetString("UIInformationNeededForSupport", resourceCulture);
            }
        }
        
        public static string UILogin {
            get {
                return ResourceManager.GetString("UILogin", resourceCulture);
            }
        }
        
        public static string UILoginLabel {
            get {
                return ResourceManager.GetString("UILoginLabel", resourceCulture);
            }
        }
        
        public static string UIMultiplexing {
            get {
                return ResourceManager.GetString("UIMultiplexing", resourceCulture);
            }
        }
        
        public static string UINetworkAddress {
            get {
                return ResourceManager.GetString("UINetworkAddress", resourceCulture);
            }
        }
        
        public static string UINewPassword {
            get {
                return ResourceManager.GetString("UINewPassword", resourceCulture);
            }
        }
        
        public static string UINewPasswordConfirmation {
            get {
                return ResourceManager.GetString("UINewPasswordConfirmation", resourceCulture);
            }
        }
        
        public static string UINewVersionAnnouncementDownloadNewVersion {
            get {
                return ResourceManager.GetString("UINewVersionAnnouncementDownloadNewVersion", resourceCulture);
            }
        }
        
        public static string UINewVersionAnnouncementHeader {
            get {
                return ResourceManager.GetString("UINewVersionAnnouncementHeader", resourceCulture);
            }
        }
        
        public static string UINewVersionAnnouncementText {
            get {
                return ResourceManager.GetString("UINewVersionAnnouncementText", resourceCulture);
            }
        }
        
        public static string UINext {
            get {
                return ResourceManager.GetString("UINext", resourceCulture);
            }
        }
        
        public static string UINone {
            get {
                return ResourceManager.GetString("UINone", resourceCulture);
            }
        }
        
        public static string UIObtainDnsServerByDhcp {
            get {
                return ResourceManager.GetString("UIObtainDnsServerByDhcp", resourceCulture);
            }
        }
        
        public static string UIObtainIPAddressAutomatically {
            get {
                return ResourceManager.GetString("UIObtainIPAddressAutomatically", resourceCulture);
            }
        }
        
        public static string UIOpenFolderWithFiles {
            get {
                return ResourceManager.GetString("UIOpenFolderWithFiles", resourceCulture);
            }
        }
        
        public static string UIPassword {
            get {
                return ResourceManager.GetString("UIPassword", resourceCulture);
            }
        }
        
        public static string UIPasswordAndConfirmationNotIdenticalError {
            get {
                return ResourceManager.GetString("UIPasswordAndConfirmationNotIdenticalError", resourceCulture);
            }
        }
        
        public static string UIPasswordLabel {
            get {
                return ResourceManager.GetString("UIPasswordLabel", resourceCulture);
            }
        }
        
        public static string UIPortForwardingApplicationName {
            get {
                return ResourceManager.GetString("UIPortForwardingApplicationName", resourceCulture);
            }
        }
        
        public static string UIPortForwardingDestination {
            get {
                return ResourceManager.GetString("UIPortForwardingDestination", resourceCulture);
            }
        }
        
        public static string UIPortForwardingEnterApplicationName {
            get {
                return ResourceManager.GetString("UIPortForwardingEnterApplicationName", resourceCulture);
            }
        }
        
        public static string UIPortForwardingListEditAddPortsHint {
            get {
                return ResourceManager.GetString("UIPortForwardingListEditAddPortsHint", resourceCulture);
            }
        }
        
        public static string UIPortForwardingPorts {
            get {
                return ResourceManager.GetString("UIPortForwardingPorts", resourceCulture);
            }
        }
        
        public static string UIPortForwardingPortsRange {
            get {
                return ResourceManager.GetString("UIPortForwardingPortsRange", resourceCulture);
            }
        }
        
        public static string UIPortForwardingRulesAllPortsBlocked {
            get {
                return ResourceManager.GetString("UIPortForwardingRulesAllPortsBlocked", resourceCulture);
            }
        }
        
        public static string UIPortForwardingRulesEmpty {
            get {
                return ResourceManager.GetString("UIPortForwardingRulesEmpty", resourceCulture);
            }
        }
        
        public static string UIPortForwardingRulesEmptyWarning {
            get {
                return ResourceManager.GetString("UIPortForwardingRulesEmptyWarning", resourceCulture);
            }
        }
        
        public static string UIPortForwardingSelectApplication {
            get {
                return ResourceManager.GetString("UIPortForwardingSelectApplication", resourceCulture);
            }
        }
        
        public static string UIPortForwardingSelectTargetNode {
            get {
                return ResourceManager.GetString("UIPortForwardingSelectTargetNode", resourceCulture);
            }
        }
        
        public static string UIPortForwardingSuccessfulHint {
            get {
                return ResourceManager.GetString("UIPortForwardingSuccessfulHint", resourceCulture);
            }
        }
        
        public static string UIPrimaryDnsServer {
            get {
                return ResourceManager.GetString("UIPrimaryDnsServer", resourceCulture);
            }
        }
        
        public static string UIProgressCheckEnetEncapConnectionItemText {
            get {
                return ResourceManager.GetString("UIProgressCheckEnetEncapConnectionItemText", resourceCulture);
            }
        }
        
        public static string UIProgressCheckInternetConnectionItemText {
            get {
                return ResourceManager.GetString("UIProgressCheckInternetConnectionItemText", resourceCulture);
            }
        }
        
        public static string UIProgressCheckInternetConnectionProgressText {
            get {
                return ResourceManager.GetString("UIProgressCheckInternetConnectionProgressText", resourceCulture);
            }
        }
        
        public static string UIProgressCheckPPPConnectionItemText {
            get {
                return ResourceManager.GetString("UIProgressCheckPPPConnectionItemText", resourceCulture);
            }
        }
        
        public static string UIProgressCheckPPPConnectionProgressText {
            get {
                return ResourceManager.GetString("UIProgressCheckPPPConnectionProgressText", resourceCulture);
            }
        }
        
        public static string UIProgressConfigureAdslInternetPVCStaticIPParamsStateRoutine {
            get {
                return ResourceManager.GetString("UIProgressConfigureAdslInternetPVCStaticIPParamsStateRoutine", resourceCulture);
            }
        }
        
        public static string UIProgressConfigureAdslInternetPVCUserNamePassword {
            get {
                return ResourceManager.GetString("UIProgressConfigureAdslInternetPVCUserNamePassword", resourceCulture);
            }
        }
        
        public static string UIProgressConnectingToTheDeviceProgressText {
            get {
                return ResourceManager.GetString("UIProgressConnectingToTheDeviceProgressText", resourceCulture);
            }
        }
        
        public static string UIProgressDiagDeviceDiagnosticsItemText {
            get {
                return ResourceManager.GetString("UIProgressDiagDeviceDiagnosticsItemText", resourceCulture);
            }
        }
        
        public static string UIProgressDiagDeviceDownloadingDeviceConfigurationItemText {
            get {
                return ResourceManager.GetString("UIProgressDiagDeviceDownloadingDeviceConfigurationItemText", resourceCulture);
            }
        }
        
        public static string UIProgressDiagFinalizingDiagnosticItemText {
            get {
                return ResourceManager.GetString("UIProgressDiagFinalizingDiagnosticItemText", resourceCulture);
            }
        }
        
        public static string UIProgressDiagnosticsProgressText {
            get {
                return ResourceManager.GetString("UIProgressDiagnosticsProgressText", resourceCulture);
            }
        }
        
        public static string UIProgressDiagPreparingForDiagnosticsItemsText {
            get {
                return ResourceManager.GetString("UIProgressDiagPreparingForDiagnosticsItemsText", resourceCulture);
            }
        }
        
        public static string UIProgressDiagSavingDiagnosticFileItemText {
            get {
                return ResourceManager.GetString("UIProgressDiagSavingDiagnosticFileItemText", resourceCulture);
            }
        }
        
        public static string UIProgressExecutingTelnetCommandsItemText {
            get {
                return ResourceManager.GetString("UIProgressExecutingTelnetCommandsItemText", resourceCulture);
            }
        }
        
        public static string UIProgressExecutingTelnetCommandsPercentCompletedProgressText {
            get {
                return ResourceManager.GetString("UIProgressExecutingTelnetCommandsPercentCompletedProgressText", resourceCulture);
            }
        }
        
        public static string UIProgressGatheringApplicationLogInformationItemText {
            get {
                return ResourceManager.GetString("UIProgressGatheringApplicationLogInformationItemText", resourceCulture);
            }
        }
        
        public static string UIProgressGatheringSystemInformationItemText {
            get {
                return ResourceManager.GetString("UIProgressGatheringSystemInformationItemText", resourceCulture);
            }
        }
        
        public static string UIProgressGeneratingDeviceConfigurationCommandsItemText {
            get {
                return ResourceManager.GetString("UIProgressGeneratingDeviceConfigurationCommandsItemText", resourceCulture);
            }
        }
        
        public static string UIProgressGetDeviceParameters {
            get {
                return ResourceManager.GetString("UIProgressGetDeviceParameters", resourceCulture);
            }
        }
        
        public static string UIProgressGetHomePlugBaseParameters {
            get {
                return ResourceManager.GetString("UIProgressGetHomePlugBaseParameters", resourceCulture);
            }
        }
        
        public static string UIProgressItemStatusCanceled {
            get {
                return ResourceManager.GetString("UIProgressItemStatusCanceled", resourceCulture);
            }
        }
        
        public static string UIProgressItemStatusExecuting {
            get {
                return ResourceManager.GetString("UIProgressItemStatusExecuting", resourceCulture);
            }
        }
        
        public static string UIProgressItemStatusFailedWithError {
            get {
                return ResourceManager.GetString("UIProgressItemStatusFailedWithError", resourceCulture);
            }
        }
        
        public static string UIProgressItemStatusNotExecuted {
            get {
                return ResourceManager.GetString("UIProgressItemStatusNotExecuted", resourceCulture);
            }
        }
        
        public static string UIProgressItemStatusSucceeded {
            get {
                return ResourceManager.GetString("UIProgressItemStatusSucceeded", resourceCulture);
            }
        }
        
        public static string UIProgressRestartingDeviceItemText {
            get {
                return ResourceManager.GetString("UIProgressRestartingDeviceItemText", resourceCulture);
            }
        }
        
        public static string UIProgressRestartingDeviceProgressText {
            get {
                return ResourceManager.GetString("UIProgressRestartingDeviceProgressText", resourceCulture);
            }
        }
        
        public static string UIProgressSetHomePlugBaseParameters {
            get {
                return ResourceManager.GetString("UIProgressSetHomePlugBaseParameters", resourceCulture);
            }
        }
        
        public static string UIProgressSetHomePlugDAKs {
            get {
                return ResourceManager.GetString("UIProgressSetHomePlugDAKs", resourceCulture);
            }
        }
        
        public static string UIProgressWaitADSLLineIsUpAutoConfigureItemText {
            get {
                return ResourceManager.GetString("UIProgressWaitADSLLineIsUpAutoConfigureItemText", resourceCulture);
            }
        }
        
        public static string UIProgressWaitADSLLineIsUpAutoConfigureProgressText {
            get {
                return ResourceManager.GetString("UIProgressWaitADSLLineIsUpAutoConfigureProgressText", resourceCulture);
            }
        }
        
        public static string UIProgressWaitADSLLineIsUpItemText {
            get {
                return ResourceManager.GetString("UIProgressWaitADSLLineIsUpItemText", resourceCulture);
            }
        }
        
        public static string UIProgressWaitADSLLineIsUpProgressText {
            get {
                return ResourceManager.GetString("UIProgressWaitADSLLineIsUpProgressText", resourceCulture);
            }
        }
        
        public static string UIProtocol {
            get {
                return ResourceManager.GetString("UIProtocol", resourceCulture);
            }
        }
        
        public static string UIProvideDnsServerAddresses {
            get {
                return ResourceManager.GetString("UIProvideDnsServerAddresses", resourceCulture);
            }
        }
        
        public static string UIProvider {
            get {
                return ResourceManager.GetString("UIProvider", resourceCulture);
            }
        }
        
        public static string UIProviderSelectionViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("UIProviderSelectionViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string UIProviderServiceListIsEmptyError {
            get {
                return ResourceManager.GetString("UIProviderServiceListIsEmptyError", resourceCulture);
            }
        }
        
        public static string UIPvcConfiguration {
            get {
                return ResourceManager.GetString("UIPvcConfiguration", resourceCulture);
            }
        }
        
        public static string UIPVCListEditViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("UIPVCListEditViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string UIRetry {
            get {
                return ResourceManager.GetString("UIRetry", resourceCulture);
            }
        }
        
        public static string UIRoutingModeIsOn {
            get {
                return ResourceManager.GetString("UIRoutingModeIsOn", resourceCulture);
            }
        }
        
        public static string UISave {
            get {
                return ResourceManager.GetString("UISave", resourceCulture);
            }
        }
        
        public static string UISaveConfigurationToFile {
            get {
                return ResourceManager.GetString("UISaveConfigurationToFile", resourceCulture);
            }
        }
        
        public static string UISaveToDesktop {
            get {
                return ResourceManager.GetString("UISaveToDesktop", resourceCulture);
            }
        }
        
        public static string UISecondaryDnsServer1 {
            get {
                return ResourceManager.GetString("UISecondaryDnsServer1", resourceCulture);
            }
        }
        
        public static string UISecondaryDnsServer2 {
            get {
                return ResourceManager.GetString("UISecondaryDnsServer2", resourceCulture);
            }
        }
        
        public static string UISelectADSLModulationAndAnnexViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("UISelectADSLModulationAndAnnexViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string UISelectCity {
            get {
                return ResourceManager.GetString("UISelectCity", resourceCulture);
            }
        }
        
        public static string UISelectConfigurationScenario {
            get {
                return ResourceManager.GetString("UISelectConfigurationScenario", resourceCulture);
            }
        }
        
        public static string UISelectCountry {
            get {
                return ResourceManager.GetString("UISelectCountry", resourceCulture);
            }
        }
        
        public static string UISelectDiagnosePackageTargetPathViewWorkplaceTitle {
            get {
                return ResourceManager.GetString("UISelectDiagnosePackageTargetPathViewWorkplaceTitle", resourceCulture);
            }
        }
        
        public static string UISelectedFolderNotExistsError {
            get {
                return ResourceManager.GetString("UISelectedFolderNotExistsError", resourceCulture);
            }
        }
        
        public static string UISelectProvider {
            get {
                return ResourceManager.GetString("UISelectProvider", resourceCulture);
            }
        }
        
        public static string UISelectSetTopBoxPort {
            get {
                return ResourceManager.GetString("UISelectSetTopBoxPort", resourceCulture);
            }
        }
        
        public static string UISelectSetTopBoxPortDoNotSelectComputerConnectedPortADSL {
            get {
                return ResourceManager.GetString("UISelectSetTopBoxPortDoNotSelectComputerConnectedPortADSL", resourceCulture);
            }
        }
        
        public static string UISelectSetTopBoxPortDoNotSelectComputerConnectedPortEthernet {
            get {
                return ResourceManager.GetString("UISelectSetTopBoxPortDoNotSelectComputerConnectedPortEthernet", resourceCulture);
            }
        }
        
        public static string UISelectSetTopBoxPortHintADSL {
            get {
                return ResourceManager.GetString("UISelectSetTopBoxPortHintADSL", resourceCulture);
            }
        }
        
        public static string UISelectSetTopBoxPortHintEthernet {
            get {
                return ResourceManager.GetString("UISelectSetTopBoxPortHintEthernet", resourceCulture);
            }
        }
        
        public static string UISelectTariffPlan {
            get {
                return ResourceManager.GetString("UISelectTariffPlan", resourceCulture);
            }
        }
        
        public static string UIServiceName {
            get {
                return ResourceManager.GetString("UIServiceName", resourceCulture);
            }
        }
        
        public static string UIServiceParameters {
            get {
                return ResourceManager.GetString("UIServiceParameters", resourceCulture);
            }
        }
        
        public static string UIServiceVpiVciPairMustBeUnigueError {
            get {
                return ResourceManager.GetString("UIServiceVpiVciPairMustBeUnigueError", resourceCulture);
            }
        }
        
        public static string UISetTopBoxMappingADSLSuccessfulInformation {
            get {
                return ResourceManager.GetString("UISetTopBoxMappingADSLSuccessfulInformation", resourceCulture);
            }
        }
        
        public static string UISetTopBoxMappingEthernetSuccessfulInformation {
            get {
                return ResourceManager.GetString("UISetTopBoxMappingEthernetSuccessfulInformation", resourceCulture);
            }
        }
        
        public static string UISetTopBoxMappingGettingCurrentDeviceConfigSubHeader {
            get {
                return ResourceManager.GetString("UISetTopBoxMappingGettingCurrentDeviceConfigSubHeader", resourceCulture);
            }
        }
        
        public static string UIShowPassword {
            get {
                return ResourceManager.GetString("UIShowPassword", resourceCulture);
            }
        }
        
        public static string UISpecifyParameters {
            get {
                return ResourceManager.GetString("UISpecifyParameters", resourceCulture);
            }
        }
        
        public static string UIStaticalIPAddress {
            get {
                return ResourceManager.GetString("UIStaticalIPAddress", resourceCulture);
            }
        }
        
        public static string UIStopSearchCommandText {
            get {
                return ResourceManager.GetString("UIStopSearchCommandText", resourceCulture);
            }
        }
        
        public static string UISubnetMask {
            get {
                return ResourceManager.GetString("UISubnetMask", resourceCulture);
            }
        }
        
        public static string UITariffPlan {
            get {
                return ResourceManager.GetString("UITariffPlan", resourceCulture);
            }
        }
        
        public static string UIUpdateDetails {
            get {
                return ResourceManager.GetString("UIUpdateDetails", resourceCulture);
            }
        }
        
        public static string UIUpdateNameNewFirmware {
            get {
                return ResourceManager.GetString("UIUpdateNameNewFirmware", resourceCulture);
            }
        }
        
        public static string UIUpdateNameNewIxleLixVersion {
            get {
                return ResourceManager.GetString("UIUpdateNameNewIxleLixVersion", resourceCulture);
            }
        }
        
        public static string UIUpdatesInstallErrorSubHeader {
            get {
                return ResourceManager.GetString("UIUpdatesInstallErrorSubHeader", resourceCulture);
            }
        }
        
        public static string UIUpdatesListHeader {
            get {
                return ResourceManager.GetString("UIUpdatesListHeader", resourceCulture);
            }
        }
        
        public static string UIUpdatesRestartRequiredSubHeader {
            get {
                return ResourceManager.GetString("UIUpdatesRestartRequiredSubHeader", resourceCulture);
            }
        }
        
        public static string UIUpdatesToDownloadDownloadedAndTotal {
            get {
                return ResourceManager.GetString("UIUpdatesToDownloadDownloadedAndTotal", resourceCulture);
            }
        }
        
        public static string UIUpdatesToDownloadProgress {
            get {
                return ResourceManager.GetString("UIUpdatesToDownloadProgress", resourceCulture);
            }
        }
        
        public static string UIUpdatesToDownloadSubHeader {
            get {
                return ResourceManager.GetString("UIUpdatesToDownloadSubHeader", resourceCulture);
            }
        }
        
        public static string UIUpdatesWereSuccesfullyInstalledSubHeader {
            get {
                return ResourceManager.GetString("UIUpdatesWereSuccesfullyInstalledSubHeader", resourceCulture);
            }
        }
        
        public static string UIUpdatingFirmwareSubHeader {
            get {
                return ResourceManager.GetString("UIUpdatingFirmwareSubHeader", resourceCulture);
            }
        }
        
        public static string UIUpdatingScenarioHeader {
            get {
                return ResourceManager.GetString("UIUpdatingScenarioHeader", resourceCulture);
            }
        }
        
        public static string UIUseInRoutingMode {
            get {
                return ResourceManager.GetString("UIUseInRoutingMode", resourceCulture);
            }
        }
        
        public static string UIValidationHomePlugNMKKeyEmpty {
            get {
                return ResourceManager.GetString("UIValidationHomePlugNMKKeyEmpty", resourceCulture);
            }
        }
        
        public static string UIValidationHomePlugNMKKeyExceedsMaximumLength {
            get {
                return ResourceManager.GetString("UIValidationHomePlugNMKKeyExceedsMaximumLength", resourceCulture);
            }
        }
        
        public static string UIValidationHomePlugNMKKeyIncorrectFormat {
            get {
                return ResourceManager.GetString("UIValidationHomePlugNMKKeyIncorrectFormat", resourceCulture);
            }
        }
        
        public static string UIValidationIPAddressIncorrectFormat {
            get {
                return ResourceManager.GetString("UIValidationIPAddressIncorrectFormat", resourceCulture);
            }
        }
        
        public static string UIValidationPortForwardingRuleIncorrectCustomApplicationNameSyntax {
            get {
                return ResourceManager.GetString("UIValidationPortForwardingRuleIncorrectCustomApplicationNameSyntax", resourceCulture);
            }
        }
        
        public static string UIValidationPortForwardingRuleIncorrectPortRange {
            get {
                return ResourceManager.GetString("UIValidationPortForwardingRuleIncorrectPortRange", resourceCulture);
            }
        }
        
        public static string UIValidationPortForwardingRuleIntersectInPortRage {
            get {
                return ResourceManager.GetString("UIValidationPortForwardingRuleIntersectInPortRage", resourceCulture);
            }
        }
        
        public static string UIValidationPortForwardingRuleNameMustBeUnique {
            get {
                return ResourceManager.GetString("UIValidationPortForwardingRuleNameMustBeUnique", resourceCulture);
            }
        }
        
        public static string UIValidationPortForwardingRulePortFinishIsEmpty {
            get {
                return ResourceManager.GetString("UIValidationPortForwardingRulePortFinishIsEmpty", resourceCulture);
            }
        }
        
        public static string UIValidationPortForwardingRulePortStartIsEmpty {
            get {
                return ResourceManager.GetString("UIValidationPortForwardingRulePortStartIsEmpty", resourceCulture);
            }
        }
        
        public static string UIValidationPortForwardingRulesListIsEmpty {
            get {
                return ResourceManager.GetString("UIValidationPortForwardingRulesListIsEmpty", resourceCulture);
            }
        }
        
        public static string UIValidationPPPCredentialPartContainsIncorrectChars {
            get {
                return ResourceManager.GetString("UIValidationPPPCredentialPartContainsIncorrectChars", resourceCulture);
            }
        }
        
        public static string UIValidationPPPCredentialPartEmpty {
            get {
                return ResourceManager.GetString("UIValidationPPPCredentialPartEmpty", resourceCulture);
            }
        }
        
        public static string UIValidationPPPCredentialPartMaxLength {
            get {
                return ResourceManager.GetString("UIValidationPPPCredentialPartMaxLength", resourceCulture);
            }
        }
        
        public static string UIValidationPPPServiceNameIncorrectFormat {
            get {
                return ResourceManager.GetString("UIValidationPPPServiceNameIncorrectFormat", resourceCulture);
            }
        }
        
        public static string UIValidSaveViewModelBaseInvalidViewModelState {
            get {
                return ResourceManager.GetString("UIValidSaveViewModelBaseInvalidViewModelState", resourceCulture);
            }
        }
        
        public static string UIVci {
            get {
                return ResourceManager.GetString("UIVci", resourceCulture);
            }
        }
        
        public static string UIVciShort {
            get {
                return ResourceManager.GetString("UIVciShort", resourceCulture);
            }
        }
        
        public static string UIVciValueError {
            get {
                return ResourceManager.GetString("UIVciValueError", resourceCulture);
            }
        }
        
        public static string UIVpi {
            get {
                return ResourceManager.GetString("UIVpi", resourceCulture);
            }
        }
        
        public static string UIVpiShort {
            get {
                return ResourceManager.GetString("UIVpiShort", resourceCulture);
            }
        }
        
        public static string UIVpiValueError {
            get {
                return ResourceManager.GetString("UIVpiValueError", resourceCulture);
            }
        }
        
        public static string UIWanIPAddressMaskNotSpecifiedError {
            get {
                return ResourceManager.GetString("UIWanIPAddressMaskNotSpecifiedError", resourceCulture);
            }
        }
        
        public static string UIWanIPAddressNotSpecifiedError {
            get {
                return ResourceManager.GetString("UIWanIPAddressNotSpecifiedError", resourceCulture);
            }
        }
        
        public static string UIWiFiHotSpotAccessKey {
            get {
                return ResourceManager.GetString("UIWiFiHotSpotAccessKey", resourceCulture);
            }
        }
        
        public static string UIWiFiHotSpotChannel {
            get {
                return ResourceManager.GetString("UIWiFiHotSpotChannel", resourceCulture);
            }
        }
        
        public static string UIWiFiHotSpotConfigurationResult {
            get {
                return ResourceManager.GetString("UIWiFiHotSpotConfigurationResult", resourceCulture);
            }
        }
        
        public static string UIWiFiHotSpotMode {
            get {
                return ResourceManager.GetString("UIWiFiHotSpotMode", resourceCulture);
            }
        }
        
        public static string UIWiFiHotSpotName {
            get {
                return ResourceManager.GetString("UIWiFiHotSpotName", resourceCulture);
            }
        }
        
        public static string UIYourActionsLabel {
            get {
                return ResourceManager.GetString("UIYourActionsLabel", resourceCulture);
            }
        }
        
        public static string UIIxtanixSupportCenter {
            get {
                return ResourceManager.GetString("UIIxtanixSupportCenter", resourceCulture);
            }
        }
        
        public static string UnableToLoadDeviceImage {
            get {
                return ResourceManager.GetString("UnableToLoadDeviceImage", resourceCulture);
            }
        }
        
        public static string UnknowConfigurationScenarioType {
            get {
                return ResourceManager.GetString("UnknowConfigurationScenarioType", resourceCulture);
            }
        }
        
        public static string UnknownDeviceImageType {
            get {
                return ResourceManager.GetString("UnknownDeviceImageType", resourceCulture);
            }
        }
        
        public static string UnknownDevicePortType {
            get {
                return ResourceManager.GetString("UnknownDevicePortType", resourceCulture);
            }
        }
        
        public static string UnknownFormatOfDevicePackData {
            get {
                return ResourceManager.GetString("UnknownFormatOfDevicePackData", resourceCulture);
            }
        }
        
        public static string UnknownVariableUsageDirection {
            get {
                return ResourceManager.GetString("UnknownVariableUsageDirection", resourceCulture);
            }
        }
        
        public static string UnknowWepTypeIsFound {
            get {
                return ResourceManager.GetString("UnknowWepTypeIsFound", resourceCulture);
            }
        }
        
        public static string UnknowWiFiHotSpotMode {
            get {
                return ResourceManager.GetString("UnknowWiFiHotSpotMode", resourceCulture);
            }
        }
        
        public static string UnsupportedCommandType {
            get {
                return ResourceManager.GetString("UnsupportedCommandType", resourceCulture);
            }
        }
        
        public static string UnsupportedConverterType {
            get {
                return ResourceManager.GetString("UnsupportedConverterType", resourceCulture);
            }
        }
        
        public static string UnsupportedDeviceFirmwareSubHeader {
            get {
                return ResourceManager.GetString("UnsupportedDeviceFirmwareSubHeader", resourceCulture);
            }
        }
        
        public static string UnsupportedDeviceSearchMode {
            get {
                return ResourceManager.GetString("UnsupportedDeviceSearchMode", resourceCulture);
            }
        }
        
        public static string UnsupportedWiFiChannelIsFound {
            get {
                return ResourceManager.GetString("UnsupportedWiFiChannelIsFound", resourceCulture);
            }
        }
        
        public static string UnsupportedWiFiHotSpotModeIsFound {
            get {
                return ResourceManager.GetString("UnsupportedWiFiHotSpotModeIsFound", resourceCulture);
            }
        }
        
        public static string UpdatesWereSuccessfullyInstalled {
            get {
                return ResourceManager.GetString("UpdatesWereSuccessfullyInstalled", resourceCulture);
            }
        }
        
        public static string UpdatesWereSuccessfullyInstalledDocument {
            get {
                return ResourceManager.GetString("UpdatesWereSuccessfullyInstalledDocument", resourceCulture);
            }
        }
        
        public static string ValueMustBePositive {
            get {
                return ResourceManager.GetString("ValueMustBePositive", resourceCulture);
            }
        }
        
        public static string VariableValueCannotBeConvertedToType {
            get {
                return ResourceManager.GetString("VariableValueCannotBeConvertedToType", resourceCulture);
            }
        }
        
        public static string VariableValueNotSpecified {
            get {
                return ResourceManager.GetString("VariableValueNotSpecified", resourceCulture);
            }
        }
        
        public static string VciColumn {
            get {
                return ResourceManager.GetString("VciColumn", resourceCulture);
            }
        }
        
        public static string VpiColumn {
            get {
                return ResourceManager.GetString("VpiColumn", resourceCulture);
            }
        }
        
        public static string VpnServerLabel {
            get {
                return ResourceManager.GetString("VpnServerLabel", resourceCulture);
            }
        }
        
        public static string WaitStringFailed {
            get {
                return ResourceManager.GetString("WaitStringFailed", resourceCulture);
            }
        }
        
        public static string WepAccessKeyFormatDescription {
            get {
                return ResourceManager.GetString("WepAccessKeyFormatDescription", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotConfigurationCompleted {
            get {
                return ResourceManager.GetString("WiFiHotSpotConfigurationCompleted", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotConfigurationFailed {
            get {
                return ResourceManager.GetString("WiFiHotSpotConfigurationFailed", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotConfigurationFailedDocument {
            get {
                return ResourceManager.GetString("WiFiHotSpotConfigurationFailedDocument", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotConfigurationSucceeded {
            get {
                return ResourceManager.GetString("WiFiHotSpotConfigurationSucceeded", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotConfigurationViewHeader {
            get {
                return ResourceManager.GetString("WiFiHotSpotConfigurationViewHeader", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotConfigurationViewSubHeader {
            get {
                return ResourceManager.GetString("WiFiHotSpotConfigurationViewSubHeader", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotFileNameMessage {
            get {
                return ResourceManager.GetString("WiFiHotSpotFileNameMessage", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotModeIsNotSupported {
            get {
                return ResourceManager.GetString("WiFiHotSpotModeIsNotSupported", resourceCulture);
            }
        }
        
        public static string WiFiHotSpotModeNotSpecified {
            get {
                return ResourceManager.GetString("WiFiHotSpotModeNotSpecified", resourceCulture);
            }
        }
        
        public static string WorkflowPageHostViewModelUICommandNotificationError {
            get {
                return ResourceManager.GetString("WorkflowPageHostViewModelUICommandNotificationError", resourceCulture);
            }
        }
        
        public static string WpaAndWpa2NotSupported {
            get {
                return ResourceManager.GetString("WpaAndWpa2NotSupported", resourceCulture);
            }
        }
        
        public static string WpaPskAccessKeyFormatDescription {
            get {
                return ResourceManager.GetString("WpaPskAccessKeyFormatDescription", resourceCulture);
            }
        }
    }
}
