/*
 * Sets up the StructureMap container so that one shared view model factory is handed out wherever
 * IViewModelFactory is requested, and fills that factory with a table from view keys to
 * constructors. The registry constructor builds the factory and passes it
 * ConfigureViewModelFactory as a callback. That method registers one lambda per key, and each
 * lambda casts the incoming model object to the type its view model needs. Keys are strings except
 * for one entry keyed by the UIRequest type. Nothing checks at compile time that the workflow
 * passes the model type a key expects; a mismatch surfaces as an InvalidCastException when that
 * lambda runs.
 */
using Ixtanix.IxleLix.Core.ViewModels.Adsl;
using Ixtanix.IxleLix.Core.ViewModels.DevicePassword;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection;
using Ixtanix.IxleLix.Core.ViewModels.Diagnostics;
using Ixtanix.IxleLix.Core.ViewModels.EthernetWan;
using Ixtanix.IxleLix.Core.ViewModels.FirmwareUpdate;
using Ixtanix.IxleLix.Core.ViewModels.HomePlug;
using Ixtanix.IxleLix.Core.ViewModels.PortForwarding;
using Ixtanix.IxleLix.Core.ViewModels.SetTopBoxMapping;
using Ixtanix.IxleLix.Core.ViewModels.Updating;
using Ixtanix.IxleLix.Core.ViewModels.Vdsl;
using Ixtanix.IxleLix.Core.ViewModels.Wan;
using Ixtanix.IxleLix.Core.ViewModels.WiFiHotSpot;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.Updating;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.ChangeDevicePassword;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Diagnostics;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.FirmwareUpdateThroughFTP;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.PortForwarding;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
using Ixtanix.UIDrivenStateMachine.Services;
using StructureMap.Configuration.DSL;

namespace Ixtanix.IxleLix.Core.Services
{
    public class ViewModelRegistry : Registry
    {
        public ViewModelRegistry()
        {
            // The method group is passed here, not invoked; when the entries get added is up to
            // ViewModelFactory, so code here should not assume the table is filled right after
            // this line.
            IViewModelFactory viewModelFactory = new ViewModelFactory(ConfigureViewModelFactory);
            // IsThis registers an existing instance, so every resolution of IViewModelFactory from
            // this container returns this same object rather than a new factory per request, and
            // the table is built once per registry.
            ForRequestedType<IViewModelFactory>().TheDefault.IsThis(viewModelFactory);

        }

