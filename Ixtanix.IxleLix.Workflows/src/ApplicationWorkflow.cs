/*
 * Runs the application's top-level wizard as a UI-driven state machine that starts in prcInit. If
 * an update is pending install, it runs the Updating01 workflow; otherwise it shows the
 * introduction, and both paths lead to device selection. After a device is chosen, it either runs
 * an FTP firmware update or checks device support, reads the device's has-been-configured flag
 * through a state routine, and then starts a configuration workflow. The routes meet again at the
 * scenario selector. All states share one lazily created ApplicationWorkflowData, whose
 * ConfigurationWorkflowType is set by code activities and bound as the target of both
 * configuration call activities.
 */
namespace Ixtanix.IxleLix.Workflows
{
    using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
    using Ixtanix.IxleLix.Domain.Model.Infos;
    using Ixtanix.IxleLix.Domain.Services;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.IxleLix.Domain.Services.FirmwareUpdating;
    using Ixtanix.IxleLix.Domain.Services.Updating;
    using Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Domain.Telnet;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.FirmwareUpdateThroughFTP;
    using Ixtanix.IxleLix.Workflows.EthernetWan;
    using Ixtanix.UIDrivenStateMachine;
    using Ixtanix.UIDrivenStateMachine.Services;
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using SetStateActivity = Ixtanix.UIDrivenStateMachine.SetStateActivity;

    [WorkflowMarkupSource("D:\\Data\\Build\\Temp\\Sources\\Setup-Current-Version\\ReleaseBranch-2.03\\Source\\IxleLix\\Ixtanix.IxleLix.Workflows\\ApplicationWorkflow.xoml", "3F0DB5453A9F8BEB435528EF1892DCF4")]
    public class ApplicationWorkflow : UIDrivenStateMachineActivity
    {
        /// <summary>
        /// Backing fields for the properties below. The data, error and repository fields stay null
        /// until their property is first read.
        /// </summary>
        private int __mCurrentDeviceTimeoutInSeconds;
        /// <summary>
        /// Written through the OutHasBeenConfigured parameter binding of
        /// callRoutineGetConfiguredFlag, so it is only meaningful after that routine has run.
        /// </summary>
        private bool __mCurrentDeviceHasEverBeenConfigured;
        private CommonErrorMessages __mErrors;
        private ISoftwareComponentsVersionRepository __mSoftwareComponentsVersionRepository;
        private ApplicationWorkflowData __mWorkflowData;
        private SetStateActivity _setStateActivity11;
        private SetStateActivity _setStateActivity12;
        private IfElseBranchActivity _ifNotSupported;
        private IfElseBranchActivity _ifSupportedInNewVersion;
        private SetStateActivity _setStateActivity5;
        private SetStateActivity _setStateActivity6;
        private SetStateActivity _setStateActivity7;
        private SetStateActivity _setStateActivity1;
        private CallWorkflowActivity _callConfigurationWorkflow;
        private CodeActivity _codeSetDeviceToConfigure;
        private CodeActivity _codeSetFirmwareUpdateConfigurationScenario;
        private SetStateActivity _setStateActivity8;
        private IfElseActivity _ifElseActivity1;
        private SetStateActivity _setStateActivity13;
        private SetStateActivity _setStateActivity14;
        private CodeActivity _codeActivity1;
        private SetStateActivity _setStateActivity3;
        private CodeActivity _codePrepareExceptionModel;
        private IfElseBranchActivity _notPendingInstall;
        private IfElseBranchActivity _ifPendingInstall;
        private IfElseBranchActivity _gotoSelectScenario;
        private IfElseBranchActivity _ifShowNewFirmwareScenario;
        private IfElseBranchActivity _ifSupported;
        private IfElseBranchActivity _ifDeviceNotSupported;
        private IfElseBranchActivity _ifElseBranchActivity2;
        private IfElseBranchActivity _ifDeviceNeverBeenConfigured;
        private FaultHandlerActivity _faultHandlerActivity1;
        private UICommandActivity _IntroductionUIStateNextCommand;
        private IfElseActivity _checkPendingInstallUpdates;
        private CodeActivity _codeInit;
        private IfElseActivity _checkNewFirmware;
        private IfElseActivity _ifFirmwareIsNotSupported;
        private IfElseActivity _ifElseDeviceNeverBeenConfigured;
        private CodeActivity _codeOnReadyToStartConfigurationScenario;
        private UICommandActivity _uiCommandActivity2;
        private UICommandActivity _uiCommandActivity3;
        private UICommandActivity _uiCommandActivity4;
        private UICommandActivity _ConfigurationScenarioUIStateNextCommand;
        private UICommandActivity _ConfigurationScenarioSelectorUIStateCancelCommand;
        private FaultHandlersActivity _faultHandlersActivity1;
        private SetStateActivity _setStateActivity2;
        private CallWorkflowActivity _CallCanfigurationScenarioWorkflow;
        private CodeActivity _codeRedirectToConfigureInFlowIfRequired;
        private CodeActivity _SetDeviceToConfigure;
        private UICommandActivity _DeviceSearchResultAllAdaptersDisabledErrorUIStateRetryCommand;
        private UICommandActivity _DeviceSearchResultUnknownErrorErrorUIStateRetryCommand;
        private UICommandActivity _DeviceSearchResultCableNotConnectedErrorUIStateRetryCommand;
        private UICommandActivity _DeviceSearchResultAdapterNotPresentErrorUIStateRetryCommand;
        private UIErrorCommandActivity _uiErrorCommandActivity2;
        private UIErrorCommandActivity _uiErrorCommandActivity1;
        private UIErrorCommandActivity _DeviceSearchResultUnknownErrorError;
        private UIErrorCommandActivity _DeviceSearchResultAllAdaptersDisabledError;
        private UIErrorCommandActivity _DeviceSearchResultCableNotConnectedError;
        private UIErrorCommandActivity _DeviceSearchResultAdapterNotPresentError;
        private UICommandActivity _DeviceSelectionNextCommand;
        private SetStateActivity _setStateActivity4;
        private CallWorkflowActivity _callWorkflowActivity1;
        private RoutineCommandActivity _routineCommandActivity2;
        private RoutineCommandActivity _routineCommandActivity1;
        private UICommandActivity _uiCommandActivity5;
        private UIStateActivity _IntroductionUIState;
        private ProcessActivity _prcInit;
        private ProcessActivity _prcCheckForNewFirmware;
        private ProcessActivity _prcCheckDeviceSupportMode;
        private ProcessActivity _prcReadyToStartConfigurationScenario;
        private UIStateActivity _uiErrConfigurationScenarioTerminated;
        private UIStateActivity _uiStateDeviceSupportedInNewVersion;
        private UIStateActivity _uiStateUnsupportedDevice;
        private UIStateActivity _ConfigurationScenarioSelectorUIState;
        private ProcessActivity _CompleatedState;
        private ProcessActivity _StartConfigurationScenario;
        private UIStateActivity _DeviceSearchResultAllAdaptersDisabledErrorUIState;
        private UIStateActivity _DeviceSearchResultUnknownErrorErrorUIState;
        private UIStateActivity _DeviceSearchResultCableNotConnectedErrorUIState;
        private UIStateActivity _DeviceSearchResultAdapterNotPresentErrorUIState;
        private UIStateActivity _DeviceSelectorUIState;
        private ProcessActivity _prcCallUpdatingScenario;
        private CallRoutineExActivity _callRoutineGetConfiguredFlag;
        private UIStateActivity _DeviceSearchResultDevicesNotFound;

