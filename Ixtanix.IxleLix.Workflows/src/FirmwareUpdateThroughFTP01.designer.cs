using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

namespace Ixtanix.IxleLix.Workflows
{
    using Ixtanix.UIDrivenStateMachine;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Domain.StateRoutines.FirmwareUpdateThroughFTP;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.FirmwareUpdateThroughFTP;

    public partial class FirmwareUpdateThroughFTP01
    {
        private SetStateActivity setStateActivity10;
        private SetStateActivity setStateActivity4;
        private SetStateActivity setStateActivity3;
        private SetStateActivity setStateActivity8;
        private SetStateActivity setStateActivity11;
        private SetStateActivity setStateActivity12;
        private SetStateActivity setStateActivity14;
        private SetStateActivity setStateActivity13;
        private FaultHandlerActivity faultFirmwareUpdateThroughFTPException3;
        private IfElseBranchActivity ifElseBranchActivity2;
        private IfElseBranchActivity ifExist;
        private FaultHandlerActivity faultFirmwareUpdateThroughFTPException;
        private IfElseBranchActivity elseIfUpdateFirmware;
        private IfElseBranchActivity ifDoNotUpdateFirmware;
        private IfElseBranchActivity ifElse;
        private IfElseBranchActivity ifRasVersionCorrectForUpdatedFirmware;
        private SetStateActivity setStateActivity1;
        private CodeActivity codeInit;
        private UICommandActivity uiCommandActivity2;
        private UICommandActivity uiCommandActivity1;
        private CallRoutineActivity callRoutineShowProgress1;
        private FaultHandlersActivity faultHandlersActivity2;
        private SetStateActivity setStateActivity9;
        private CodeActivity codeReResolveDevice;
        private UICommandActivity uiCommandActivity8;
        private UICommandActivity uiCommandActivity4;
        private SetStateActivity setStateActivity6;
        private CodeActivity codeStartConfigurationSaving2;
        private CallRoutineActivity callRoutineShowProgress3;
        private RoutineCommandActivity routineCommandActivity8;
        private RoutineCommandActivity routineCommandActivity7;
        private RoutineCommandActivity routineCommandActivity6;
        private RoutineCommandActivity routineCommandActivity5;
        private IfElseActivity ifElseRomFilesExist;
        private UICommandActivity uiCommandActivity7;
        private UICommandActivity uiCommandActivity6;
        private RoutineCommandActivity routineCommandActivity4;
        private RoutineCommandActivity routineCommandActivity3;
        private SetStateActivity setStateActivity5;
        private CallRoutineActivity callRoutineShowProgress2;
        private CodeActivity codeStartConfigurationSaving1;
        private UICommandActivity uiCommandActivity5;
        private RoutineCommandActivity routineCommandActivity2;
        private RoutineCommandActivity routineCommandActivity1;
        private SetStateActivity setStateActivity7;
        private CodeActivity codeFailDataCollecting2;
        private FaultHandlersActivity faultHandlersActivity1;
        private SetStateActivity setStateActivity2;
        private CodeActivity codeStartConfigurationSaving3;
        private CodeActivity codeSucceededDataCollecting2;
        private CodeActivity codePrepare;
        private CallRoutineActivity callRoutineShowProgress0;
        private CodeActivity codeStartDataCollecting1;
        private IfElseActivity ifElseUpdateFirmware;
        private UICommandActivity uiCommandActivity9;
        private IfElseActivity ifElseActivity1;
        private UICommandActivity uiCommandActivity10;
        private UICommandActivity uiCommandActivity3;
        private SetStateActivity setStateActivity15;
        private CodeActivity codeAfterRasFilesUploaded;
        private ProcessActivity prcStart;
        private UIStateActivity uiStateDeviceFirmwareCanBeUpdated;
        private ProcessActivity prcShowProgress;
        private ProcessActivity prcReResolveDevice;
        private UIStateActivity uiStateErrTelnetConnectionLost2;
        private ProcessActivity prcRetryWaitDeviceRestarted2;
        private CallRoutineExActivity callRoutineWaitDeviceRestarted2;
        private CallRoutineExActivity callRoutineUploadRomFilesThroughFTP;
        private ProcessActivity prcCheckRequireRomUpload;
        private UIStateActivity uiStateErrTelnetConnectionLost1;
        private CallRoutineExActivity callRoutineWaitDeviceRestarted1;
        private ProcessActivity prcRetryWaitDeviceRestarted1;
        private UIStateActivity uiStateErr972ErrorWhileInstallingFirmware;
        private CallRoutineExActivity callRoutineUploadRasFilesThroughFTP;
        private ProcessActivity prcPrepareFailed;
        private ProcessActivity prcPrepare;
        private ProcessActivity prcUpdateFirmwareSwitch;
        private UIStateActivity uiStateReadyToStart;
        private ProcessActivity prcCheckIfRASVersionCorrect;
        private UIStateActivity uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated;
        private ProcessActivity prcCompleted;
        private UIStateActivity uiStateFirmwareUpdateSucessfullyCompleted;
        private ProcessActivity prcAfterRasFilesUploaded;

        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            CodeCondition codecondition1 = new CodeCondition();
            CodeCondition codecondition2 = new CodeCondition();
            CodeCondition codecondition3 = new CodeCondition();
            ActivityBind activitybind1 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding1 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding2 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding3 = new WorkflowParameterBinding();
            ActivityBind activitybind2 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding4 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding5 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding6 = new WorkflowParameterBinding();
            ActivityBind activitybind3 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding7 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding8 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding9 = new WorkflowParameterBinding();
            ActivityBind activitybind4 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding10 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding11 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding12 = new WorkflowParameterBinding();
            ActivityBind activitybind5 = new ActivityBind();
            ActivityBind activitybind6 = new ActivityBind();
            ActivityBind activitybind7 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding13 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding14 = new WorkflowParameterBinding();
            ActivityBind activitybind8 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding15 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding16 = new WorkflowParameterBinding();
            ActivityBind activitybind9 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding17 = new WorkflowParameterBinding();
            ActivityBind activitybind10 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding18 = new WorkflowParameterBinding();
            ActivityBind activitybind11 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding19 = new WorkflowParameterBinding();
            ActivityBind activitybind12 = new ActivityBind();
            ActivityBind activitybind13 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding20 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding21 = new WorkflowParameterBinding();
            ActivityBind activitybind14 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding22 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding23 = new WorkflowParameterBinding();
            ActivityBind activitybind15 = new ActivityBind();
            ActivityBind activitybind16 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding24 = new WorkflowParameterBinding();
            ActivityBind activitybind17 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding25 = new WorkflowParameterBinding();
            ActivityBind activitybind18 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding26 = new WorkflowParameterBinding();
            ActivityBind activitybind19 = new ActivityBind();
            ActivityBind activitybind20 = new ActivityBind();
            ActivityBind activitybind21 = new ActivityBind();
            this.setStateActivity10 = new SetStateActivity();
            this.setStateActivity4 = new SetStateActivity();
            this.setStateActivity3 = new SetStateActivity();
            this.setStateActivity8 = new SetStateActivity();
            this.setStateActivity11 = new SetStateActivity();
            this.setStateActivity12 = new SetStateActivity();
            this.setStateActivity14 = new SetStateActivity();
            this.setStateActivity13 = new SetStateActivity();
            this.faultFirmwareUpdateThroughFTPException3 = new FaultHandlerActivity();
            this.ifElseBranchActivity2 = new IfElseBranchActivity();
            this.ifExist = new IfElseBranchActivity();
            this.faultFirmwareUpdateThroughFTPException = new FaultHandlerActivity();
            this.elseIfUpdateFirmware = new IfElseBranchActivity();
            this.ifDoNotUpdateFirmware = new IfElseBranchActivity();
            this.ifElse = new IfElseBranchActivity();
            this.ifRasVersionCorrectForUpdatedFirmware = new IfElseBranchActivity();
            this.setStateActivity1 = new SetStateActivity();
            this.codeInit = new CodeActivity();
            this.uiCommandActivity2 = new UICommandActivity();
            this.uiCommandActivity1 = new UICommandActivity();
            this.callRoutineShowProgress1 = new CallRoutineActivity();
            this.faultHandlersActivity2 = new FaultHandlersActivity();
            this.setStateActivity9 = new SetStateActivity();
            this.codeReResolveDevice = new CodeActivity();
            this.uiCommandActivity8 = new UICommandActivity();
            this.uiCommandActivity4 = new UICommandActivity();
            this.setStateActivity6 = new SetStateActivity();
            this.codeStartConfigurationSaving2 = new CodeActivity();
            this.callRoutineShowProgress3 = new CallRoutineActivity();
            this.routineCommandActivity8 = new RoutineCommandActivity();
            this.routineCommandActivity7 = new RoutineCommandActivity();
            this.routineCommandActivity6 = new RoutineCommandActivity();
            this.routineCommandActivity5 = new RoutineCommandActivity();
            this.ifElseRomFilesExist = new IfElseActivity();
            this.uiCommandActivity7 = new UICommandActivity();
            this.uiCommandActivity6 = new UICommandActivity();
            this.routineCommandActivity4 = new RoutineCommandActivity();
            this.routineCommandActivity3 = new RoutineCommandActivity();
            this.setStateActivity5 = new SetStateActivity();
            this.callRoutineShowProgress2 = new CallRoutineActivity();
            this.codeStartConfigurationSaving1 = new CodeActivity();
            this.uiCommandActivity5 = new UICommandActivity();
            this.routineCommandActivity2 = new RoutineCommandActivity();
            this.routineCommandActivity1 = new RoutineCommandActivity();
            this.setStateActivity7 = new SetStateActivity();
            this.codeFailDataCollecting2 = new CodeActivity();
            this.faultHandlersActivity1 = new FaultHandlersActivity();
            this.setStateActivity2 = new SetStateActivity();
            this.codeStartConfigurationSaving3 = new CodeActivity();
            this.codeSucceededDataCollecting2 = new CodeActivity();
            this.codePrepare = new CodeActivity();
            this.callRoutineShowProgress0 = new CallRoutineActivity();
            this.codeStartDataCollecting1 = new CodeActivity();
            this.ifElseUpdateFirmware = new IfElseActivity();
            this.uiCommandActivity9 = new UICommandActivity();
            this.ifElseActivity1 = new IfElseActivity();
            this.uiCommandActivity10 = new UICommandActivity();
            this.uiCommandActivity3 = new UICommandActivity();
            this.setStateActivity15 = new SetStateActivity();
            this.codeAfterRasFilesUploaded = new CodeActivity();
            this.prcStart = new ProcessActivity();
            this.uiStateDeviceFirmwareCanBeUpdated = new UIStateActivity();
            this.prcShowProgress = new ProcessActivity();
            this.prcReResolveDevice = new ProcessActivity();
            this.uiStateErrTelnetConnectionLost2 = new UIStateActivity();
            this.prcRetryWaitDeviceRestarted2 = new ProcessActivity();
            this.callRoutineWaitDeviceRestarted2 = new CallRoutineExActivity();
            this.callRoutineUploadRomFilesThroughFTP = new CallRoutineExActivity();
            this.prcCheckRequireRomUpload = new ProcessActivity();
            this.uiStateErrTelnetConnectionLost1 = new UIStateActivity();
            this.callRoutineWaitDeviceRestarted1 = new CallRoutineExActivity();
            this.prcRetryWaitDeviceRestarted1 = new ProcessActivity();
            this.uiStateErr972ErrorWhileInstallingFirmware = new UIStateActivity();
            this.callRoutineUploadRasFilesThroughFTP = new CallRoutineExActivity();
            this.prcPrepareFailed = new ProcessActivity();
            this.prcPrepare = new ProcessActivity();
            this.prcUpdateFirmwareSwitch = new ProcessActivity();
            this.uiStateReadyToStart = new UIStateActivity();
            this.prcCheckIfRASVersionCorrect = new ProcessActivity();
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated = new UIStateActivity();
            this.prcCompleted = new ProcessActivity();
            this.uiStateFirmwareUpdateSucessfullyCompleted = new UIStateActivity();
            this.prcAfterRasFilesUploaded = new ProcessActivity();
            // 
            // setStateActivity10
            // 
            this.setStateActivity10.Name = "setStateActivity10";
            this.setStateActivity10.TargetStateName = "uiStateErrTelnetConnectionLost2";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "prcReResolveDevice";
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "callRoutineUploadRomFilesThroughFTP";
            // 
            // setStateActivity8
            // 
            this.setStateActivity8.Name = "setStateActivity8";
            this.setStateActivity8.TargetStateName = "prcPrepareFailed";
            // 
            // setStateActivity11
            // 
            this.setStateActivity11.Name = "setStateActivity11";
            this.setStateActivity11.TargetStateName = "uiStateReadyToStart";
            // 
            // setStateActivity12
            // 
            this.setStateActivity12.Name = "setStateActivity12";
            this.setStateActivity12.TargetStateName = "prcCompleted";
            // 
            // setStateActivity14
            // 
            this.setStateActivity14.Name = "setStateActivity14";
            this.setStateActivity14.TargetStateName = "uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated";
            // 
            // setStateActivity13
            // 
            this.setStateActivity13.Name = "setStateActivity13";
            this.setStateActivity13.TargetStateName = "uiStateFirmwareUpdateSucessfullyCompleted";
            // 
            // faultFirmwareUpdateThroughFTPException3
            // 
            this.faultFirmwareUpdateThroughFTPException3.Activities.Add(this.setStateActivity10);
            this.faultFirmwareUpdateThroughFTPException3.FaultType = typeof(FirmwareUpdateThroughFTPException);
            this.faultFirmwareUpdateThroughFTPException3.Name = "faultFirmwareUpdateThroughFTPException3";
            // 
            // ifElseBranchActivity2
            // 
            this.ifElseBranchActivity2.Activities.Add(this.setStateActivity4);
            this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
            // 
            // ifExist
            // 
            this.ifExist.Activities.Add(this.setStateActivity3);
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.ConditionAreRomFilesExist);
            this.ifExist.Condition = codecondition1;
            this.ifExist.Name = "ifExist";
            // 
            // faultFirmwareUpdateThroughFTPException
            // 
            this.faultFirmwareUpdateThroughFTPException.Activities.Add(this.setStateActivity8);
            this.faultFirmwareUpdateThroughFTPException.FaultType = typeof(FirmwareUpdateThroughFTPException);
            this.faultFirmwareUpdateThroughFTPException.Name = "faultFirmwareUpdateThroughFTPException";
            // 
            // elseIfUpdateFirmware
            // 
            this.elseIfUpdateFirmware.Activities.Add(this.setStateActivity11);
            this.elseIfUpdateFirmware.Name = "elseIfUpdateFirmware";
            // 
            // ifDoNotUpdateFirmware
            // 
            this.ifDoNotUpdateFirmware.Activities.Add(this.setStateActivity12);
            codecondition2.Condition += new EventHandler<ConditionalEventArgs>(this.ConditionIfDoNotUpdate);
            this.ifDoNotUpdateFirmware.Condition = codecondition2;
            this.ifDoNotUpdateFirmware.Name = "ifDoNotUpdateFirmware";
            // 
            // ifElse
            // 
            this.ifElse.Activities.Add(this.setStateActivity14);
            this.ifElse.Name = "ifElse";
            // 
            // ifRasVersionCorrectForUpdatedFirmware
            // 
            this.ifRasVersionCorrectForUpdatedFirmware.Activities.Add(this.setStateActivity13);
            codecondition3.Condition += new EventHandler<ConditionalEventArgs>(this.CodeIfRasVersionCorrectForUpdatedFirmware);
            this.ifRasVersionCorrectForUpdatedFirmware.Condition = codecondition3;
            this.ifRasVersionCorrectForUpdatedFirmware.Name = "ifRasVersionCorrectForUpdatedFirmware";
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "uiStateDeviceFirmwareCanBeUpdated";
            // 
            // codeInit
            // 
            this.codeInit.Name = "codeInit";
            this.codeInit.ExecuteCode += new EventHandler(this.codeInit_ExecuteCode);
            // 
            // uiCommandActivity2
            // 
            this.uiCommandActivity2.Command = "Cancel";
            this.uiCommandActivity2.Name = "uiCommandActivity2";
            this.uiCommandActivity2.TargetStateName = "prcCompleted";
            // 
            // uiCommandActivity1
            // 
            this.uiCommandActivity1.Command = "Next";
            this.uiCommandActivity1.Name = "uiCommandActivity1";
            this.uiCommandActivity1.TargetStateName = "prcUpdateFirmwareSwitch";
            // 
            // callRoutineShowProgress1
            // 
            this.callRoutineShowProgress1.Name = "callRoutineShowProgress1";
            activitybind1.Name = "FirmwareUpdateThroughFTP01";
            activitybind1.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding1.ParameterName = "ModelObject";
            workflowparameterbinding1.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind1);
            workflowparameterbinding2.ParameterName = "HeaderResourceID";
            workflowparameterbinding2.Value = "UIFirmwareUpdateScenarioHeader";
            workflowparameterbinding3.ParameterName = "SubHeaderResourceID";
            workflowparameterbinding3.Value = "UIUpdatingFirmwareSubHeader";
            this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding1);
            this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding2);
            this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding3);
            this.callRoutineShowProgress1.RoutineType = typeof(ShowProgressStateRoutine);
            // 
            // faultHandlersActivity2
            // 
            this.faultHandlersActivity2.Activities.Add(this.faultFirmwareUpdateThroughFTPException3);
            this.faultHandlersActivity2.Name = "faultHandlersActivity2";
            // 
            // setStateActivity9
            // 
            this.setStateActivity9.Name = "setStateActivity9";
            this.setStateActivity9.TargetStateName = "prcCheckIfRASVersionCorrect";
            // 
            // codeReResolveDevice
            // 
            this.codeReResolveDevice.Name = "codeReResolveDevice";
            this.codeReResolveDevice.ExecuteCode += new EventHandler(this.CodeReResolveDevice);
            // 
            // uiCommandActivity8
            // 
            this.uiCommandActivity8.Command = "Retry";
            this.uiCommandActivity8.Name = "uiCommandActivity8";
            this.uiCommandActivity8.TargetStateName = "prcRetryWaitDeviceRestarted2";
            // 
            // uiCommandActivity4
            // 
            this.uiCommandActivity4.Command = "Cancel";
            this.uiCommandActivity4.Name = "uiCommandActivity4";
            this.uiCommandActivity4.TargetStateName = "prcCompleted";
            // 
            // setStateActivity6
            // 
            this.setStateActivity6.Name = "setStateActivity6";
            this.setStateActivity6.TargetStateName = "callRoutineWaitDeviceRestarted2";
            // 
            // codeStartConfigurationSaving2
            // 
            this.codeStartConfigurationSaving2.Name = "codeStartConfigurationSaving2";
            this.codeStartConfigurationSaving2.ExecuteCode += new EventHandler(this.CodeStartConfigurationSaving);
            // 
            // callRoutineShowProgress3
            // 
            this.callRoutineShowProgress3.Name = "callRoutineShowProgress3";
            activitybind2.Name = "FirmwareUpdateThroughFTP01";
            activitybind2.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding4.ParameterName = "ModelObject";
            workflowparameterbinding4.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind2);
            workflowparameterbinding5.ParameterName = "HeaderResourceID";
            workflowparameterbinding5.Value = "UIFirmwareUpdateScenarioHeader";
            workflowparameterbinding6.ParameterName = "SubHeaderResourceID";
            workflowparameterbinding6.Value = "UIUpdatingFirmwareSubHeader";
            this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding4);
            this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding5);
            this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding6);
            this.callRoutineShowProgress3.RoutineType = typeof(ShowProgressStateRoutine);
            // 
            // routineCommandActivity8
            // 
            this.routineCommandActivity8.Name = "routineCommandActivity8";
            this.routineCommandActivity8.RoutineResult = "Successful";
            this.routineCommandActivity8.TargetStateName = "prcReResolveDevice";
            // 
            // routineCommandActivity7
            // 
            this.routineCommandActivity7.Name = "routineCommandActivity7";
            this.routineCommandActivity7.RoutineResult = "ErrDeviceConnectionLost";
            this.routineCommandActivity7.TargetStateName = "uiStateErrTelnetConnectionLost2";
            // 
            // routineCommandActivity6
            // 
            this.routineCommandActivity6.Name = "routineCommandActivity6";
            this.routineCommandActivity6.RoutineResult = "Failed";
            this.routineCommandActivity6.TargetStateName = "uiStateErr972ErrorWhileInstallingFirmware";
            // 
            // routineCommandActivity5
            // 
            this.routineCommandActivity5.Name = "routineCommandActivity5";
            this.routineCommandActivity5.RoutineResult = "Successful";
            this.routineCommandActivity5.TargetStateName = "callRoutineWaitDeviceRestarted2";
            // 
            // ifElseRomFilesExist
            // 
            this.ifElseRomFilesExist.Activities.Add(this.ifExist);
            this.ifElseRomFilesExist.Activities.Add(this.ifElseBranchActivity2);
            this.ifElseRomFilesExist.Name = "ifElseRomFilesExist";
            // 
            // uiCommandActivity7
            // 
            this.uiCommandActivity7.Command = "Retry";
            this.uiCommandActivity7.Name = "uiCommandActivity7";
            this.uiCommandActivity7.TargetStateName = "prcRetryWaitDeviceRestarted1";
            // 
            // uiCommandActivity6
            // 
            this.uiCommandActivity6.Command = "Cancel";
            this.uiCommandActivity6.Name = "uiCommandActivity6";
            this.uiCommandActivity6.TargetStateName = "prcCompleted";
            // 
            // routineCommandActivity4
            // 
            this.routineCommandActivity4.Name = "routineCommandActivity4";
            this.routineCommandActivity4.RoutineResult = "Successful";
            this.routineCommandActivity4.TargetStateName = "prcCheckRequireRomUpload";
            // 
            // routineCommandActivity3
            // 
            this.routineCommandActivity3.Name = "routineCommandActivity3";
            this.routineCommandActivity3.RoutineResult = "ErrDeviceConnectionLost";
            this.routineCommandActivity3.TargetStateName = "uiStateErrTelnetConnectionLost1";
            // 
            // setStateActivity5
            // 
            this.setStateActivity5.Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "callRoutineWaitDeviceRestarted1";
            // 
            // callRoutineShowProgress2
            // 
            this.callRoutineShowProgress2.Name = "callRoutineShowProgress2";
            activitybind3.Name = "FirmwareUpdateThroughFTP01";
            activitybind3.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding7.ParameterName = "ModelObject";
            workflowparameterbinding7.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind3);
            workflowparameterbinding8.ParameterName = "HeaderResourceID";
            workflowparameterbinding8.Value = "UIFirmwareUpdateScenarioHeader";
            workflowparameterbinding9.ParameterName = "SubHeaderResourceID";
            workflowparameterbinding9.Value = "UIUpdatingFirmwareSubHeader";
            this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding7);
            this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding8);
            this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding9);
            this.callRoutineShowProgress2.RoutineType = typeof(ShowProgressStateRoutine);
            // 
            // codeStartConfigurationSaving1
            // 
            this.codeStartConfigurationSaving1.Name = "codeStartConfigurationSaving1";
            this.codeStartConfigurationSaving1.ExecuteCode += new EventHandler(this.CodeStartConfigurationSaving);
            // 
            // uiCommandActivity5
            // 
            this.uiCommandActivity5.Command = "Next";
            this.uiCommandActivity5.Name = "uiCommandActivity5";
            this.uiCommandActivity5.TargetStateName = "prcCompleted";
            // 
            // routineCommandActivity2
            // 
            this.routineCommandActivity2.Name = "routineCommandActivity2";
            this.routineCommandActivity2.RoutineResult = "Failed";
            this.routineCommandActivity2.TargetStateName = "uiStateErr972ErrorWhileInstallingFirmware";
            // 
            // routineCommandActivity1
            // 
            this.routineCommandActivity1.Name = "routineCommandActivity1";
            this.routineCommandActivity1.RoutineResult = "Successful";
            this.routineCommandActivity1.TargetStateName = "prcAfterRasFilesUploaded";
            // 
            // setStateActivity7
            // 
            this.setStateActivity7.Name = "setStateActivity7";
            this.setStateActivity7.TargetStateName = "uiStateErr972ErrorWhileInstallingFirmware";
            // 
            // codeFailDataCollecting2
            // 
            this.codeFailDataCollecting2.Name = "codeFailDataCollecting2";
            this.codeFailDataCollecting2.ExecuteCode += new EventHandler(this.CodeFailDataCollecting);
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Activities.Add(this.faultFirmwareUpdateThroughFTPException);
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "callRoutineUploadRasFilesThroughFTP";
            // 
            // codeStartConfigurationSaving3
            // 
            this.codeStartConfigurationSaving3.Name = "codeStartConfigurationSaving3";
            this.codeStartConfigurationSaving3.ExecuteCode += new EventHandler(this.CodeStartConfigurationSaving);
            // 
            // codeSucceededDataCollecting2
            // 
            this.codeSucceededDataCollecting2.Name = "codeSucceededDataCollecting2";
            this.codeSucceededDataCollecting2.ExecuteCode += new EventHandler(this.CodeSucceedDataCollecting);
            // 
            // codePrepare
            // 
            this.codePrepare.Name = "codePrepare";
            this.codePrepare.ExecuteCode += new EventHandler(this.codePrepare_ExecuteCode);
            // 
            // callRoutineShowProgress0
            // 
            this.callRoutineShowProgress0.Name = "callRoutineShowProgress0";
            activitybind4.Name = "FirmwareUpdateThroughFTP01";
            activitybind4.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding10.ParameterName = "ModelObject";
            workflowparameterbinding10.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind4);
            workflowparameterbinding11.ParameterName = "HeaderResourceID";
            workflowparameterbinding11.Value = "UIFirmwareUpdateScenarioHeader";
            workflowparameterbinding12.ParameterName = "SubHeaderResourceID";
            workflowparameterbinding12.Value = "UIUpdatingFirmwareSubHeader";
            this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding10);
            this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding11);
            this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding12);
            this.callRoutineShowProgress0.RoutineType = typeof(ShowProgressStateRoutine);
            // 
            // codeStartDataCollecting1
            // 
            this.codeStartDataCollecting1.Name = "codeStartDataCollecting1";
            this.codeStartDataCollecting1.ExecuteCode += new EventHandler(this.CodeStartDataCollecting);
            // 
            // ifElseUpdateFirmware
            // 
            this.ifElseUpdateFirmware.Activities.Add(this.ifDoNotUpdateFirmware);
            this.ifElseUpdateFirmware.Activities.Add(this.elseIfUpdateFirmware);
            this.ifElseUpdateFirmware.Name = "ifElseUpdateFirmware";
            // 
            // uiCommandActivity9
            // 
            this.uiCommandActivity9.Command = "Next";
            this.uiCommandActivity9.Name = "uiCommandActivity9";
            this.uiCommandActivity9.TargetStateName = "prcPrepare";
            // 
            // ifElseActivity1
            // 
            this.ifElseActivity1.Activities.Add(this.ifRasVersionCorrectForUpdatedFirmware);
            this.ifElseActivity1.Activities.Add(this.ifElse);
            this.ifElseActivity1.Name = "ifElseActivity1";
            // 
            // uiCommandActivity10
            // 
            this.uiCommandActivity10.Command = "Next";
            this.uiCommandActivity10.Name = "uiCommandActivity10";
            this.uiCommandActivity10.TargetStateName = "prcCompleted";
            // 
            // uiCommandActivity3
            // 
            this.uiCommandActivity3.Command = "Next";
            this.uiCommandActivity3.DoClearHistory = true;
            this.uiCommandActivity3.Name = "uiCommandActivity3";
            this.uiCommandActivity3.TargetStateName = "prcCompleted";
            // 
            // setStateActivity15
            // 
            this.setStateActivity15.Name = "setStateActivity15";
            this.setStateActivity15.TargetStateName = "callRoutineWaitDeviceRestarted1";
            // 
            // codeAfterRasFilesUploaded
            // 
            this.codeAfterRasFilesUploaded.Name = "codeAfterRasFilesUploaded";
            this.codeAfterRasFilesUploaded.ExecuteCode += new EventHandler(this.codeAfterRasFilesUploaded_ExecuteCode);
            // 
            // prcStart
            // 
            this.prcStart.Activities.Add(this.codeInit);
            this.prcStart.Activities.Add(this.setStateActivity1);
            this.prcStart.Name = "prcStart";
            // 
            // uiStateDeviceFirmwareCanBeUpdated
            // 
            activitybind5.Name = "FirmwareUpdateThroughFTP01";
            activitybind5.Path = "ScenarioModel";
            this.uiStateDeviceFirmwareCanBeUpdated.Activities.Add(this.uiCommandActivity1);
            this.uiStateDeviceFirmwareCanBeUpdated.Activities.Add(this.uiCommandActivity2);
            this.uiStateDeviceFirmwareCanBeUpdated.DataTemplateKey = "DeviceFirmwareCanBeUpdatedView";
            this.uiStateDeviceFirmwareCanBeUpdated.DoAddToHistory = true;
            this.uiStateDeviceFirmwareCanBeUpdated.HeaderResourceId = "UIFirmwareUpdateScenarioHeader";
            this.uiStateDeviceFirmwareCanBeUpdated.IsBackAllowed = false;
            this.uiStateDeviceFirmwareCanBeUpdated.Name = "uiStateDeviceFirmwareCanBeUpdated";
            this.uiStateDeviceFirmwareCanBeUpdated.SubHeaderResourceId = "UIUpdatingFirmwareSubHeader";
            this.uiStateDeviceFirmwareCanBeUpdated.ViewModelKey = "DeviceFirmwareCanBeUpdatedViewModel";
            this.uiStateDeviceFirmwareCanBeUpdated.SetBinding(UIStateActivity.ModelObjectProperty, activitybind5);
            // 
            // prcShowProgress
            // 
            this.prcShowProgress.Activities.Add(this.callRoutineShowProgress1);
            this.prcShowProgress.Name = "prcShowProgress";
            // 
            // prcReResolveDevice
            // 
            this.prcReResolveDevice.Activities.Add(this.codeReResolveDevice);
            this.prcReResolveDevice.Activities.Add(this.setStateActivity9);
            this.prcReResolveDevice.Activities.Add(this.faultHandlersActivity2);
            this.prcReResolveDevice.Name = "prcReResolveDevice";
            // 
            // uiStateErrTelnetConnectionLost2
            // 
            activitybind6.Name = "FirmwareUpdateThroughFTP01";
            activitybind6.Path = "ScenarioModel.ErrorAndInfoMessages.Err022TelnetDeviceConnectionFailed";
            this.uiStateErrTelnetConnectionLost2.Activities.Add(this.uiCommandActivity4);
            this.uiStateErrTelnetConnectionLost2.Activities.Add(this.uiCommandActivity8);
            this.uiStateErrTelnetConnectionLost2.DataTemplateKey = "ErrorInfoView";
            this.uiStateErrTelnetConnectionLost2.DoAddToHistory = true;
            this.uiStateErrTelnetConnectionLost2.HeaderResourceId = "UIFirmwareUpdateScenarioHeader";
            this.uiStateErrTelnetConnectionLost2.IsBackAllowed = false;
            this.uiStateErrTelnetConnectionLost2.Name = "uiStateErrTelnetConnectionLost2";
            this.uiStateErrTelnetConnectionLost2.SubHeaderResourceId = null;
            this.uiStateErrTelnetConnectionLost2.ViewModelKey = "ErrorInfoViewModel";
            this.uiStateErrTelnetConnectionLost2.SetBinding(UIStateActivity.ModelObjectProperty, activitybind6);
            // 
            // prcRetryWaitDeviceRestarted2
            // 
            this.prcRetryWaitDeviceRestarted2.Activities.Add(this.callRoutineShowProgress3);
            this.prcRetryWaitDeviceRestarted2.Activities.Add(this.codeStartConfigurationSaving2);
            this.prcRetryWaitDeviceRestarted2.Activities.Add(this.setStateActivity6);
            this.prcRetryWaitDeviceRestarted2.Name = "prcRetryWaitDeviceRestarted2";
            // 
            // callRoutineWaitDeviceRestarted2
            // 
            this.callRoutineWaitDeviceRestarted2.Activities.Add(this.routineCommandActivity7);
            this.callRoutineWaitDeviceRestarted2.Activities.Add(this.routineCommandActivity8);
            this.callRoutineWaitDeviceRestarted2.Name = "callRoutineWaitDeviceRestarted2";
            activitybind7.Name = "FirmwareUpdateThroughFTP01";
            activitybind7.Path = "ScenarioModel.DeviceToConfigure.IPAddress";
            workflowparameterbinding13.ParameterName = "IPAddress";
            workflowparameterbinding13.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind7);
            workflowparameterbinding14.ParameterName = "Port";
            workflowparameterbinding14.Value = 21;
            activitybind8.Name = "FirmwareUpdateThroughFTP01";
            activitybind8.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding15.ParameterName = "Progress";
            workflowparameterbinding15.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind8);
            workflowparameterbinding16.ParameterName = "WaitSecondsBeforeCheck";
            workflowparameterbinding16.Value = 60;
            this.callRoutineWaitDeviceRestarted2.ParameterBindings.Add(workflowparameterbinding13);
            this.callRoutineWaitDeviceRestarted2.ParameterBindings.Add(workflowparameterbinding14);
            this.callRoutineWaitDeviceRestarted2.ParameterBindings.Add(workflowparameterbinding15);
            this.callRoutineWaitDeviceRestarted2.ParameterBindings.Add(workflowparameterbinding16);
            this.callRoutineWaitDeviceRestarted2.RoutineType = typeof(WaitDeviceIsAvailableStateRoutine);
            // 
            // callRoutineUploadRomFilesThroughFTP
            // 
            this.callRoutineUploadRomFilesThroughFTP.Activities.Add(this.routineCommandActivity5);
            this.callRoutineUploadRomFilesThroughFTP.Activities.Add(this.routineCommandActivity6);
            this.callRoutineUploadRomFilesThroughFTP.Name = "callRoutineUploadRomFilesThroughFTP";
            activitybind9.Name = "FirmwareUpdateThroughFTP01";
            activitybind9.Path = "ScenarioModel.RomFilesToUpload";
            workflowparameterbinding17.ParameterName = "FilesToUpload";
            workflowparameterbinding17.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind9);
            activitybind10.Name = "FirmwareUpdateThroughFTP01";
            activitybind10.Path = "ScenarioModel.DeviceToConfigure";
            workflowparameterbinding18.ParameterName = "TargetFTPDevice";
            workflowparameterbinding18.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind10);
            activitybind11.Name = "FirmwareUpdateThroughFTP01";
            activitybind11.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding19.ParameterName = "Progress";
            workflowparameterbinding19.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind11);
            this.callRoutineUploadRomFilesThroughFTP.ParameterBindings.Add(workflowparameterbinding17);
            this.callRoutineUploadRomFilesThroughFTP.ParameterBindings.Add(workflowparameterbinding18);
            this.callRoutineUploadRomFilesThroughFTP.ParameterBindings.Add(workflowparameterbinding19);
            this.callRoutineUploadRomFilesThroughFTP.RoutineType = typeof(UploadFilesToDeviceThroughFTP);
            // 
            // prcCheckRequireRomUpload
            // 
            this.prcCheckRequireRomUpload.Activities.Add(this.ifElseRomFilesExist);
            this.prcCheckRequireRomUpload.Name = "prcCheckRequireRomUpload";
            // 
            // uiStateErrTelnetConnectionLost1
            // 
            activitybind12.Name = "FirmwareUpdateThroughFTP01";
            activitybind12.Path = "ScenarioModel.ErrorAndInfoMessages.Err022TelnetDeviceConnectionFailed";
            this.uiStateErrTelnetConnectionLost1.Activities.Add(this.uiCommandActivity6);
            this.uiStateErrTelnetConnectionLost1.Activities.Add(this.uiCommandActivity7);
            this.uiStateErrTelnetConnectionLost1.DataTemplateKey = "ErrorInfoView";
            this.uiStateErrTelnetConnectionLost1.DoAddToHistory = true;
            this.uiStateErrTelnetConnectionLost1.HeaderResourceId = "UIFirmwareUpdateScenarioHeader";
            this.uiStateErrTelnetConnectionLost1.IsBackAllowed = false;
            this.uiStateErrTelnetConnectionLost1.Name = "uiStateErrTelnetConnectionLost1";
            this.uiStateErrTelnetConnectionLost1.SubHeaderResourceId = null;
            this.uiStateErrTelnetConnectionLost1.ViewModelKey = "ErrorInfoViewModel";
            this.uiStateErrTelnetConnectionLost1.SetBinding(UIStateActivity.ModelObjectProperty, activitybind12);
            // 
            // callRoutineWaitDeviceRestarted1
            // 
            this.callRoutineWaitDeviceRestarted1.Activities.Add(this.routineCommandActivity3);
            this.callRoutineWaitDeviceRestarted1.Activities.Add(this.routineCommandActivity4);
            this.callRoutineWaitDeviceRestarted1.Name = "callRoutineWaitDeviceRestarted1";
            activitybind13.Name = "FirmwareUpdateThroughFTP01";
            activitybind13.Path = "ScenarioModel.DeviceToConfigure.IPAddress";
            workflowparameterbinding20.ParameterName = "IPAddress";
            workflowparameterbinding20.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind13);
            workflowparameterbinding21.ParameterName = "Port";
            workflowparameterbinding21.Value = 21;
            activitybind14.Name = "FirmwareUpdateThroughFTP01";
            activitybind14.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding22.ParameterName = "Progress";
            workflowparameterbinding22.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind14);
            workflowparameterbinding23.ParameterName = "WaitSecondsBeforeCheck";
            workflowparameterbinding23.Value = 60;
            this.callRoutineWaitDeviceRestarted1.ParameterBindings.Add(workflowparameterbinding20);
            this.callRoutineWaitDeviceRestarted1.ParameterBindings.Add(workflowparameterbinding21);
            this.callRoutineWaitDeviceRestarted1.ParameterBindings.Add(workflowparameterbinding22);
            this.callRoutineWaitDeviceRestarted1.ParameterBindings.Add(workflowparameterbinding23);
            this.callRoutineWaitDeviceRestarted1.RoutineType = typeof(WaitDeviceIsAvailableStateRoutine);
            // 
            // prcRetryWaitDeviceRestarted1
            // 
            this.prcRetryWaitDeviceRestarted1.Activities.Add(this.codeStartConfigurationSaving1);
            this.prcRetryWaitDeviceRestarted1.Activities.Add(this.callRoutineShowProgress2);
            this.prcRetryWaitDeviceRestarted1.Activities.Add(this.setStateActivity5);
            this.prcRetryWaitDeviceRestarted1.Name = "prcRetryWaitDeviceRestarted1";
            // 
            // uiStateErr972ErrorWhileInstallingFirmware
            // 
            activitybind15.Name = "FirmwareUpdateThroughFTP01";
            activitybind15.Path = "ScenarioModel.ErrorAndInfoMessages.Err972ErrorWhileInstallingFirmware";
            this.uiStateErr972ErrorWhileInstallingFirmware.Activities.Add(this.uiCommandActivity5);
            this.uiStateErr972ErrorWhileInstallingFirmware.DataTemplateKey = "ErrorInfoView";
            this.uiStateErr972ErrorWhileInstallingFirmware.DoAddToHistory = true;
            this.uiStateErr972ErrorWhileInstallingFirmware.HeaderResourceId = "UIFirmwareUpdateScenarioHeader";
            this.uiStateErr972ErrorWhileInstallingFirmware.IsBackAllowed = false;
            this.uiStateErr972ErrorWhileInstallingFirmware.Name = "uiStateErr972ErrorWhileInstallingFirmware";
            this.uiStateErr972ErrorWhileInstallingFirmware.SubHeaderResourceId = null;
            this.uiStateErr972ErrorWhileInstallingFirmware.ViewModelKey = "ErrorInfoViewModel";
            this.uiStateErr972ErrorWhileInstallingFirmware.SetBinding(UIStateActivity.ModelObjectProperty, activitybind15);
            // 
            // callRoutineUploadRasFilesThroughFTP
            // 
            this.callRoutineUploadRasFilesThroughFTP.Activities.Add(this.routineCommandActivity1);
            this.callRoutineUploadRasFilesThroughFTP.Activities.Add(this.routineCommandActivity2);
            this.callRoutineUploadRasFilesThroughFTP.Name = "callRoutineUploadRasFilesThroughFTP";
            activitybind16.Name = "FirmwareUpdateThroughFTP01";
            activitybind16.Path = "ScenarioModel.RasFilesToUpload";
            workflowparameterbinding24.ParameterName = "FilesToUpload";
            workflowparameterbinding24.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind16);
            activitybind17.Name = "FirmwareUpdateThroughFTP01";
            activitybind17.Path = "ScenarioModel.DeviceToConfigure";
            workflowparameterbinding25.ParameterName = "TargetFTPDevice";
            workflowparameterbinding25.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind17);
            activitybind18.Name = "FirmwareUpdateThroughFTP01";
            activitybind18.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding26.ParameterName = "Progress";
            workflowparameterbinding26.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind18);
            this.callRoutineUploadRasFilesThroughFTP.ParameterBindings.Add(workflowparameterbinding24);
            this.callRoutineUploadRasFilesThroughFTP.ParameterBindings.Add(workflowparameterbinding25);
            this.callRoutineUploadRasFilesThroughFTP.ParameterBindings.Add(workflowparameterbinding26);
            this.callRoutineUploadRasFilesThroughFTP.RoutineType = typeof(UploadFilesToDeviceThroughFTP);
            // 
            // prcPrepareFailed
            // 
            this.prcPrepareFailed.Activities.Add(this.codeFailDataCollecting2);
            this.prcPrepareFailed.Activities.Add(this.setStateActivity7);
            this.prcPrepareFailed.Name = "prcPrepareFailed";
            // 
            // prcPrepare
            // 
            this.prcPrepare.Activities.Add(this.codeStartDataCollecting1);
            this.prcPrepare.Activities.Add(this.callRoutineShowProgress0);
            this.prcPrepare.Activities.Add(this.codePrepare);
            this.prcPrepare.Activities.Add(this.codeSucceededDataCollecting2);
            this.prcPrepare.Activities.Add(this.codeStartConfigurationSaving3);
            this.prcPrepare.Activities.Add(this.setStateActivity2);
            this.prcPrepare.Activities.Add(this.faultHandlersActivity1);
            this.prcPrepare.Name = "prcPrepare";
            // 
            // prcUpdateFirmwareSwitch
            // 
            this.prcUpdateFirmwareSwitch.Activities.Add(this.ifElseUpdateFirmware);
            this.prcUpdateFirmwareSwitch.Name = "prcUpdateFirmwareSwitch";
            // 
            // uiStateReadyToStart
            // 
            activitybind19.Name = "FirmwareUpdateThroughFTP01";
            activitybind19.Path = "ScenarioModel.ErrorAndInfoMessages.InfoFirmwareUpdateReadyToStart";
            this.uiStateReadyToStart.Activities.Add(this.uiCommandActivity9);
            this.uiStateReadyToStart.DataTemplateKey = "ErrorInfoView";
            this.uiStateReadyToStart.DoAddToHistory = true;
            this.uiStateReadyToStart.HeaderResourceId = "UIFirmwareUpdateScenarioHeader";
            this.uiStateReadyToStart.IsBackAllowed = true;
            this.uiStateReadyToStart.Name = "uiStateReadyToStart";
            this.uiStateReadyToStart.SubHeaderResourceId = null;
            this.uiStateReadyToStart.ViewModelKey = "ErrorInfoViewModel";
            this.uiStateReadyToStart.SetBinding(UIStateActivity.ModelObjectProperty, activitybind19);
            // 
            // prcCheckIfRASVersionCorrect
            // 
            this.prcCheckIfRASVersionCorrect.Activities.Add(this.ifElseActivity1);
            this.prcCheckIfRASVersionCorrect.Name = "prcCheckIfRASVersionCorrect";
            // 
            // uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated
            // 
            activitybind20.Name = "FirmwareUpdateThroughFTP01";
            activitybind20.Path = "ScenarioModel.ErrorAndInfoMessages.Err974FirmwareUploadedButDeviceFirmwareNotUpdated";
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.Activities.Add(this.uiCommandActivity10);
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.DataTemplateKey = "ErrorInfoView";
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.DoAddToHistory = true;
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.HeaderResourceId = "UIFirmwareUpdateScenarioHeader";
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.IsBackAllowed = false;
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.Name = "uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated";
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.SubHeaderResourceId = null;
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.ViewModelKey = "ErrorInfoViewModel";
            this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated.SetBinding(UIStateActivity.ModelObjectProperty, activitybind20);
            // 
            // prcCompleted
            // 
            this.prcCompleted.Name = "prcCompleted";
            // 
            // uiStateFirmwareUpdateSucessfullyCompleted
            // 
            activitybind21.Name = "FirmwareUpdateThroughFTP01";
            activitybind21.Path = "ScenarioModel.ErrorAndInfoMessages.InfoFirmwareUpdatedSuccessfully";
            this.uiStateFirmwareUpdateSucessfullyCompleted.Activities.Add(this.uiCommandActivity3);
            this.uiStateFirmwareUpdateSucessfullyCompleted.DataTemplateKey = "ErrorInfoView";
            this.uiStateFirmwareUpdateSucessfullyCompleted.DoAddToHistory = true;
            this.uiStateFirmwareUpdateSucessfullyCompleted.HeaderResourceId = "UIFirmwareUpdateScenarioHeader";
            this.uiStateFirmwareUpdateSucessfullyCompleted.IsBackAllowed = false;
            this.uiStateFirmwareUpdateSucessfullyCompleted.Name = "uiStateFirmwareUpdateSucessfullyCompleted";
            this.uiStateFirmwareUpdateSucessfullyCompleted.SubHeaderResourceId = null;
            this.uiStateFirmwareUpdateSucessfullyCompleted.ViewModelKey = "ErrorInfoViewModel";
            this.uiStateFirmwareUpdateSucessfullyCompleted.SetBinding(UIStateActivity.ModelObjectProperty, activitybind21);
            // 
            // prcAfterRasFilesUploaded
            // 
            this.prcAfterRasFilesUploaded.Activities.Add(this.codeAfterRasFilesUploaded);
            this.prcAfterRasFilesUploaded.Activities.Add(this.setStateActivity15);
            this.prcAfterRasFilesUploaded.Name = "prcAfterRasFilesUploaded";
            // 
            // FirmwareUpdateThroughFTP01
            // 
            this.Activities.Add(this.prcAfterRasFilesUploaded);
            this.Activities.Add(this.uiStateFirmwareUpdateSucessfullyCompleted);
            this.Activities.Add(this.prcCompleted);
            this.Activities.Add(this.uiStateErr974FirmwareUploadedButDeviceFirmwareNotUpdated);
            this.Activities.Add(this.prcCheckIfRASVersionCorrect);
            this.Activities.Add(this.uiStateReadyToStart);
            this.Activities.Add(this.prcUpdateFirmwareSwitch);
            this.Activities.Add(this.prcPrepare);
            this.Activities.Add(this.prcPrepareFailed);
            this.Activities.Add(this.callRoutineUploadRasFilesThroughFTP);
            this.Activities.Add(this.uiStateErr972ErrorWhileInstallingFirmware);
            this.Activities.Add(this.prcRetryWaitDeviceRestarted1);
            this.Activities.Add(this.callRoutineWaitDeviceRestarted1);
            this.Activities.Add(this.uiStateErrTelnetConnectionLost1);
            this.Activities.Add(this.prcCheckRequireRomUpload);
            this.Activities.Add(this.callRoutineUploadRomFilesThroughFTP);
            this.Activities.Add(this.callRoutineWaitDeviceRestarted2);
            this.Activities.Add(this.prcRetryWaitDeviceRestarted2);
            this.Activities.Add(this.uiStateErrTelnetConnectionLost2);
            this.Activities.Add(this.prcReResolveDevice);
            this.Activities.Add(this.prcShowProgress);
            this.Activities.Add(this.uiStateDeviceFirmwareCanBeUpdated);
            this.Activities.Add(this.prcStart);
            this.CompletedStateName = "prcCompleted";
            this.InitialStateName = "prcStart";
            this.Name = "FirmwareUpdateThroughFTP01";
            this.CanModifyActivities = false;
        }
    }
}