        /// <summary>
        /// Each entry maps a key to a lambda that takes the untyped model object. The casts are
        /// direct, so a null model passes through the cast and reaches the view model constructor
        /// as null, while a model of the wrong type throws InvalidCastException when the view model
        /// is created. Adding a view means adding one line here with the key the workflow uses and
        /// the model type it supplies.
        /// </summary>
        private void ConfigureViewModelFactory(ViewModelFactory aViewModelFactoryToConfigure)
        {
            aViewModelFactoryToConfigure.Add("DeviceSelectorViewModel", aModelObject => new DeviceSelectorViewModel((ApplicationWorkflowData)aModelObject));
            aViewModelFactoryToConfigure.Add("ConfigurationScenarioSelectorViewModel", aModelObject => new ConfigurationScenarioSelectorViewModel((ApplicationWorkflowData)aModelObject));
            aViewModelFactoryToConfigure.Add("ConfigurationSelectorViewModel", aModelObject => new ConfigurationSelectorViewModel((ConfigurationSelectorModel)aModelObject));
            // The key and the class name differ here. This key builds DnsServersViewModel from an
            // AdslConfiguration, while the "DnsServersViewModel" key further down builds the same
            // class from a WanConfiguration, so the key, not the class, decides which model must
            // be passed.
            aViewModelFactoryToConfigure.Add("WanDNSServersViewModel", aModelObject => new DnsServersViewModel((AdslConfiguration)aModelObject));
            // The model is the whole ADSL scenario, but only its AdslConfig is handed on, so the
            // PVC list view sees nothing else of the scenario.
            aViewModelFactoryToConfigure.Add("PVCListViewModel", aModelObject => new PvcListViewModel(((InternetThroughADSLScenarioModel)aModelObject).AdslConfig));
            // Casts the same object twice to pass two parts of the scenario, AdslConfig and
            // AdslPart.
            aViewModelFactoryToConfigure.Add("SelectADSLModulationAndAnnexViewModel", aModelObject => new SelectModulationAndAnnexViewModel(((InternetThroughADSLScenarioModel)aModelObject).AdslConfig, ((InternetThroughADSLScenarioModel)aModelObject).AdslPart));
            aViewModelFactoryToConfigure.Add("ProgressViewModel", aModelObject => new ProgressViewModel((ProgressModel)aModelObject));
            aViewModelFactoryToConfigure.Add("ErrorInfoViewModel", aModelObject => new ErrorInfoViewModel((ErrorInfo)aModelObject));
            // These three PVC entries accept the same PvcConfiguration type, so one PVC object can
            // be passed to the login, static IP and VPI/VCI views alike.
            aViewModelFactoryToConfigure.Add("PVCEnterLoginPasswordViewModel", aModelObject => new PvcUserNamePasswordViewModel((PvcConfiguration)aModelObject));
            aViewModelFactoryToConfigure.Add("PVCEnterStaticIPViewModel", aModelObject => new PvcStaticWanIpViewModel((PvcConfiguration)aModelObject));
            aViewModelFactoryToConfigure.Add("PVCEnterVPIVCIViewModel", aModelObject => new VpiVciViewModel((PvcConfiguration)aModelObject));
            aViewModelFactoryToConfigure.Add("ChangeDevicePasswordViewModel", aModelObject => new ChangeDevicePasswordViewModel((ChangeDevicePasswordScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("UnhandledExceptionViewModel", aModelObject => new UnhandledExceptionViewModel((UnhandledExceptionModel)aModelObject));
            // This is the only entry keyed by a Type instead of a string; it wraps a UIRequest in
            // a page host view model.
            aViewModelFactoryToConfigure.Add(typeof(UIRequest), aModelObject => new WorkflowPageHostViewModel((UIRequest)aModelObject));
            aViewModelFactoryToConfigure.Add("QuickInfoAdslErrorDetailsViewModel", aModelObject => new QuickInfoAdslErrorDetailsViewModel((InternetThroughADSLScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("SelectDiagnosePackageTargetPathViewModel", aModelObject => new SelectDiagnosePackageTargetPathViewModel((DeviceDiagnoseScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("DiagnosticCompletedViewModel", aModelObject => new DiagnosticCompletedViewModel((DeviceDiagnoseScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("ExceptionBeforeWorkflowTerminationViewModel", aModelObject => new ExceptionBeforeWorkflowTerminationViewModel((ExceptionBeforeWorkflowTerminationModel)aModelObject));
            aViewModelFactoryToConfigure.Add("WiFiHotSpotConfigurationViewModel", aModelObject => new WiFiHotSpotConfigurationViewModel((WiFiHotSpotConfigurationScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("DAKListEditViewModel", aModelObject => new DAKListEditViewModel((HomePlugConfigurationScenarioModel)aModelObject));
            // Unlike the list editor above, which receives the whole HomePlug scenario, the
            // single-code editor takes a DAKCodeMediatorModel.
            aViewModelFactoryToConfigure.Add("EditDAKViewModel", aModelObject => new EditDAKViewModel((DAKCodeMediatorModel)aModelObject));
            aViewModelFactoryToConfigure.Add("HomePlugModeSelectionViewModel", aModelObject => new HomePlugModeSelectionViewModel((HomePlugConfigurationScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("HomePlugTurnedOnConfigurationFinishedViewModel", aModelObject => new HomePlugTurnedOnConfigurationFinishedViewModel((HomePlugConfigurationScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("ShowWiFiHotSpotConfigurationViewModel", aModelObject => new ShowWiFiHotSpotConfigurationViewModel((WiFiHotSpotConfiguration)aModelObject));
            aViewModelFactoryToConfigure.Add("SetTopBoxMappingViewModel", aModelObject => new SetTopBoxMappingViewModel((SetTopBoxMappingADSLScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("SetTopBoxMappingOnImageViewModel", aModelObject => new SetTopBoxMappingOnImageViewModel((SetTopBoxMappingADSLScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("PortForwardingListEditViewModel", aModelObject => new PortForwardingListEditViewModel((PortForwardingScenarioModel)aModelObject));
            // The key and the class differ: "GetSetTopBoxMappingViewModel" yields the Ethernet WAN
            // variant, while the two ADSL variants above take SetTopBoxMappingADSLScenarioModel.
            aViewModelFactoryToConfigure.Add("GetSetTopBoxMappingViewModel", aModelObject => new SetTopBoxMappingEthernetWanViewModel((SetTopBoxMappingEthernetWanScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("GetMacAddressViewModel", aModelObject => new GetMacAddressViewModel((InternetThroughEthernetScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("UserNamePasswordViewModel", aModelObject => new UserNamePasswordViewModel((EthernetWanConfiguration)aModelObject));
            aViewModelFactoryToConfigure.Add("StaticWanIpViewModel", aModelObject => new StaticWanIpViewModel((EthernetWanConfiguration)aModelObject));
            aViewModelFactoryToConfigure.Add("DnsServersViewModel", aModelObject => new DnsServersViewModel((WanConfiguration)aModelObject));
            aViewModelFactoryToConfigure.Add("StaticRouteListViewModel", aModelObject => new StaticRouteListViewModel((WanConfiguration)aModelObject));
            // Both cable messages take ErrorInfo, the same model as ErrorInfoViewModel, so one
            // error object can be shown in any of the three views depending on the key.
            aViewModelFactoryToConfigure.Add("PlugInCableMessageViewModel", aModelObject => new PlugInCableMessageViewModel((ErrorInfo)aModelObject));
            aViewModelFactoryToConfigure.Add("PlugOutCableMessageViewModel", aModelObject => new PlugOutCableMessageViewModel((ErrorInfo)aModelObject));
            aViewModelFactoryToConfigure.Add("GetAccessTypeViewModel", aModelObject => new GetAccessTypeViewModel((EthernetWanConfiguration)aModelObject));
            // This entry takes a service object, UpdateService, as its model instead of a workflow
            // data object.
            aViewModelFactoryToConfigure.Add("UpdatesToDownloadViewModel", aModelObject => new UpdatesToDownloadViewModel((UpdateService)aModelObject));
            aViewModelFactoryToConfigure.Add("DeviceFirmwareCanBeUpdatedViewModel", aModelObject => new DeviceFirmwareCanBeUpdatedViewModel((FirmwareUpdateThroughFTPScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("NetworkDeviceViewModel", aModelObject => new NetworkDeviceViewModel((NetworkDevice)aModelObject));
            aViewModelFactoryToConfigure.Add("AdslWanCableInWaitingMessageViewModel", aModelObject => new AdslWanCableInWaitingMessageViewModel((InternetThroughADSLScenarioModel)aModelObject));
            aViewModelFactoryToConfigure.Add("AdslWanCableOutWaitingMessageViewModel", aModelObject => new AdslWanCableOutWaitingMessageViewModel((InternetThroughADSLScenarioModel)aModelObject));
            // VDSL credentials use their own key and VdslConfiguration rather than the
            // "UserNamePasswordViewModel" entry, which expects an EthernetWanConfiguration.
            aViewModelFactoryToConfigure.Add("VdslUserNamePasswordViewModel", aModelObject => new VdslUserNamePasswordViewModel((VdslConfiguration)aModelObject));
        }
    }
}