        /// <summary>
        /// Builds the full state and activity tree; every transition is resolved by matching
        /// TargetStateName strings against activity Name values.
        /// </summary>
        public ApplicationWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Created on first read and reused afterwards, so every activity binding that uses a
        /// "WorkflowData.*" path sees the same instance.
        /// </summary>
        public ApplicationWorkflowData WorkflowData
        {
            get
            {
                return this.__mWorkflowData ?? (this.__mWorkflowData = new ApplicationWorkflowData());
            }
        }

        /// <summary>
        /// Bound as the model object of IntroductionUIState, shown when no update is pending
        /// install.
        /// </summary>
        public ErrorInfo IntroductionErrorInfo
        {
            get
            {
                return this.Errors.IntroductionMessage;
            }
        }

        public CommonErrorMessages Errors
        {
            get
            {
                return this.__mErrors ?? (this.__mErrors = new CommonErrorMessages());
            }
        }

        public int CurrentDeviceTimeoutInSeconds
        {
            get
            {
                return this.__mCurrentDeviceTimeoutInSeconds;
            }
            set
            {
                this.__mCurrentDeviceTimeoutInSeconds = value;
            }
        }

        public bool CurrentDeviceHasEverBeenConfigured
        {
            get
            {
                return this.__mCurrentDeviceHasEverBeenConfigured;
            }
            set
            {
                this.__mCurrentDeviceHasEverBeenConfigured = value;
            }
        }

        /// <summary>
        /// Resolved from the StructureMap container on first read and cached for later calls.
        /// </summary>
        public ISoftwareComponentsVersionRepository SoftwareComponentsVersionRepositoryRepository
        {
            get
            {
                if (this.__mSoftwareComponentsVersionRepository == (null))
                {
                    this.__mSoftwareComponentsVersionRepository = StructureMap.ObjectFactory.GetInstance<ISoftwareComponentsVersionRepository>();
                }
                return this.__mSoftwareComponentsVersionRepository;
            }
        }

        /// <summary>
        /// Condition of ifPendingInstall in prcInit; true sends control to prcCallUpdatingScenario
        /// instead of the introduction.
        /// </summary>
        protected void ConditionUpdateServiceStatusIsPendingInstall(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = this.WorkflowData.UpdateService.Status == UpdateServiceUpdateStatus.PendingInstall;
        }

        /// <summary>
        /// Shared by codeSetDeviceToConfigure and SetDeviceToConfigure, so the workflow data is
        /// placed in ObjectStorage just before each configuration workflow is called.
        /// </summary>
        protected void OnSetDeviceToConfigure(object aSender, EventArgs aEventArgs)
        {
            ObjectStorage.PutObject(this.WorkflowData);
        }

