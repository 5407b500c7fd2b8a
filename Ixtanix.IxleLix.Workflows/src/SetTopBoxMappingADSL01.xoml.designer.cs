namespace Ixtanix.IxleLix.Workflows
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using Ixtanix.UIDrivenStateMachine;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
    using Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping;
    using Ixtanix.IxleLix.Domain.Telnet;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.IxleLix.Resources;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;

    [System.Workflow.ComponentModel.Compiler.WorkflowMarkupSourceAttribute(@"D:\Data\Build\Temp\Sources\Setup-Current-Version\ReleaseBranch-2.03\Source\IxleLix\Ixtanix.IxleLix.Workflows\SetTopBoxMappingADSL01.xoml", "D05AAA462A86AD46FAA7EC8A616FF74E")]
    public partial class SetTopBoxMappingADSL01 : Ixtanix.UIDrivenStateMachine.UIDrivenStateMachineActivity
    {
        #region Designer generated code
    
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
			System.Workflow.Activities.CodeCondition ifOnlyInternetPVCExistsCondition = new System.Workflow.Activities.CodeCondition();
			System.Workflow.Activities.CodeCondition ifRequiredPVCsAreCreatedCondition = new System.Workflow.Activities.CodeCondition();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding5 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding6 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding8 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding9 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding10 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding11 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding12 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding13 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding14 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding15 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding16 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding17 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding18 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding19 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding20 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding21 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding22 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding23 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding24 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding25 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding26 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding27 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding28 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
			this.setStateActivity5 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity6 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity4 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity9 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.setStateActivity8 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.ifNoWellKnownRequiredPVCs = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifOnlyInternetPVCExists = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifRequiredPVCsExist = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifElseBranchActivity2 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ifOnImagePortMappingPossible = new System.Workflow.Activities.IfElseBranchActivity();
			this.routineCommandActivity2 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity1 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.ifElseActivity1 = new System.Workflow.Activities.IfElseActivity();
			this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity5 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.routineCommandActivity6 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity5 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity4 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.routineCommandActivity3 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
			this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity1 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineGenerateSetupCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.codeCreateGroups = new System.Workflow.Activities.CodeActivity();
			this.StartConfigurationSavingCode = new System.Workflow.Activities.CodeActivity();
			this.SucceedDataCollectingCode = new System.Workflow.Activities.CodeActivity();
			this.callRoutineShowProgress2 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.uiCommandActivity12 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity13 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity25 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineShowProgress3 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.setStateActivity3 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.codeOnFailed = new System.Workflow.Activities.CodeActivity();
			this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.setStateActivity7 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.codeOnSuccessfull = new System.Workflow.Activities.CodeActivity();
			this.uiCommandActivity7 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity6 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.ifElseActivity2 = new System.Workflow.Activities.IfElseActivity();
			this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineInitTelnetClient = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.StartDataCollectingCode = new System.Workflow.Activities.CodeActivity();
			this.callRoutineShowProgress1 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.codeInit = new System.Workflow.Activities.CodeActivity();
			this.uiCommandActivity92 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.uiCommandActivity91 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
			this.prcRetryPrepareSetState = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
			this.callRoutineShowProgress5 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
			this.callGetPortMappingConfiguredPVCDataStateRoutine = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
			this.prcCheckRequiredPVCsExist = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiErrNoRequiredPVCInDevice = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.uiErrProviderDoesntProvideIpTvService = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.callRoutineExecuteTelnetCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
			this.uiStateSelectMappingPort = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcPrepareForConfiguration = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcCompleted = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiErrExecuteTelnetCommandsConnectionLost = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcRetryExecuteTelnetCommands = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcFailed = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiStateConfigurationSucceeded = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcSucceeded = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiStateSelectPortMappingPortOnImage = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcSwitchPortMappingViewModel = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.prcStart = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			this.uiErrPrepareTelnetCommandsConnectionLost = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
			this.prcRetryPrepare = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
			// 
			// setStateActivity5
			// 
			this.setStateActivity5.Name = "setStateActivity5";
			this.setStateActivity5.TargetStateName = "uiErrNoRequiredPVCInDevice";
			// 
			// setStateActivity6
			// 
			this.setStateActivity6.Name = "setStateActivity6";
			this.setStateActivity6.TargetStateName = "uiErrProviderDoesntProvideIpTvService";
			// 
			// setStateActivity4
			// 
			this.setStateActivity4.Name = "setStateActivity4";
			this.setStateActivity4.TargetStateName = "prcSwitchPortMappingViewModel";
			// 
			// setStateActivity9
			// 
			this.setStateActivity9.Name = "setStateActivity9";
			this.setStateActivity9.TargetStateName = "uiStateSelectMappingPort";
			// 
			// setStateActivity8
			// 
			this.setStateActivity8.Name = "setStateActivity8";
			this.setStateActivity8.TargetStateName = "uiStateSelectPortMappingPortOnImage";
			// 
			// ifNoWellKnownRequiredPVCs
			// 
			this.ifNoWellKnownRequiredPVCs.Activities.Add(this.setStateActivity5);
			this.ifNoWellKnownRequiredPVCs.Name = "ifNoWellKnownRequiredPVCs";
			// 
			// ifOnlyInternetPVCExists
			// 
			this.ifOnlyInternetPVCExists.Activities.Add(this.setStateActivity6);
			ifOnlyInternetPVCExistsCondition.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IfOnlyInternetPVCExistsCondition);
			this.ifOnlyInternetPVCExists.Condition = ifOnlyInternetPVCExistsCondition;
			this.ifOnlyInternetPVCExists.Name = "ifOnlyInternetPVCExists";
			// 
			// ifRequiredPVCsExist
			// 
			this.ifRequiredPVCsExist.Activities.Add(this.setStateActivity4);
			ifRequiredPVCsAreCreatedCondition.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IfRequiredPVCsAreCreated);
			this.ifRequiredPVCsExist.Condition = ifRequiredPVCsAreCreatedCondition;
			this.ifRequiredPVCsExist.Name = "ifRequiredPVCsExist";
			// 
			// ifElseBranchActivity2
			// 
			this.ifElseBranchActivity2.Activities.Add(this.setStateActivity9);
			this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
			// 
			// ifOnImagePortMappingPossible
			// 
			this.ifOnImagePortMappingPossible.Activities.Add(this.setStateActivity8);
			codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IfMappingOnBackPanelImagePossible);
			this.ifOnImagePortMappingPossible.Condition = codecondition1;
			this.ifOnImagePortMappingPossible.Name = "ifOnImagePortMappingPossible";
			// 
			// routineCommandActivity2
			// 
			this.routineCommandActivity2.Name = "routineCommandActivity2";
			this.routineCommandActivity2.RoutineResult = "Failed";
			this.routineCommandActivity2.TargetStateName = "uiErrPrepareTelnetCommandsConnectionLost";
			// 
			// routineCommandActivity1
			// 
			this.routineCommandActivity1.Name = "routineCommandActivity1";
			this.routineCommandActivity1.RoutineResult = "Successful";
			this.routineCommandActivity1.TargetStateName = "prcCheckRequiredPVCsExist";
			// 
			// ifElseActivity1
			// 
			this.ifElseActivity1.Activities.Add(this.ifRequiredPVCsExist);
			this.ifElseActivity1.Activities.Add(this.ifOnlyInternetPVCExists);
			this.ifElseActivity1.Activities.Add(this.ifNoWellKnownRequiredPVCs);
			this.ifElseActivity1.Name = "ifElseActivity1";
			// 
			// uiCommandActivity2
			// 
			this.uiCommandActivity2.Command = "Cancel";
			this.uiCommandActivity2.Name = "uiCommandActivity2";
			this.uiCommandActivity2.TargetStateName = "prcFailed";
			// 
			// uiCommandActivity5
			// 
			this.uiCommandActivity5.Command = "Cancel";
			this.uiCommandActivity5.Name = "uiCommandActivity5";
			this.uiCommandActivity5.TargetStateName = "prcFailed";
			// 
			// routineCommandActivity6
			// 
			this.routineCommandActivity6.Name = "routineCommandActivity6";
			this.routineCommandActivity6.RoutineResult = "Successful";
			this.routineCommandActivity6.TargetStateName = "uiStateConfigurationSucceeded";
			// 
			// routineCommandActivity5
			// 
			this.routineCommandActivity5.Name = "routineCommandActivity5";
			this.routineCommandActivity5.RoutineResult = "ErrUnknownError";
			this.routineCommandActivity5.TargetStateName = "uiErrExecuteTelnetCommandsConnectionLost";
			// 
			// routineCommandActivity4
			// 
			this.routineCommandActivity4.Name = "routineCommandActivity4";
			this.routineCommandActivity4.RoutineResult = "ErrTelnetConnectionLost";
			this.routineCommandActivity4.TargetStateName = "uiErrExecuteTelnetCommandsConnectionLost";
			// 
			// routineCommandActivity3
			// 
			this.routineCommandActivity3.Name = "routineCommandActivity3";
			this.routineCommandActivity3.RoutineResult = "Canceled";
			this.routineCommandActivity3.TargetStateName = "prcCompleted";
			// 
			// uiCommandActivity4
			// 
			this.uiCommandActivity4.Command = "Cancel";
			this.uiCommandActivity4.Name = "uiCommandActivity4";
			this.uiCommandActivity4.TargetStateName = "prcFailed";
			// 
			// uiCommandActivity1
			// 
			this.uiCommandActivity1.Command = "Next";
			this.uiCommandActivity1.Name = "uiCommandActivity1";
			this.uiCommandActivity1.TargetStateName = "prcPrepareForConfiguration";
			// 
			// setStateActivity1
			// 
			this.setStateActivity1.Name = "setStateActivity1";
			this.setStateActivity1.TargetStateName = "callRoutineExecuteTelnetCommands";
			// 
			// callRoutineGenerateSetupCommands
			// 
			this.callRoutineGenerateSetupCommands.Name = "callRoutineGenerateSetupCommands";
			activitybind2.Name = "SetTopBoxMappingADSL01";
			activitybind2.Path = "ScenarioModel.AdslPart";
			workflowparameterbinding2.ParameterName = "AdslPart";
			workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind2);
			activitybind3.Name = "SetTopBoxMappingADSL01";
			activitybind3.Path = "ScenarioModel.TelnetCommands";
			workflowparameterbinding3.ParameterName = "TelnetCommandsToExecute";
			workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind3);
			activitybind4.Name = "SetTopBoxMappingADSL01";
			activitybind4.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding4.ParameterName = "CommandFactory";
			workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind4);
			activitybind5.Name = "SetTopBoxMappingADSL01";
			activitybind5.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding5.ParameterName = "TelnetClient";
			workflowparameterbinding5.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind5);
			activitybind1.Name = "SetTopBoxMappingADSL01";
			activitybind1.Path = "ScenarioModel.PortMappingGroups";
			workflowparameterbinding1.ParameterName = "PortMappingGroups";
			workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind1);
			this.callRoutineGenerateSetupCommands.ParameterBindings.Add(workflowparameterbinding2);
			this.callRoutineGenerateSetupCommands.ParameterBindings.Add(workflowparameterbinding3);
			this.callRoutineGenerateSetupCommands.ParameterBindings.Add(workflowparameterbinding4);
			this.callRoutineGenerateSetupCommands.ParameterBindings.Add(workflowparameterbinding5);
			this.callRoutineGenerateSetupCommands.ParameterBindings.Add(workflowparameterbinding1);
			this.callRoutineGenerateSetupCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping.GenerateADSLSetTopBoxMappingCommandsStateRoutine);
			// 
			// codeCreateGroups
			// 
			this.codeCreateGroups.Name = "codeCreateGroups";
			this.codeCreateGroups.ExecuteCode += new System.EventHandler(this.codeCreateGroups_ExecuteCode);
			// 
			// StartConfigurationSavingCode
			// 
			this.StartConfigurationSavingCode.Name = "StartConfigurationSavingCode";
			this.StartConfigurationSavingCode.ExecuteCode += new System.EventHandler(this.StartConfigurationSaving);
			// 
			// SucceedDataCollectingCode
			// 
			this.SucceedDataCollectingCode.Name = "SucceedDataCollectingCode";
			this.SucceedDataCollectingCode.ExecuteCode += new System.EventHandler(this.SucceedDataCollecting);
			// 
			// callRoutineShowProgress2
			// 
			this.callRoutineShowProgress2.Name = "callRoutineShowProgress2";
			workflowparameterbinding6.ParameterName = "HeaderResourceID";
			workflowparameterbinding6.Value = "ScenarioTypeSetTopBoxMappingHeader";
			activitybind6.Name = "SetTopBoxMappingADSL01";
			activitybind6.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding7.ParameterName = "ModelObject";
			workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind6);
			workflowparameterbinding8.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding8.Value = "ScenarioTypeSetTopBoxMappingProgressSubheader";
			this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding6);
			this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding7);
			this.callRoutineShowProgress2.ParameterBindings.Add(workflowparameterbinding8);
			this.callRoutineShowProgress2.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// uiCommandActivity12
			// 
			this.uiCommandActivity12.Command = "Cancel";
			this.uiCommandActivity12.Name = "uiCommandActivity12";
			this.uiCommandActivity12.TargetStateName = "prcCompleted";
			// 
			// uiCommandActivity13
			// 
			this.uiCommandActivity13.Command = "Retry";
			this.uiCommandActivity13.Name = "uiCommandActivity13";
			this.uiCommandActivity13.TargetStateName = "prcRetryExecuteTelnetCommands";
			// 
			// setStateActivity25
			// 
			this.setStateActivity25.Name = "setStateActivity25";
			this.setStateActivity25.TargetStateName = "callRoutineExecuteTelnetCommands";
			// 
			// callRoutineShowProgress3
			// 
			this.callRoutineShowProgress3.Name = "callRoutineShowProgress3";
			activitybind7.Name = "SetTopBoxMappingADSL01";
			activitybind7.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding10.ParameterName = "ModelObject";
			workflowparameterbinding10.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind7);
			workflowparameterbinding11.ParameterName = "HeaderResourceID";
			workflowparameterbinding11.Value = "ScenarioTypeSetTopBoxMappingHeader";
			workflowparameterbinding9.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding9.Value = "ScenarioTypeSetTopBoxMappingProgressSubheader";
			this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding10);
			this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding11);
			this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding9);
			this.callRoutineShowProgress3.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// setStateActivity3
			// 
			this.setStateActivity3.Name = "setStateActivity3";
			this.setStateActivity3.TargetStateName = "prcCompleted";
			// 
			// codeOnFailed
			// 
			this.codeOnFailed.Name = "codeOnFailed";
			this.codeOnFailed.ExecuteCode += new System.EventHandler(this.codeOnFailed_ExecuteCode);
			// 
			// uiCommandActivity3
			// 
			this.uiCommandActivity3.Command = "Next";
			this.uiCommandActivity3.Name = "uiCommandActivity3";
			this.uiCommandActivity3.TargetStateName = "prcSucceeded";
			// 
			// setStateActivity7
			// 
			this.setStateActivity7.Name = "setStateActivity7";
			this.setStateActivity7.TargetStateName = "prcCompleted";
			// 
			// codeOnSuccessfull
			// 
			this.codeOnSuccessfull.Name = "codeOnSuccessfull";
			this.codeOnSuccessfull.ExecuteCode += new System.EventHandler(this.codeOnSuccessfull_ExecuteCode);
			// 
			// uiCommandActivity7
			// 
			this.uiCommandActivity7.Command = "Cancel";
			this.uiCommandActivity7.Name = "uiCommandActivity7";
			this.uiCommandActivity7.TargetStateName = "prcFailed";
			// 
			// uiCommandActivity6
			// 
			this.uiCommandActivity6.Command = "Next";
			this.uiCommandActivity6.Name = "uiCommandActivity6";
			this.uiCommandActivity6.TargetStateName = "prcPrepareForConfiguration";
			// 
			// ifElseActivity2
			// 
			this.ifElseActivity2.Activities.Add(this.ifOnImagePortMappingPossible);
			this.ifElseActivity2.Activities.Add(this.ifElseBranchActivity2);
			this.ifElseActivity2.Name = "ifElseActivity2";
			// 
			// setStateActivity2
			// 
			this.setStateActivity2.Name = "setStateActivity2";
			this.setStateActivity2.TargetStateName = "callGetPortMappingConfiguredPVCDataStateRoutine";
			// 
			// callRoutineInitTelnetClient
			// 
			this.callRoutineInitTelnetClient.Name = "callRoutineInitTelnetClient";
			activitybind8.Name = "SetTopBoxMappingADSL01";
			activitybind8.Path = "ScenarioModel.DeviceToConfigure.IPAddress";
			workflowparameterbinding12.ParameterName = "IPAddress";
			workflowparameterbinding12.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind8);
			activitybind9.Name = "SetTopBoxMappingADSL01";
			activitybind9.Path = "ScenarioModel.DeviceToConfigure.Login";
			workflowparameterbinding13.ParameterName = "Login";
			workflowparameterbinding13.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind9);
			activitybind10.Name = "SetTopBoxMappingADSL01";
			activitybind10.Path = "ScenarioModel.DeviceToConfigure.Password";
			workflowparameterbinding14.ParameterName = "Password";
			workflowparameterbinding14.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind10);
			activitybind11.Name = "SetTopBoxMappingADSL01";
			activitybind11.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding15.ParameterName = "TelnetClient";
			workflowparameterbinding15.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind11);
			this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding12);
			this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding13);
			this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding14);
			this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding15);
			this.callRoutineInitTelnetClient.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.InitTelnetClientStateRoutine);
			// 
			// StartDataCollectingCode
			// 
			this.StartDataCollectingCode.Name = "StartDataCollectingCode";
			this.StartDataCollectingCode.ExecuteCode += new System.EventHandler(this.StartDataCollecting);
			// 
			// callRoutineShowProgress1
			// 
			this.callRoutineShowProgress1.Name = "callRoutineShowProgress1";
			workflowparameterbinding16.ParameterName = "HeaderResourceID";
			workflowparameterbinding16.Value = "ScenarioTypeSetTopBoxMappingHeader";
			activitybind12.Name = "SetTopBoxMappingADSL01";
			activitybind12.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding17.ParameterName = "ModelObject";
			workflowparameterbinding17.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind12);
			workflowparameterbinding18.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding18.Value = "UISetTopBoxMappingGettingCurrentDeviceConfigSubHeader";
			this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding16);
			this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding17);
			this.callRoutineShowProgress1.ParameterBindings.Add(workflowparameterbinding18);
			this.callRoutineShowProgress1.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// codeInit
			// 
			this.codeInit.Name = "codeInit";
			this.codeInit.ExecuteCode += new System.EventHandler(this.codeInit_ExecuteCode);
			// 
			// uiCommandActivity92
			// 
			this.uiCommandActivity92.Command = "Cancel";
			this.uiCommandActivity92.Name = "uiCommandActivity92";
			this.uiCommandActivity92.TargetStateName = "prcCompleted";
			// 
			// uiCommandActivity91
			// 
			this.uiCommandActivity91.Command = "Retry";
			this.uiCommandActivity91.Name = "uiCommandActivity91";
			this.uiCommandActivity91.TargetStateName = "prcRetryPrepare";
			// 
			// prcRetryPrepareSetState
			// 
			this.prcRetryPrepareSetState.Name = "prcRetryPrepareSetState";
			this.prcRetryPrepareSetState.TargetStateName = "callGetPortMappingConfiguredPVCDataStateRoutine";
			// 
			// callRoutineShowProgress5
			// 
			this.callRoutineShowProgress5.Name = "callRoutineShowProgress5";
			activitybind13.Name = "SetTopBoxMappingADSL01";
			activitybind13.Path = "ScenarioModel.ProgressModel";
			workflowparameterbinding20.ParameterName = "ModelObject";
			workflowparameterbinding20.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind13);
			workflowparameterbinding21.ParameterName = "HeaderResourceID";
			workflowparameterbinding21.Value = "ScenarioTypeSetTopBoxMappingHeader";
			workflowparameterbinding19.ParameterName = "SubHeaderResourceID";
			workflowparameterbinding19.Value = "ScenarioTypeSetTopBoxMappingProgressSubheader";
			this.callRoutineShowProgress5.ParameterBindings.Add(workflowparameterbinding20);
			this.callRoutineShowProgress5.ParameterBindings.Add(workflowparameterbinding21);
			this.callRoutineShowProgress5.ParameterBindings.Add(workflowparameterbinding19);
			this.callRoutineShowProgress5.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
			// 
			// callGetPortMappingConfiguredPVCDataStateRoutine
			// 
			this.callGetPortMappingConfiguredPVCDataStateRoutine.Activities.Add(this.routineCommandActivity1);
			this.callGetPortMappingConfiguredPVCDataStateRoutine.Activities.Add(this.routineCommandActivity2);
			this.callGetPortMappingConfiguredPVCDataStateRoutine.Name = "callGetPortMappingConfiguredPVCDataStateRoutine";
			activitybind14.Name = "SetTopBoxMappingADSL01";
			activitybind14.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding22.ParameterName = "TelnetClient";
			workflowparameterbinding22.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind14);
			activitybind15.Name = "SetTopBoxMappingADSL01";
			activitybind15.Path = "ScenarioModel.PortMappingPVCs";
			workflowparameterbinding23.ParameterName = "PortMappingPVCs";
			workflowparameterbinding23.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind15);
			activitybind16.Name = "SetTopBoxMappingADSL01";
			activitybind16.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding24.ParameterName = "CommandFactory";
			workflowparameterbinding24.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind16);
			this.callGetPortMappingConfiguredPVCDataStateRoutine.ParameterBindings.Add(workflowparameterbinding22);
			this.callGetPortMappingConfiguredPVCDataStateRoutine.ParameterBindings.Add(workflowparameterbinding23);
			this.callGetPortMappingConfiguredPVCDataStateRoutine.ParameterBindings.Add(workflowparameterbinding24);
			this.callGetPortMappingConfiguredPVCDataStateRoutine.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping.GetPortMappingConfiguredPVCDataStateRoutine);
			// 
			// prcCheckRequiredPVCsExist
			// 
			this.prcCheckRequiredPVCsExist.Activities.Add(this.ifElseActivity1);
			this.prcCheckRequiredPVCsExist.Name = "prcCheckRequiredPVCsExist";
			// 
			// uiErrNoRequiredPVCInDevice
			// 
			this.uiErrNoRequiredPVCInDevice.Activities.Add(this.uiCommandActivity2);
			this.uiErrNoRequiredPVCInDevice.DataTemplateKey = "ErrorInfoView";
			this.uiErrNoRequiredPVCInDevice.DoAddToHistory = true;
			this.uiErrNoRequiredPVCInDevice.HeaderResourceId = "ScenarioTypeSetTopBoxMappingHeader";
			this.uiErrNoRequiredPVCInDevice.IsBackAllowed = false;
			this.uiErrNoRequiredPVCInDevice.Name = "uiErrNoRequiredPVCInDevice";
			this.uiErrNoRequiredPVCInDevice.SubHeaderResourceId = null;
			this.uiErrNoRequiredPVCInDevice.ViewModelKey = "ErrorInfoViewModel";
			activitybind25.Name = "SetTopBoxMappingADSL01";
			activitybind25.Path = "ScenarioModel.ErrorMessages.Err084AdslSetTopBoxMappingNoRequiredPVC";
			this.uiErrNoRequiredPVCInDevice.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind25);
			// 
			// uiErrProviderDoesntProvideIpTvService
			// 
			this.uiErrProviderDoesntProvideIpTvService.Activities.Add(this.uiCommandActivity5);
			this.uiErrProviderDoesntProvideIpTvService.DataTemplateKey = "ErrorInfoView";
			this.uiErrProviderDoesntProvideIpTvService.DoAddToHistory = true;
			this.uiErrProviderDoesntProvideIpTvService.HeaderResourceId = "ScenarioTypeSetTopBoxMappingHeader";
			this.uiErrProviderDoesntProvideIpTvService.IsBackAllowed = false;
			this.uiErrProviderDoesntProvideIpTvService.Name = "uiErrProviderDoesntProvideIpTvService";
			this.uiErrProviderDoesntProvideIpTvService.SubHeaderResourceId = null;
			this.uiErrProviderDoesntProvideIpTvService.ViewModelKey = "ErrorInfoViewModel";
			activitybind26.Name = "SetTopBoxMappingADSL01";
			activitybind26.Path = "ScenarioModel.ErrorMessages.Err086ProviderDoesntProvideIPTVService";
			this.uiErrProviderDoesntProvideIpTvService.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind26);
			// 
			// callRoutineExecuteTelnetCommands
			// 
			this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity3);
			this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity4);
			this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity5);
			this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity6);
			this.callRoutineExecuteTelnetCommands.Name = "callRoutineExecuteTelnetCommands";
			activitybind17.Name = "SetTopBoxMappingADSL01";
			activitybind17.Path = "ScenarioModel.TelnetCommands";
			workflowparameterbinding25.ParameterName = "TelnetCommandsToExecute";
			workflowparameterbinding25.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind17);
			activitybind18.Name = "SetTopBoxMappingADSL01";
			activitybind18.Path = "CallRoutineResult";
			workflowparameterbinding26.ParameterName = "Result";
			workflowparameterbinding26.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind18);
			activitybind19.Name = "SetTopBoxMappingADSL01";
			activitybind19.Path = "ScenarioModel.TelnetClient";
			workflowparameterbinding27.ParameterName = "TelnetClient";
			workflowparameterbinding27.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind19);
			activitybind20.Name = "SetTopBoxMappingADSL01";
			activitybind20.Path = "ScenarioModel.DeviceCommandFactory";
			workflowparameterbinding28.ParameterName = "CommandFactory";
			workflowparameterbinding28.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind20);
			this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding25);
			this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding26);
			this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding27);
			this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding28);
			this.callRoutineExecuteTelnetCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ExecuteTelnetCommandsStateRoutine);
			// 
			// uiStateSelectMappingPort
			// 
			this.uiStateSelectMappingPort.Activities.Add(this.uiCommandActivity1);
			this.uiStateSelectMappingPort.Activities.Add(this.uiCommandActivity4);
			this.uiStateSelectMappingPort.DataTemplateKey = "SetTopBoxMappingView";
			this.uiStateSelectMappingPort.DoAddToHistory = true;
			this.uiStateSelectMappingPort.HeaderResourceId = "ScenarioTypeSetTopBoxMappingHeader";
			this.uiStateSelectMappingPort.IsBackAllowed = false;
			this.uiStateSelectMappingPort.Name = "uiStateSelectMappingPort";
			this.uiStateSelectMappingPort.SubHeaderResourceId = "UISelectSetTopBoxPort";
			this.uiStateSelectMappingPort.ViewModelKey = "SetTopBoxMappingViewModel";
			activitybind21.Name = "SetTopBoxMappingADSL01";
			activitybind21.Path = "ScenarioModel";
			this.uiStateSelectMappingPort.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind21);
			// 
			// prcPrepareForConfiguration
			// 
			this.prcPrepareForConfiguration.Activities.Add(this.callRoutineShowProgress2);
			this.prcPrepareForConfiguration.Activities.Add(this.SucceedDataCollectingCode);
			this.prcPrepareForConfiguration.Activities.Add(this.StartConfigurationSavingCode);
			this.prcPrepareForConfiguration.Activities.Add(this.codeCreateGroups);
			this.prcPrepareForConfiguration.Activities.Add(this.callRoutineGenerateSetupCommands);
			this.prcPrepareForConfiguration.Activities.Add(this.setStateActivity1);
			this.prcPrepareForConfiguration.Name = "prcPrepareForConfiguration";
			// 
			// prcCompleted
			// 
			this.prcCompleted.Name = "prcCompleted";
			// 
			// uiErrExecuteTelnetCommandsConnectionLost
			// 
			this.uiErrExecuteTelnetCommandsConnectionLost.Activities.Add(this.uiCommandActivity13);
			this.uiErrExecuteTelnetCommandsConnectionLost.Activities.Add(this.uiCommandActivity12);
			this.uiErrExecuteTelnetCommandsConnectionLost.DataTemplateKey = "ErrorInfoView";
			this.uiErrExecuteTelnetCommandsConnectionLost.DoAddToHistory = true;
			this.uiErrExecuteTelnetCommandsConnectionLost.HeaderResourceId = "ScenarioTypeSetTopBoxMappingHeader";
			this.uiErrExecuteTelnetCommandsConnectionLost.IsBackAllowed = false;
			this.uiErrExecuteTelnetCommandsConnectionLost.Name = "uiErrExecuteTelnetCommandsConnectionLost";
			this.uiErrExecuteTelnetCommandsConnectionLost.SubHeaderResourceId = null;
			this.uiErrExecuteTelnetCommandsConnectionLost.ViewModelKey = "ErrorInfoViewModel";
			activitybind22.Name = "SetTopBoxMappingADSL01";
			activitybind22.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
			this.uiErrExecuteTelnetCommandsConnectionLost.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind22);
			// 
			// prcRetryExecuteTelnetCommands
			// 
			this.prcRetryExecuteTelnetCommands.Activities.Add(this.callRoutineShowProgress3);
			this.prcRetryExecuteTelnetCommands.Activities.Add(this.setStateActivity25);
			this.prcRetryExecuteTelnetCommands.Name = "prcRetryExecuteTelnetCommands";
			// 
			// prcFailed
			// 
			this.prcFailed.Activities.Add(this.codeOnFailed);
			this.prcFailed.Activities.Add(this.setStateActivity3);
			this.prcFailed.Name = "prcFailed";
			// 
			// uiStateConfigurationSucceeded
			// 
			this.uiStateConfigurationSucceeded.Activities.Add(this.uiCommandActivity3);
			this.uiStateConfigurationSucceeded.DataTemplateKey = "SetTopBoxMappingADSLSuccessfulView";
			this.uiStateConfigurationSucceeded.DoAddToHistory = true;
			this.uiStateConfigurationSucceeded.HeaderResourceId = "ScenarioTypeSetTopBoxMappingSuccessfulHeader";
			this.uiStateConfigurationSucceeded.IsBackAllowed = false;
			this.uiStateConfigurationSucceeded.Name = "uiStateConfigurationSucceeded";
			this.uiStateConfigurationSucceeded.SubHeaderResourceId = "ScenarioTypeSetTopBoxMappingADSLSuccessfulSubHeader";
			this.uiStateConfigurationSucceeded.ViewModelKey = "SetTopBoxMappingViewModel";
			activitybind23.Name = "SetTopBoxMappingADSL01";
			activitybind23.Path = "ScenarioModel";
			this.uiStateConfigurationSucceeded.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind23);
			// 
			// prcSucceeded
			// 
			this.prcSucceeded.Activities.Add(this.codeOnSuccessfull);
			this.prcSucceeded.Activities.Add(this.setStateActivity7);
			this.prcSucceeded.Name = "prcSucceeded";
			// 
			// uiStateSelectPortMappingPortOnImage
			// 
			this.uiStateSelectPortMappingPortOnImage.Activities.Add(this.uiCommandActivity6);
			this.uiStateSelectPortMappingPortOnImage.Activities.Add(this.uiCommandActivity7);
			this.uiStateSelectPortMappingPortOnImage.DataTemplateKey = "SetTopBoxMappingOnImageView";
			this.uiStateSelectPortMappingPortOnImage.DoAddToHistory = true;
			this.uiStateSelectPortMappingPortOnImage.HeaderResourceId = "ScenarioTypeSetTopBoxMappingHeader";
			this.uiStateSelectPortMappingPortOnImage.IsBackAllowed = false;
			this.uiStateSelectPortMappingPortOnImage.Name = "uiStateSelectPortMappingPortOnImage";
			this.uiStateSelectPortMappingPortOnImage.SubHeaderResourceId = "UISelectSetTopBoxPort";
			this.uiStateSelectPortMappingPortOnImage.ViewModelKey = "SetTopBoxMappingOnImageViewModel";
			activitybind24.Name = "SetTopBoxMappingADSL01";
			activitybind24.Path = "ScenarioModel";
			this.uiStateSelectPortMappingPortOnImage.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind24);
			// 
			// prcSwitchPortMappingViewModel
			// 
			this.prcSwitchPortMappingViewModel.Activities.Add(this.ifElseActivity2);
			this.prcSwitchPortMappingViewModel.Name = "prcSwitchPortMappingViewModel";
			// 
			// prcStart
			// 
			this.prcStart.Activities.Add(this.codeInit);
			this.prcStart.Activities.Add(this.callRoutineShowProgress1);
			this.prcStart.Activities.Add(this.StartDataCollectingCode);
			this.prcStart.Activities.Add(this.callRoutineInitTelnetClient);
			this.prcStart.Activities.Add(this.setStateActivity2);
			this.prcStart.Name = "prcStart";
			// 
			// uiErrPrepareTelnetCommandsConnectionLost
			// 
			this.uiErrPrepareTelnetCommandsConnectionLost.Activities.Add(this.uiCommandActivity91);
			this.uiErrPrepareTelnetCommandsConnectionLost.Activities.Add(this.uiCommandActivity92);
			this.uiErrPrepareTelnetCommandsConnectionLost.DataTemplateKey = "ErrorInfoView";
			this.uiErrPrepareTelnetCommandsConnectionLost.DoAddToHistory = true;
			this.uiErrPrepareTelnetCommandsConnectionLost.HeaderResourceId = "ScenarioTypeSetTopBoxMappingHeader";
			this.uiErrPrepareTelnetCommandsConnectionLost.IsBackAllowed = false;
			this.uiErrPrepareTelnetCommandsConnectionLost.Name = "uiErrPrepareTelnetCommandsConnectionLost";
			this.uiErrPrepareTelnetCommandsConnectionLost.SubHeaderResourceId = null;
			this.uiErrPrepareTelnetCommandsConnectionLost.ViewModelKey = "ErrorInfoViewModel";
			activitybind27.Name = "SetTopBoxMappingADSL01";
			activitybind27.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
			this.uiErrPrepareTelnetCommandsConnectionLost.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind27);
			// 
			// prcRetryPrepare
			// 
			this.prcRetryPrepare.Activities.Add(this.callRoutineShowProgress5);
			this.prcRetryPrepare.Activities.Add(this.prcRetryPrepareSetState);
			this.prcRetryPrepare.Name = "prcRetryPrepare";
			// 
			// SetTopBoxMappingADSL01
			// 
			this.Activities.Add(this.prcRetryPrepare);
			this.Activities.Add(this.uiErrPrepareTelnetCommandsConnectionLost);
			this.Activities.Add(this.prcStart);
			this.Activities.Add(this.prcSwitchPortMappingViewModel);
			this.Activities.Add(this.uiStateSelectPortMappingPortOnImage);
			this.Activities.Add(this.prcSucceeded);
			this.Activities.Add(this.uiStateConfigurationSucceeded);
			this.Activities.Add(this.prcFailed);
			this.Activities.Add(this.prcRetryExecuteTelnetCommands);
			this.Activities.Add(this.uiErrExecuteTelnetCommandsConnectionLost);
			this.Activities.Add(this.prcCompleted);
			this.Activities.Add(this.prcPrepareForConfiguration);
			this.Activities.Add(this.uiStateSelectMappingPort);
			this.Activities.Add(this.callRoutineExecuteTelnetCommands);
			this.Activities.Add(this.uiErrProviderDoesntProvideIpTvService);
			this.Activities.Add(this.uiErrNoRequiredPVCInDevice);
			this.Activities.Add(this.prcCheckRequiredPVCsExist);
			this.Activities.Add(this.callGetPortMappingConfiguredPVCDataStateRoutine);
			this.CompletedStateName = "prcCompleted";
			this.InitialStateName = "prcStart";
			this.Name = "SetTopBoxMappingADSL01";
			this.CanModifyActivities = false;

		}

        #endregion

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity5;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity6;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity4;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity9;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity8;
        private System.Workflow.Activities.IfElseBranchActivity ifNoWellKnownRequiredPVCs;
        private System.Workflow.Activities.IfElseBranchActivity ifOnlyInternetPVCExists;
        private System.Workflow.Activities.IfElseBranchActivity ifRequiredPVCsExist;
        private System.Workflow.Activities.IfElseBranchActivity ifElseBranchActivity2;
        private System.Workflow.Activities.IfElseBranchActivity ifOnImagePortMappingPossible;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity2;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity1;
        private System.Workflow.Activities.IfElseActivity ifElseActivity1;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity2;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity5;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity6;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity5;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity4;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity3;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity4;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity1;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity1;
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineGenerateSetupCommands;
        private System.Workflow.Activities.CodeActivity codeCreateGroups;
        private System.Workflow.Activities.CodeActivity StartConfigurationSavingCode;
        private System.Workflow.Activities.CodeActivity SucceedDataCollectingCode;
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineShowProgress2;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity12;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity13;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity25;
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineShowProgress3;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity3;
        private System.Workflow.Activities.CodeActivity codeOnFailed;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity3;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity7;
        private System.Workflow.Activities.CodeActivity codeOnSuccessfull;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity7;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity6;
        private System.Workflow.Activities.IfElseActivity ifElseActivity2;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity2;
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineInitTelnetClient;
        private System.Workflow.Activities.CodeActivity StartDataCollectingCode;
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineShowProgress1;
        private System.Workflow.Activities.CodeActivity codeInit;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity92;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity91;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity prcRetryPrepareSetState;
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineShowProgress5;
        private Ixtanix.UIDrivenStateMachine.CallRoutineExActivity callGetPortMappingConfiguredPVCDataStateRoutine;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcCheckRequiredPVCsExist;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiErrNoRequiredPVCInDevice;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiErrProviderDoesntProvideIpTvService;
        private Ixtanix.UIDrivenStateMachine.CallRoutineExActivity callRoutineExecuteTelnetCommands;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiStateSelectMappingPort;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcPrepareForConfiguration;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcCompleted;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiErrExecuteTelnetCommandsConnectionLost;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcRetryExecuteTelnetCommands;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcFailed;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiStateConfigurationSucceeded;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcSucceeded;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiStateSelectPortMappingPortOnImage;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcSwitchPortMappingViewModel;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcStart;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity uiErrPrepareTelnetCommandsConnectionLost;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity prcRetryPrepare;
    }
}