        /// <summary>
        /// Both configuration call activities bind TargetWorkflow to
        /// WorkflowData.ConfigurationWorkflowType, so the code activities ahead of them must set
        /// that type first. Routine results Successful and Failed both lead to
        /// prcReadyToStartConfigurationScenario. Each Retry command and the selector's Cancel
        /// return to DeviceSelectorUIState with history cleared, while the ProcessUpdates error
        /// reroutes to the updating state.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activityBind1 = new ActivityBind();
            ActivityBind activityBind2 = new ActivityBind();
            ActivityBind activityBind3 = new ActivityBind();
            ActivityBind activityBind4 = new ActivityBind();
            ActivityBind activityBind5 = new ActivityBind();
            ActivityBind activityBind6 = new ActivityBind();
            ActivityBind activityBind7 = new ActivityBind();
            ActivityBind activityBind8 = new ActivityBind();
            ActivityBind activityBind9 = new ActivityBind();
            ActivityBind activityBind10 = new ActivityBind();
            ActivityBind activityBind11 = new ActivityBind();
            ActivityBind activityBind12 = new ActivityBind();
            ActivityBind activityBind13 = new ActivityBind();
            WorkflowParameterBinding workflowParameterBinding1 = new WorkflowParameterBinding();
            ActivityBind activityBind14 = new ActivityBind();
            WorkflowParameterBinding workflowParameterBinding2 = new WorkflowParameterBinding();
            ActivityBind activityBind15 = new ActivityBind();
            WorkflowParameterBinding workflowParameterBinding3 = new WorkflowParameterBinding();
            ActivityBind activityBind16 = new ActivityBind();
            this._setStateActivity11 = new SetStateActivity();
            this._setStateActivity12 = new SetStateActivity();
            this._ifNotSupported = new IfElseBranchActivity();
            this._ifSupportedInNewVersion = new IfElseBranchActivity();
            this._setStateActivity5 = new SetStateActivity();
            this._setStateActivity6 = new SetStateActivity();
            this._setStateActivity7 = new SetStateActivity();
            this._setStateActivity1 = new SetStateActivity();
            this._callConfigurationWorkflow = new CallWorkflowActivity();
            this._codeSetDeviceToConfigure = new CodeActivity();
            this._codeSetFirmwareUpdateConfigurationScenario = new CodeActivity();
            this._setStateActivity8 = new SetStateActivity();
            this._ifElseActivity1 = new IfElseActivity();
            this._setStateActivity13 = new SetStateActivity();
            this._setStateActivity14 = new SetStateActivity();
            this._codeActivity1 = new CodeActivity();
            this._setStateActivity3 = new SetStateActivity();
            this._codePrepareExceptionModel = new CodeActivity();
            this._notPendingInstall = new IfElseBranchActivity();
            this._ifPendingInstall = new IfElseBranchActivity();
            this._gotoSelectScenario = new IfElseBranchActivity();
            this._ifShowNewFirmwareScenario = new IfElseBranchActivity();
            this._ifSupported = new IfElseBranchActivity();
            this._ifDeviceNotSupported = new IfElseBranchActivity();
            this._ifElseBranchActivity2 = new IfElseBranchActivity();
            this._ifDeviceNeverBeenConfigured = new IfElseBranchActivity();
            this._faultHandlerActivity1 = new FaultHandlerActivity();
            this._IntroductionUIStateNextCommand = new UICommandActivity();
            this._checkPendingInstallUpdates = new IfElseActivity();
            this._codeInit = new CodeActivity();
            this._checkNewFirmware = new IfElseActivity();
            this._ifFirmwareIsNotSupported = new IfElseActivity();
            this._ifElseDeviceNeverBeenConfigured = new IfElseActivity();
            this._codeOnReadyToStartConfigurationScenario = new CodeActivity();
            this._uiCommandActivity2 = new UICommandActivity();
            this._uiCommandActivity3 = new UICommandActivity();
            this._uiCommandActivity4 = new UICommandActivity();
            this._ConfigurationScenarioUIStateNextCommand = new UICommandActivity();
            this._ConfigurationScenarioSelectorUIStateCancelCommand = new UICommandActivity();
            this._faultHandlersActivity1 = new FaultHandlersActivity();
            this._setStateActivity2 = new SetStateActivity();
            this._CallCanfigurationScenarioWorkflow = new CallWorkflowActivity();
            this._codeRedirectToConfigureInFlowIfRequired = new CodeActivity();
            this._SetDeviceToConfigure = new CodeActivity();
            this._DeviceSearchResultAllAdaptersDisabledErrorUIStateRetryCommand = new UICommandActivity();
            this._DeviceSearchResultUnknownErrorErrorUIStateRetryCommand = new UICommandActivity();
            this._DeviceSearchResultCableNotConnectedErrorUIStateRetryCommand = new UICommandActivity();
            this._DeviceSearchResultAdapterNotPresentErrorUIStateRetryCommand = new UICommandActivity();
            this._uiErrorCommandActivity2 = new UIErrorCommandActivity();
            this._uiErrorCommandActivity1 = new UIErrorCommandActivity();
            this._DeviceSearchResultUnknownErrorError = new UIErrorCommandActivity();
            this._DeviceSearchResultAllAdaptersDisabledError = new UIErrorCommandActivity();
            this._DeviceSearchResultCableNotConnectedError = new UIErrorCommandActivity();
            this._DeviceSearchResultAdapterNotPresentError = new UIErrorCommandActivity();
            this._DeviceSelectionNextCommand = new UICommandActivity();
            this._setStateActivity4 = new SetStateActivity();
            this._callWorkflowActivity1 = new CallWorkflowActivity();
            this._routineCommandActivity2 = new RoutineCommandActivity();
            this._routineCommandActivity1 = new RoutineCommandActivity();
            this._uiCommandActivity5 = new UICommandActivity();
            this._IntroductionUIState = new UIStateActivity();
            this._prcInit = new ProcessActivity();
            this._prcCheckForNewFirmware = new ProcessActivity();
            this._prcCheckDeviceSupportMode = new ProcessActivity();
            this._prcReadyToStartConfigurationScenario = new ProcessActivity();
            this._uiErrConfigurationScenarioTerminated = new UIStateActivity();
            this._uiStateDeviceSupportedInNewVersion = new UIStateActivity();
            this._uiStateUnsupportedDevice = new UIStateActivity();
            this._ConfigurationScenarioSelectorUIState = new UIStateActivity();
            this._CompleatedState = new ProcessActivity();
            this._StartConfigurationScenario = new ProcessActivity();
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState = new UIStateActivity();
            this._DeviceSearchResultUnknownErrorErrorUIState = new UIStateActivity();
            this._DeviceSearchResultCableNotConnectedErrorUIState = new UIStateActivity();
            this._DeviceSearchResultAdapterNotPresentErrorUIState = new UIStateActivity();
            this._DeviceSelectorUIState = new UIStateActivity();
            this._prcCallUpdatingScenario = new ProcessActivity();
            this._callRoutineGetConfiguredFlag = new CallRoutineExActivity();
            this._DeviceSearchResultDevicesNotFound = new UIStateActivity();
            this._setStateActivity11.Name = "setStateActivity11";
            this._setStateActivity11.TargetStateName = "uiStateUnsupportedDevice";
            this._setStateActivity12.Name = "setStateActivity12";
            this._setStateActivity12.TargetStateName = "uiStateDeviceSupportedInNewVersion";
            this._ifNotSupported.Activities.Add(this._setStateActivity11);
            this._ifNotSupported.Name = "ifNotSupported";
            this._ifSupportedInNewVersion.Activities.Add(this._setStateActivity12);
            CodeCondition codeCondition1 = new CodeCondition();
            EventHandler<ConditionalEventArgs> conditionalEventHandler1 = new EventHandler<ConditionalEventArgs>(this.ConditionDeviceToConfigureIsSupportedInNewDownloadableVersion);
            codeCondition1.Condition += conditionalEventHandler1;
            this._ifSupportedInNewVersion.Condition = codeCondition1;
            this._ifSupportedInNewVersion.Name = "ifSupportedInNewVersion";
            this._setStateActivity5.Name = "setStateActivity5";
            this._setStateActivity5.TargetStateName = "IntroductionUIState";
            this._setStateActivity6.Name = "setStateActivity6";
            this._setStateActivity6.TargetStateName = "prcCallUpdatingScenario";
            this._setStateActivity7.Name = "setStateActivity7";
            this._setStateActivity7.TargetStateName = "prcCheckDeviceSupportMode";
            this._setStateActivity1.Name = "setStateActivity1";
            this._setStateActivity1.TargetStateName = "callRoutineGetConfiguredFlag";
            activityBind1.Name = "ApplicationWorkflow";
            activityBind1.Path = "WorkflowData.ConfigurationWorkflowType";
            this._callConfigurationWorkflow.Name = "callConfigurationWorkflow";
            this._callConfigurationWorkflow.SetBinding(CallWorkflowActivity.TargetWorkflowProperty, activityBind1);
            this._codeSetDeviceToConfigure.Name = "codeSetDeviceToConfigure";
            this._codeSetDeviceToConfigure.ExecuteCode += new EventHandler(this.OnSetDeviceToConfigure);
            this._codeSetFirmwareUpdateConfigurationScenario.Name = "codeSetFirmwareUpdateConfigurationScenario";
            this._codeSetFirmwareUpdateConfigurationScenario.ExecuteCode += new EventHandler(this.codeSetFirmwareUpdateConfigurationScenario_ExecuteCode);
            this._setStateActivity8.Name = "setStateActivity8";
            this._setStateActivity8.TargetStateName = "callRoutineGetConfiguredFlag";
            this._ifElseActivity1.Activities.Add(this._ifSupportedInNewVersion);
            this._ifElseActivity1.Activities.Add(this._ifNotSupported);
            this._ifElseActivity1.Name = "ifElseActivity1";
            this._setStateActivity13.Name = "setStateActivity13";
            this._setStateActivity13.TargetStateName = "ConfigurationScenarioSelectorUIState";
            this._setStateActivity14.Name = "setStateActivity14";
            this._setStateActivity14.TargetStateName = "StartConfigurationScenario";
            this._codeActivity1.Name = "codeActivity1";
            this._codeActivity1.ExecuteCode += new EventHandler(this.codeSetConfigureInFlowScenario);
            this._setStateActivity3.Name = "setStateActivity3";
            this._setStateActivity3.TargetStateName = "uiErrConfigurationScenarioTerminated";
            this._codePrepareExceptionModel.Name = "codePrepareExceptionModel";
            this._codePrepareExceptionModel.ExecuteCode += new EventHandler(this.codeLogException_ExecuteCode);
            this._notPendingInstall.Activities.Add(this._setStateActivity5);
            this._notPendingInstall.Name = "notPendingInstall";
            this._ifPendingInstall.Activities.Add(this._setStateActivity6);
            CodeCondition codeCondition2 = new CodeCondition();
            EventHandler<ConditionalEventArgs> conditionalEventHandler2 = new EventHandler<ConditionalEventArgs>(this.ConditionUpdateServiceStatusIsPendingInstall);
            codeCondition2.Condition += conditionalEventHandler2;
            this._ifPendingInstall.Condition = codeCondition2;
            this._ifPendingInstall.Name = "ifPendingInstall";
            this._gotoSelectScenario.Activities.Add(this._setStateActivity7);
            this._gotoSelectScenario.Name = "gotoSelectScenario";
            this._ifShowNewFirmwareScenario.Activities.Add(this._codeSetFirmwareUpdateConfigurationScenario);
            this._ifShowNewFirmwareScenario.Activities.Add(this._codeSetDeviceToConfigure);
            this._ifShowNewFirmwareScenario.Activities.Add(this._callConfigurationWorkflow);
            this._ifShowNewFirmwareScenario.Activities.Add(this._setStateActivity1);
            CodeCondition codeCondition3 = new CodeCondition();
            EventHandler<ConditionalEventArgs> conditionalEventHandler3 = new EventHandler<ConditionalEventArgs>(this.ConditionShowNewFirmwareScenario);
            codeCondition3.Condition += conditionalEventHandler3;
            this._ifShowNewFirmwareScenario.Condition = codeCondition3;
            this._ifShowNewFirmwareScenario.Name = "ifShowNewFirmwareScenario";
            this._ifSupported.Activities.Add(this._setStateActivity8);
            this._ifSupported.Name = "ifSupported";
            this._ifDeviceNotSupported.Activities.Add(this._ifElseActivity1);
            CodeCondition codeCondition4 = new CodeCondition();
            EventHandler<ConditionalEventArgs> conditionalEventHandler4 = new EventHandler<ConditionalEventArgs>(this.ConditionDeviceToConfigureIsNotSupported);
            codeCondition4.Condition += conditionalEventHandler4;
            this._ifDeviceNotSupported.Condition = codeCondition4;
            this._ifDeviceNotSupported.Name = "ifDeviceNotSupported";
            this._ifElseBranchActivity2.Activities.Add(this._setStateActivity13);
            this._ifElseBranchActivity2.Name = "ifElseBranchActivity2";
            this._ifDeviceNeverBeenConfigured.Activities.Add(this._codeActivity1);
            this._ifDeviceNeverBeenConfigured.Activities.Add(this._setStateActivity14);
            CodeCondition codeCondition5 = new CodeCondition();
            EventHandler<ConditionalEventArgs> conditionalEventHandler5 = new EventHandler<ConditionalEventArgs>(this.ConditionIsDeviceNeverBeenConfigured);
            codeCondition5.Condition += conditionalEventHandler5;
            this._ifDeviceNeverBeenConfigured.Condition = codeCondition5;
            this._ifDeviceNeverBeenConfigured.Name = "ifDeviceNeverBeenConfigured";
            this._faultHandlerActivity1.Activities.Add(this._codePrepareExceptionModel);
            this._faultHandlerActivity1.Activities.Add(this._setStateActivity3);
            this._faultHandlerActivity1.FaultType = typeof(Exception);
            this._faultHandlerActivity1.Name = "faultHandlerActivity1";
            this._IntroductionUIStateNextCommand.Command = "Next";
            this._IntroductionUIStateNextCommand.DoClearHistory = true;
            this._IntroductionUIStateNextCommand.Name = "IntroductionUIStateNextCommand";
            this._IntroductionUIStateNextCommand.TargetStateName = "DeviceSelectorUIState";
            this._checkPendingInstallUpdates.Activities.Add(this._ifPendingInstall);
            this._checkPendingInstallUpdates.Activities.Add(this._notPendingInstall);
            this._checkPendingInstallUpdates.Name = "checkPendingInstallUpdates";
            this._codeInit.Name = "codeInit";
            this._codeInit.ExecuteCode += new EventHandler(this.codeInit_ExecuteCode);
            this._checkNewFirmware.Activities.Add(this._ifShowNewFirmwareScenario);
            this._checkNewFirmware.Activities.Add(this._gotoSelectScenario);
            this._checkNewFirmware.Name = "checkNewFirmware";
            this._ifFirmwareIsNotSupported.Activities.Add(this._ifDeviceNotSupported);
            this._ifFirmwareIsNotSupported.Activities.Add(this._ifSupported);
            this._ifFirmwareIsNotSupported.Name = "ifFirmwareIsNotSupported";
            this._ifElseDeviceNeverBeenConfigured.Activities.Add(this._ifDeviceNeverBeenConfigured);
            this._ifElseDeviceNeverBeenConfigured.Activities.Add(this._ifElseBranchActivity2);
            this._ifElseDeviceNeverBeenConfigured.Name = "ifElseDeviceNeverBeenConfigured";
            this._codeOnReadyToStartConfigurationScenario.Name = "codeOnReadyToStartConfigurationScenario";
            this._codeOnReadyToStartConfigurationScenario.ExecuteCode += new EventHandler(this.codeOnReadyToStartConfigurationScenario_ExecuteCode);
            this._uiCommandActivity2.Command = "Next";
            this._uiCommandActivity2.Name = "uiCommandActivity2";
            this._uiCommandActivity2.TargetStateName = "ConfigurationScenarioSelectorUIState";
            this._uiCommandActivity3.Command = "Next";
            this._uiCommandActivity3.Name = "uiCommandActivity3";
            this._uiCommandActivity3.TargetStateName = "prcCallUpdatingScenario";
            this._uiCommandActivity4.Command = "Finish";
            this._uiCommandActivity4.Name = "uiCommandActivity4";
            this._uiCommandActivity4.TargetStateName = "CompleatedState";
            this._ConfigurationScenarioUIStateNextCommand.Command = "Next";
            this._ConfigurationScenarioUIStateNextCommand.Name = "ConfigurationScenarioUIStateNextCommand";
            this._ConfigurationScenarioUIStateNextCommand.TargetStateName = "StartConfigurationScenario";
            this._ConfigurationScenarioSelectorUIStateCancelCommand.Command = "Cancel";
            this._ConfigurationScenarioSelectorUIStateCancelCommand.DoClearHistory = true;
            this._ConfigurationScenarioSelectorUIStateCancelCommand.Name = "ConfigurationScenarioSelectorUIStateCancelCommand";
            this._ConfigurationScenarioSelectorUIStateCancelCommand.TargetStateName = "DeviceSelectorUIState";
            this._faultHandlersActivity1.Activities.Add(this._faultHandlerActivity1);
            this._faultHandlersActivity1.Name = "faultHandlersActivity1";
            this._setStateActivity2.Name = "setStateActivity2";
            this._setStateActivity2.TargetStateName = "ConfigurationScenarioSelectorUIState";
            activityBind2.Name = "ApplicationWorkflow";
            activityBind2.Path = "WorkflowData.ConfigurationWorkflowType";
            this._CallCanfigurationScenarioWorkflow.Name = "CallCanfigurationScenarioWorkflow";
            this._CallCanfigurationScenarioWorkflow.SetBinding(CallWorkflowActivity.TargetWorkflowProperty, activityBind2);
            this._codeRedirectToConfigureInFlowIfRequired.Name = "codeRedirectToConfigureInFlowIfRequired";
            this._codeRedirectToConfigureInFlowIfRequired.ExecuteCode += new EventHandler(this.codeRedirectToConfigureInFlowIfRequired_ExecuteCode);
            this._SetDeviceToConfigure.Name = "SetDeviceToConfigure";
            this._SetDeviceToConfigure.ExecuteCode += new EventHandler(this.OnSetDeviceToConfigure);
            this._DeviceSearchResultAllAdaptersDisabledErrorUIStateRetryCommand.Command = "Retry";
            this._DeviceSearchResultAllAdaptersDisabledErrorUIStateRetryCommand.DoClearHistory = true;
            this._DeviceSearchResultAllAdaptersDisabledErrorUIStateRetryCommand.Name = "DeviceSearchResultAllAdaptersDisabledErrorUIStateRetryCommand";
            this._DeviceSearchResultAllAdaptersDisabledErrorUIStateRetryCommand.TargetStateName = "DeviceSelectorUIState";
            this._DeviceSearchResultUnknownErrorErrorUIStateRetryCommand.Command = "Retry";
            this._DeviceSearchResultUnknownErrorErrorUIStateRetryCommand.DoClearHistory = true;
            this._DeviceSearchResultUnknownErrorErrorUIStateRetryCommand.Name = "DeviceSearchResultUnknownErrorErrorUIStateRetryCommand";
            this._DeviceSearchResultUnknownErrorErrorUIStateRetryCommand.TargetStateName = "DeviceSelectorUIState";
            this._DeviceSearchResultCableNotConnectedErrorUIStateRetryCommand.Command = "Retry";
            this._DeviceSearchResultCableNotConnectedErrorUIStateRetryCommand.DoClearHistory = true;
            this._DeviceSearchResultCableNotConnectedErrorUIStateRetryCommand.Name = "DeviceSearchResultCableNotConnectedErrorUIStateRetryCommand";
            this._DeviceSearchResultCableNotConnectedErrorUIStateRetryCommand.TargetStateName = "DeviceSelectorUIState";
            this._DeviceSearchResultAdapterNotPresentErrorUIStateRetryCommand.Command = "Retry";
            this._DeviceSearchResultAdapterNotPresentErrorUIStateRetryCommand.DoClearHistory = true;
            this._DeviceSearchResultAdapterNotPresentErrorUIStateRetryCommand.Name = "DeviceSearchResultAdapterNotPresentErrorUIStateRetryCommand";
            this._DeviceSearchResultAdapterNotPresentErrorUIStateRetryCommand.TargetStateName = "DeviceSelectorUIState";
            this._uiErrorCommandActivity2.ErrorId = "Err026DeviceNotFound";
            this._uiErrorCommandActivity2.Name = "uiErrorCommandActivity2";
            this._uiErrorCommandActivity2.TargetStateName = "DeviceSearchResultDevicesNotFound";
            this._uiErrorCommandActivity1.ErrorId = "ProcessUpdates";
            this._uiErrorCommandActivity1.Name = "uiErrorCommandActivity1";
            this._uiErrorCommandActivity1.TargetStateName = "prcCallUpdatingScenario";
            this._DeviceSearchResultUnknownErrorError.ErrorId = "Err900UnknownError";
            this._DeviceSearchResultUnknownErrorError.Name = "DeviceSearchResultUnknownErrorError";
            this._DeviceSearchResultUnknownErrorError.TargetStateName = "DeviceSearchResultUnknownErrorErrorUIState";
            this._DeviceSearchResultAllAdaptersDisabledError.ErrorId = "Err031AllAdaptersDisabled";
            this._DeviceSearchResultAllAdaptersDisabledError.Name = "DeviceSearchResultAllAdaptersDisabledError";
            this._DeviceSearchResultAllAdaptersDisabledError.TargetStateName = "DeviceSearchResultAllAdaptersDisabledErrorUIState";
            this._DeviceSearchResultCableNotConnectedError.ErrorId = "Err033NetworkCableIsNotConnected";
            this._DeviceSearchResultCableNotConnectedError.Name = "DeviceSearchResultCableNotConnectedError";
            this._DeviceSearchResultCableNotConnectedError.TargetStateName = "DeviceSearchResultCableNotConnectedErrorUIState";
            this._DeviceSearchResultAdapterNotPresentError.ErrorId = "Err032EthernetAdapterNotPresent";
            this._DeviceSearchResultAdapterNotPresentError.Name = "DeviceSearchResultAdapterNotPresentError";
            this._DeviceSearchResultAdapterNotPresentError.TargetStateName = "DeviceSearchResultAdapterNotPresentErrorUIState";
            this._DeviceSelectionNextCommand.Command = "Next";
            this._DeviceSelectionNextCommand.Name = "DeviceSelectionNextCommand";
            this._DeviceSelectionNextCommand.TargetStateName = "prcCheckForNewFirmware";
            this._setStateActivity4.Name = "setStateActivity4";
            this._setStateActivity4.TargetStateName = "DeviceSelectorUIState";
            this._callWorkflowActivity1.Name = "callWorkflowActivity1";
            this._callWorkflowActivity1.TargetWorkflow = typeof(Updating01);
            this._routineCommandActivity2.Name = "routineCommandActivity2";
            this._routineCommandActivity2.RoutineResult = "Failed";
            this._routineCommandActivity2.TargetStateName = "prcReadyToStartConfigurationScenario";
            this._routineCommandActivity1.Name = "routineCommandActivity1";
            this._routineCommandActivity1.RoutineResult = "Successful";
            this._routineCommandActivity1.TargetStateName = "prcReadyToStartConfigurationScenario";
            this._uiCommandActivity5.Command = "Retry";
            this._uiCommandActivity5.Name = "uiCommandActivity5";
            this._uiCommandActivity5.TargetStateName = "DeviceSelectorUIState";
            activityBind3.Name = "ApplicationWorkflow";
            activityBind3.Path = "IntroductionErrorInfo";
            this._IntroductionUIState.Activities.Add(this._IntroductionUIStateNextCommand);
            this._IntroductionUIState.DataTemplateKey = "ErrorInfoView";
            this._IntroductionUIState.DoAddToHistory = true;
            this._IntroductionUIState.HeaderResourceId = "IntroductionMessageTitle";
            this._IntroductionUIState.IsBackAllowed = false;
            this._IntroductionUIState.Name = "IntroductionUIState";
            this._IntroductionUIState.SubHeaderResourceId = null;
            this._IntroductionUIState.ViewModelKey = "ErrorInfoViewModel";
            this._IntroductionUIState.SetBinding(UIStateActivity.ModelObjectProperty, activityBind3);
            this._prcInit.Activities.Add(this._codeInit);
            this._prcInit.Activities.Add(this._checkPendingInstallUpdates);
            this._prcInit.Name = "prcInit";
            this._prcCheckForNewFirmware.Activities.Add(this._checkNewFirmware);
            this._prcCheckForNewFirmware.Name = "prcCheckForNewFirmware";
            this._prcCheckDeviceSupportMode.Activities.Add(this._ifFirmwareIsNotSupported);
            this._prcCheckDeviceSupportMode.Name = "prcCheckDeviceSupportMode";
            this._prcReadyToStartConfigurationScenario.Activities.Add(this._codeOnReadyToStartConfigurationScenario);
            this._prcReadyToStartConfigurationScenario.Activities.Add(this._ifElseDeviceNeverBeenConfigured);
            this._prcReadyToStartConfigurationScenario.Name = "prcReadyToStartConfigurationScenario";
            activityBind4.Name = "ApplicationWorkflow";
            activityBind4.Path = "Errors.Err903ExceptionLeadedToWorkflowTermination";
            this._uiErrConfigurationScenarioTerminated.Activities.Add(this._uiCommandActivity2);
            this._uiErrConfigurationScenarioTerminated.DataTemplateKey = "ErrorInfoView";
            this._uiErrConfigurationScenarioTerminated.DoAddToHistory = true;
            this._uiErrConfigurationScenarioTerminated.HeaderResourceId = "ConfigurationScenarioSelectorViewTitle";
            this._uiErrConfigurationScenarioTerminated.IsBackAllowed = false;
            this._uiErrConfigurationScenarioTerminated.Name = "uiErrConfigurationScenarioTerminated";
            this._uiErrConfigurationScenarioTerminated.SubHeaderResourceId = null;
            this._uiErrConfigurationScenarioTerminated.ViewModelKey = "ErrorInfoViewModel";
            this._uiErrConfigurationScenarioTerminated.SetBinding(UIStateActivity.ModelObjectProperty, activityBind4);
            activityBind5.Name = "ApplicationWorkflow";
            activityBind5.Path = "WorkflowData.DeviceToConfigure";
            this._uiStateDeviceSupportedInNewVersion.Activities.Add(this._uiCommandActivity3);
            this._uiStateDeviceSupportedInNewVersion.DataTemplateKey = "DeviceSupportedInNewApplicationVersionView";
            this._uiStateDeviceSupportedInNewVersion.DoAddToHistory = true;
            this._uiStateDeviceSupportedInNewVersion.HeaderResourceId = "DeviceSelectorViewTitle";
            this._uiStateDeviceSupportedInNewVersion.IsBackAllowed = true;
            this._uiStateDeviceSupportedInNewVersion.Name = "uiStateDeviceSupportedInNewVersion";
            this._uiStateDeviceSupportedInNewVersion.SubHeaderResourceId = "UIDeviceSupportedInNewVersionSubHeder";
            this._uiStateDeviceSupportedInNewVersion.ViewModelKey = "NetworkDeviceViewModel";
            this._uiStateDeviceSupportedInNewVersion.SetBinding(UIStateActivity.ModelObjectProperty, activityBind5);
            activityBind6.Name = "ApplicationWorkflow";
            activityBind6.Path = "WorkflowData.ErrorAndInfoMessages.InfoUnsupportedDevice";
            this._uiStateUnsupportedDevice.DataTemplateKey = "ErrorInfoView";
            this._uiStateUnsupportedDevice.DoAddToHistory = true;
            this._uiStateUnsupportedDevice.HeaderResourceId = "DeviceSelectorViewTitle";
            this._uiStateUnsupportedDevice.IsBackAllowed = true;
            this._uiStateUnsupportedDevice.Name = "uiStateUnsupportedDevice";
            this._uiStateUnsupportedDevice.SubHeaderResourceId = "UnsupportedDeviceFirmwareSubHeader";
            this._uiStateUnsupportedDevice.ViewModelKey = "ErrorInfoViewModel";
            this._uiStateUnsupportedDevice.SetBinding(UIStateActivity.ModelObjectProperty, activityBind6);
            activityBind7.Name = "ApplicationWorkflow";
            activityBind7.Path = "WorkflowData";
            this._ConfigurationScenarioSelectorUIState.Activities.Add(this._ConfigurationScenarioSelectorUIStateCancelCommand);
            this._ConfigurationScenarioSelectorUIState.Activities.Add(this._ConfigurationScenarioUIStateNextCommand);
            this._ConfigurationScenarioSelectorUIState.Activities.Add(this._uiCommandActivity4);
            this._ConfigurationScenarioSelectorUIState.DataTemplateKey = null;
            this._ConfigurationScenarioSelectorUIState.DoAddToHistory = true;
            this._ConfigurationScenarioSelectorUIState.HeaderResourceId = "ConfigurationScenarioSelectorViewTitle";
            this._ConfigurationScenarioSelectorUIState.IsBackAllowed = false;
            this._ConfigurationScenarioSelectorUIState.Name = "ConfigurationScenarioSelectorUIState";
            this._ConfigurationScenarioSelectorUIState.SubHeaderResourceId = null;
            this._ConfigurationScenarioSelectorUIState.ViewModelKey = "ConfigurationScenarioSelectorViewModel";
            this._ConfigurationScenarioSelectorUIState.SetBinding(UIStateActivity.ModelObjectProperty, activityBind7);
            this._CompleatedState.Name = "CompleatedState";
            this._StartConfigurationScenario.Activities.Add(this._SetDeviceToConfigure);
            this._StartConfigurationScenario.Activities.Add(this._codeRedirectToConfigureInFlowIfRequired);
            this._StartConfigurationScenario.Activities.Add(this._CallCanfigurationScenarioWorkflow);
            this._StartConfigurationScenario.Activities.Add(this._setStateActivity2);
            this._StartConfigurationScenario.Activities.Add(this._faultHandlersActivity1);
            this._StartConfigurationScenario.Name = "StartConfigurationScenario";
            activityBind8.Name = "ApplicationWorkflow";
            activityBind8.Path = "WorkflowData.ErrorInfo";
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.Activities.Add(this._DeviceSearchResultAllAdaptersDisabledErrorUIStateRetryCommand);
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.DataTemplateKey = "ErrorInfoView";
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.DoAddToHistory = true;
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.HeaderResourceId = "DeviceSelectorViewTitle";
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.IsBackAllowed = false;
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.Name = "DeviceSearchResultAllAdaptersDisabledErrorUIState";
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.SubHeaderResourceId = null;
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            this._DeviceSearchResultAllAdaptersDisabledErrorUIState.SetBinding(UIStateActivity.ModelObjectProperty, activityBind8);
            activityBind9.Name = "ApplicationWorkflow";
            activityBind9.Path = "WorkflowData.ErrorInfo";
            this._DeviceSearchResultUnknownErrorErrorUIState.Activities.Add(this._DeviceSearchResultUnknownErrorErrorUIStateRetryCommand);
            this._DeviceSearchResultUnknownErrorErrorUIState.DataTemplateKey = "ErrorInfoView";
            this._DeviceSearchResultUnknownErrorErrorUIState.DoAddToHistory = true;
            this._DeviceSearchResultUnknownErrorErrorUIState.HeaderResourceId = "DeviceSelectorViewTitle";
            this._DeviceSearchResultUnknownErrorErrorUIState.IsBackAllowed = false;
            this._DeviceSearchResultUnknownErrorErrorUIState.Name = "DeviceSearchResultUnknownErrorErrorUIState";
            this._DeviceSearchResultUnknownErrorErrorUIState.SubHeaderResourceId = null;
            this._DeviceSearchResultUnknownErrorErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            this._DeviceSearchResultUnknownErrorErrorUIState.SetBinding(UIStateActivity.ModelObjectProperty, activityBind9);
            activityBind10.Name = "ApplicationWorkflow";
            activityBind10.Path = "WorkflowData.ErrorInfo";
            this._DeviceSearchResultCableNotConnectedErrorUIState.Activities.Add(this._DeviceSearchResultCableNotConnectedErrorUIStateRetryCommand);
            this._DeviceSearchResultCableNotConnectedErrorUIState.DataTemplateKey = "ErrorInfoView";
            this._DeviceSearchResultCableNotConnectedErrorUIState.DoAddToHistory = true;
            this._DeviceSearchResultCableNotConnectedErrorUIState.HeaderResourceId = "DeviceSelectorViewTitle";
            this._DeviceSearchResultCableNotConnectedErrorUIState.IsBackAllowed = false;
            this._DeviceSearchResultCableNotConnectedErrorUIState.Name = "DeviceSearchResultCableNotConnectedErrorUIState";
            this._DeviceSearchResultCableNotConnectedErrorUIState.SubHeaderResourceId = null;
            this._DeviceSearchResultCableNotConnectedErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            this._DeviceSearchResultCableNotConnectedErrorUIState.SetBinding(UIStateActivity.ModelObjectProperty, activityBind10);
            activityBind11.Name = "ApplicationWorkflow";
            activityBind11.Path = "WorkflowData.ErrorInfo";
            this._DeviceSearchResultAdapterNotPresentErrorUIState.Activities.Add(this._DeviceSearchResultAdapterNotPresentErrorUIStateRetryCommand);
            this._DeviceSearchResultAdapterNotPresentErrorUIState.DataTemplateKey = "ErrorInfoView";
            this._DeviceSearchResultAdapterNotPresentErrorUIState.DoAddToHistory = true;
            this._DeviceSearchResultAdapterNotPresentErrorUIState.HeaderResourceId = "DeviceSelectorViewTitle";
            this._DeviceSearchResultAdapterNotPresentErrorUIState.IsBackAllowed = false;
            this._DeviceSearchResultAdapterNotPresentErrorUIState.Name = "DeviceSearchResultAdapterNotPresentErrorUIState";
            this._DeviceSearchResultAdapterNotPresentErrorUIState.SubHeaderResourceId = null;
            this._DeviceSearchResultAdapterNotPresentErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            this._DeviceSearchResultAdapterNotPresentErrorUIState.SetBinding(UIStateActivity.ModelObjectProperty, activityBind11);
            activityBind12.Name = "ApplicationWorkflow";
            activityBind12.Path = "WorkflowData";
            this._DeviceSelectorUIState.Activities.Add(this._DeviceSelectionNextCommand);
            this._DeviceSelectorUIState.Activities.Add(this._DeviceSearchResultAdapterNotPresentError);
            this._DeviceSelectorUIState.Activities.Add(this._DeviceSearchResultCableNotConnectedError);
            this._DeviceSelectorUIState.Activities.Add(this._DeviceSearchResultAllAdaptersDisabledError);
            this._DeviceSelectorUIState.Activities.Add(this._DeviceSearchResultUnknownErrorError);
            this._DeviceSelectorUIState.Activities.Add(this._uiErrorCommandActivity1);
            this._DeviceSelectorUIState.Activities.Add(this._uiErrorCommandActivity2);
            this._DeviceSelectorUIState.DataTemplateKey = null;
            this._DeviceSelectorUIState.DoAddToHistory = true;
            this._DeviceSelectorUIState.HeaderResourceId = "DeviceSelectorViewTitle";
            this._DeviceSelectorUIState.IsBackAllowed = false;
            this._DeviceSelectorUIState.Name = "DeviceSelectorUIState";
            this._DeviceSelectorUIState.SubHeaderResourceId = "DeviceSelectorViewSubTitle";
            this._DeviceSelectorUIState.ViewModelKey = "DeviceSelectorViewModel";
            this._DeviceSelectorUIState.SetBinding(UIStateActivity.ModelObjectProperty, activityBind12);
            this._prcCallUpdatingScenario.Activities.Add(this._callWorkflowActivity1);
            this._prcCallUpdatingScenario.Activities.Add(this._setStateActivity4);
            this._prcCallUpdatingScenario.Name = "prcCallUpdatingScenario";
            this._callRoutineGetConfiguredFlag.Activities.Add(this._routineCommandActivity1);
            this._callRoutineGetConfiguredFlag.Activities.Add(this._routineCommandActivity2);
            this._callRoutineGetConfiguredFlag.Name = "callRoutineGetConfiguredFlag";
            activityBind13.Name = "ApplicationWorkflow";
            activityBind13.Path = "WorkflowData.DeviceCommandFactory";
            workflowParameterBinding1.ParameterName = "CommandFactory";
            workflowParameterBinding1.SetBinding(WorkflowParameterBinding.ValueProperty, activityBind13);
            activityBind14.Name = "ApplicationWorkflow";
            activityBind14.Path = "CurrentDeviceHasEverBeenConfigured";
            workflowParameterBinding2.ParameterName = "OutHasBeenConfigured";
            workflowParameterBinding2.SetBinding(WorkflowParameterBinding.ValueProperty, activityBind14);
            activityBind15.Name = "ApplicationWorkflow";
            activityBind15.Path = "WorkflowData.TelnetClient";
            workflowParameterBinding3.ParameterName = "TelnetClient";
            workflowParameterBinding3.SetBinding(WorkflowParameterBinding.ValueProperty, activityBind15);
            this._callRoutineGetConfiguredFlag.ParameterBindings.Add(workflowParameterBinding1);
            this._callRoutineGetConfiguredFlag.ParameterBindings.Add(workflowParameterBinding2);
            this._callRoutineGetConfiguredFlag.ParameterBindings.Add(workflowParameterBinding3);
            this._callRoutineGetConfiguredFlag.RoutineType = typeof(GetHasBeenConfiguredFlagStateRoutine);
            activityBind16.Name = "ApplicationWorkflow";
            activityBind16.Path = "WorkflowData.ErrorInfo";
            this._DeviceSearchResultDevicesNotFound.Activities.Add(this._uiCommandActivity5);
            this._DeviceSearchResultDevicesNotFound.DataTemplateKey = "ErrorInfoView";
            this._DeviceSearchResultDevicesNotFound.DoAddToHistory = true;
            this._DeviceSearchResultDevicesNotFound.HeaderResourceId = "DeviceSelectorViewTitle";
            this._DeviceSearchResultDevicesNotFound.IsBackAllowed = false;
            this._DeviceSearchResultDevicesNotFound.Name = "DeviceSearchResultDevicesNotFound";
            this._DeviceSearchResultDevicesNotFound.SubHeaderResourceId = null;
            this._DeviceSearchResultDevicesNotFound.ViewModelKey = "ErrorInfoViewModel";
            this._DeviceSearchResultDevicesNotFound.SetBinding(UIStateActivity.ModelObjectProperty, activityBind16);
            this.Activities.Add(this._DeviceSearchResultDevicesNotFound);
            this.Activities.Add(this._callRoutineGetConfiguredFlag);
            this.Activities.Add(this._prcCallUpdatingScenario);
            this.Activities.Add(this._DeviceSelectorUIState);
            this.Activities.Add(this._DeviceSearchResultAdapterNotPresentErrorUIState);
            this.Activities.Add(this._DeviceSearchResultCableNotConnectedErrorUIState);
            this.Activities.Add(this._DeviceSearchResultUnknownErrorErrorUIState);
            this.Activities.Add(this._DeviceSearchResultAllAdaptersDisabledErrorUIState);
            this.Activities.Add(this._StartConfigurationScenario);
            this.Activities.Add(this._CompleatedState);
            this.Activities.Add(this._ConfigurationScenarioSelectorUIState);
            this.Activities.Add(this._uiStateUnsupportedDevice);
            this.Activities.Add(this._uiStateDeviceSupportedInNewVersion);
            this.Activities.Add(this._uiErrConfigurationScenarioTerminated);
            this.Activities.Add(this._prcReadyToStartConfigurationScenario);
            this.Activities.Add(this._prcCheckDeviceSupportMode);
            this.Activities.Add(this._prcCheckForNewFirmware);
            this.Activities.Add(this._prcInit);
            this.Activities.Add(this._IntroductionUIState);
            this.CompletedStateName = "CompleatedState";
            this.Description = "Общий алгоритм работы приложения";
            this.InitialStateName = "prcInit";
            this.Name = "ApplicationWorkflow";
            this.CanModifyActivities = false;
        }

        protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
        }

        /// <summary>
        /// First child of the fault handler for Exception in StartConfigurationScenario. The
        /// sender's parent is that handler, and its Fault holds the caught exception. The sibling
        /// setStateActivity3 then moves to uiErrConfigurationScenarioTerminated, whose Next returns
        /// to the scenario selector.
        /// </summary>
        protected void codeLogException_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            FaultHandlerActivity faultHandler = ((CodeActivity)aSender).Parent as FaultHandlerActivity;
            ExceptionHandlingPolicy.LogException(faultHandler.Fault);
        }

        /// <summary>
        /// Result stays false unless every check passes: device info is present, a latest version
        /// is known for the product model, and its name differs from the device's version. Names
        /// are compared ignoring case and surrounding spaces, so " 1.02" against "1.02" counts as
        /// equal and gives false. The version must also be downloadable and have a non-empty
        /// checksum, and the files manager must report the version as existing.
        /// </summary>
        protected void ConditionShowNewFirmwareScenario(object aSender, ConditionalEventArgs aEventArgs)
        {
            FirmwareVersionFilesManager firmwareVersionFilesManager = FirmwareUpdateThroughFTPScenarioModel.GetFirmwareVersionFilesManager();
            aEventArgs.Result = false;
            ConfigurationScenarioModelBase scenarioModel = this.WorkflowData;
            IFirmwareVersion firmwareVersion = this.SoftwareComponentsVersionRepositoryRepository.GetLatestFirmwareVersionForDevice(scenarioModel.DeviceToConfigure.ProductModel);
            if (scenarioModel.DeviceToConfigure.DeviceInfo != null && firmwareVersion != null)
            {
                if (!string.Equals(scenarioModel.DeviceToConfigure.FirmwareVersion.Trim(), firmwareVersion.Name.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    if (firmwareVersion.IsDownloadable)
                    {
                        if (!string.IsNullOrEmpty(firmwareVersion.FileChecksum))
                        {
                            if (firmwareVersionFilesManager.IsFirmwareVersionExists(firmwareVersion))
                            {
                                aEventArgs.Result = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Condition of ifDeviceNotSupported in prcCheckDeviceSupportMode; when false, ifSupported
        /// moves straight to callRoutineGetConfiguredFlag.
        /// </summary>
        protected void ConditionDeviceToConfigureIsNotSupported(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = !this.WorkflowData.IsDeviceToConfigureSupported();
        }

        /// <summary>
        /// Checked only for unsupported devices. True leads to uiStateDeviceSupportedInNewVersion,
        /// whose Next starts the updating scenario; false leads to uiStateUnsupportedDevice.
        /// </summary>
        protected void ConditionDeviceToConfigureIsSupportedInNewDownloadableVersion(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = this.WorkflowData.IsDeviceToConfigureSupportedInNewDownloadableVersion();
        }

        /// <summary>
        /// Runs before codeSetDeviceToConfigure and callConfigurationWorkflow, so the bound call
        /// starts FirmwareUpdateThroughFTP01 and then proceeds to reading the configured flag.
        /// </summary>
        protected void codeSetFirmwareUpdateConfigurationScenario_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.WorkflowData.ConfigurationWorkflowType = typeof(FirmwareUpdateThroughFTP01);
        }

        /// <summary>
        /// Reads the value that the configured-flag routine wrote. True selects the
        /// ConfigureInFlow01 scenario and goes straight to StartConfigurationScenario, skipping the
        /// selector.
        /// </summary>
        protected void ConditionIsDeviceNeverBeenConfigured(object sender, ConditionalEventArgs e)
        {
            e.Result = !this.CurrentDeviceHasEverBeenConfigured;
        }

        /// <summary>
        /// Runs after SetDeviceToConfigure and before CallCanfigurationScenarioWorkflow reads the
        /// bound type. For example, InternetThroughEthernetWan01 chosen in the selector is replaced
        /// by ConfigureInFlow01, while any other type passes through unchanged.
        /// </summary>
        private void codeRedirectToConfigureInFlowIfRequired_ExecuteCode(object sender, EventArgs e)
        {
            if (typeof(InternetThroughADSL01) == this.WorkflowData.ConfigurationWorkflowType || typeof(InternetThroughEthernetWan01) == this.WorkflowData.ConfigurationWorkflowType)
            {
                this.WorkflowData.ConfigurationWorkflowType = typeof(ConfigureInFlow01);
            }
        }

        /// <summary>
        /// Used only on the never-configured branch, overwriting whatever scenario type was set
        /// earlier.
        /// </summary>
        private void codeSetConfigureInFlowScenario(object sender, EventArgs e)
        {
            this.WorkflowData.ConfigurationWorkflowType = typeof(ConfigureInFlow01);
        }

        /// <summary>
        /// Runs first in prcReadyToStartConfigurationScenario, before the never-configured check. A
        /// TelnetClientException from Disconnect is ignored, so the transition to the scenario
        /// still happens.
        /// </summary>
        private void codeOnReadyToStartConfigurationScenario_ExecuteCode(object sender, EventArgs e)
        {
            try
            {
                this.WorkflowData.TelnetClient.Disconnect();
            }
            catch (TelnetClientException)
            {
            }
        }
    }
}
