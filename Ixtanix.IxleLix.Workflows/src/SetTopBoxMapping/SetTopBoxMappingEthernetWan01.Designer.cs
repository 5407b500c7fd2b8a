#pragma warning disable 1591

namespace Ixtanix.IxleLix.Workflows.SetTopBoxMapping {
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using Ixtanix.UIDrivenStateMachine;
    using SetStateActivity = Ixtanix.UIDrivenStateMachine.SetStateActivity;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.IxleLix.Domain.Telnet;
    using System.Linq;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping;
    
    
    [System.Workflow.ComponentModel.Compiler.WorkflowMarkupSourceAttribute(@"D:\Data\Build\Temp\Sources\Setup-Current-Version\ReleaseBranch-2.03\Source\IxleLix\Ixtanix.IxleLix.Workflows\SetTopBoxMapping\SetTopBoxMappingEthernetWan01.xoml", "7433FAF243DC1288C0870CDE165870FC")]
    public class SetTopBoxMappingEthernetWan01 : Ixtanix.UIDrivenStateMachine.UIDrivenStateMachineActivity {
        
        private SetTopBoxMappingEthernetWanScenarioModel mScenarioModel;
        
        private SetStateActivity setStateActivity5;
        
        private SetStateActivity setStateActivity4;
        
        private IfElseBranchActivity ifElseBranchActivity2;
        
        private IfElseBranchActivity ifTurnedOff;
        
        private RoutineCommandActivity routineCommandActivity7;
        
        private RoutineCommandActivity routineCommandActivity6;
        
        private RoutineCommandActivity routineCommandActivity5;
        
        private UICommandActivity uiCommandActivity4;
        
        private UICommandActivity uiCommandActivity2;
        
        private UICommandActivity uiCommandActivity1;
        
        private SetStateActivity setStateActivity1;
        
        private CodeActivity StartConfigurationSavingCode;
        
        private CallRoutineActivity ShowProgressCode;
        
        private RoutineCommandActivity routineCommandActivity4;
        
        private RoutineCommandActivity routineCommandActivity3;
        
        private RoutineCommandActivity routineCommandActivity2;
        
        private RoutineCommandActivity routineCommandActivity1;
        
        private SetStateActivity setStateActivity3;
        
        private CodeActivity codeOnFailed;
        
        private UICommandActivity uiCommandActivity5;
        
        private IfElseActivity ifTurnedOffSwitch;
        
        private UICommandActivity uiCommandActivity6;
        
        private SetStateActivity setStateActivity2;
        
        private CodeActivity codeOnSuccessful;
        
        private UICommandActivity uiCommandActivity3;
        
        private CallRoutineExActivity GenerateTelnetCommands;
        
        private UIStateActivity ErrorUIState;
        
        private UIStateActivity GetSetTopBoxMappingUIState;
        
        private ProcessActivity ShowProgressProcess;
        
        private CallRoutineExActivity ExecuteTelnetCommands;
        
        private ProcessActivity prcFailed;
        
        private UIStateActivity TelnetClientErrorUIState;
        
        private ProcessActivity prcAfterConfigure;
        
        private UIStateActivity uiStateSuccessfullyTurnedOff;
        
        private ProcessActivity prcSucceeded;
        
        private ProcessActivity FinalState;
        
        private UIStateActivity SuccessUIState;
        
        public SetTopBoxMappingEthernetWanScenarioModel ScenarioModel {
            get {
                if ((mScenarioModel == null)) {
                    mScenarioModel = new SetTopBoxMappingEthernetWanScenarioModel();
                }
                return this.mScenarioModel;
            }
        }
        
        protected override void OnClosed(System.IServiceProvider aProvider) {
            try {
                this.mScenarioModel.TelnetClient.Disconnect();
            }
            catch (TelnetClientException e) {
                ExceptionHandlingPolicy.LogException(e);
            }
        }
        
        protected void codeOnSuccessful_ExecuteCode(object sender, System.EventArgs e) {
            this.ScenarioModel.IsScenarioSucceded = true;
            this.ScenarioModel.SendStatistics();
        }
        
        protected void codeOnFailed_ExecuteCode(object sender, System.EventArgs e) {
            this.ScenarioModel.IsScenarioSucceded = false;
            this.ScenarioModel.SendStatistics();
        }
        
        protected void ConditionIsPortMappingTurnedOff(object sender, System.Workflow.Activities.ConditionalEventArgs e) {
            bool isPortMappingTurnedOff = false;
            if (((this.ScenarioModel.SelectedWanBridge == null) 
                        || (this.ScenarioModel.SelectedWanBridge.DevicePorts == null))) {
                isPortMappingTurnedOff = true;
            }
            else {
                isPortMappingTurnedOff = (0 == System.Linq.Enumerable.Count(this.ScenarioModel.SelectedWanBridge.DevicePorts));
            }
            e.Result = isPortMappingTurnedOff;
        }
        
        protected void StartConfigurationSaving(object aSender, System.EventArgs aEventArgs) {
            this.ScenarioModel.StartConfigurationSaving();
        }
        
        public SetTopBoxMappingEthernetWan01() {
            this.InitializeComponent();
        }
        
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.Activities.CodeCondition ifTurnedOff_Condition = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding5 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding6 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding8 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding9 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding10 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding11 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding12 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding13 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            this.setStateActivity5 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity4 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.ifElseBranchActivity2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifTurnedOff = new System.Workflow.Activities.IfElseBranchActivity();
            this.routineCommandActivity7 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity6 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity5 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity1 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.StartConfigurationSavingCode = new System.Workflow.Activities.CodeActivity();
            this.ShowProgressCode = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.routineCommandActivity4 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity3 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity2 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity1 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.setStateActivity3 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeOnFailed = new System.Workflow.Activities.CodeActivity();
            this.uiCommandActivity5 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.ifTurnedOffSwitch = new System.Workflow.Activities.IfElseActivity();
            this.uiCommandActivity6 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeOnSuccessful = new System.Workflow.Activities.CodeActivity();
            this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.GenerateTelnetCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.ErrorUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.GetSetTopBoxMappingUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.ShowProgressProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.ExecuteTelnetCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.prcFailed = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.TelnetClientErrorUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcAfterConfigure = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.uiStateSuccessfullyTurnedOff = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcSucceeded = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.FinalState = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.SuccessUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            // 
            // setStateActivity5
            // 
            this.setStateActivity5.Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "SuccessUIState";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "uiStateSuccessfullyTurnedOff";
            // 
            // ifElseBranchActivity2
            // 
            this.ifElseBranchActivity2.Activities.Add(this.setStateActivity5);
            this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
            // 
            // ifTurnedOff
            // 
            this.ifTurnedOff.Activities.Add(this.setStateActivity4);
            ifTurnedOff_Condition.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionIsPortMappingTurnedOff);
            this.ifTurnedOff.Condition = ifTurnedOff_Condition;
            this.ifTurnedOff.Name = "ifTurnedOff";
            // 
            // routineCommandActivity7
            // 
            this.routineCommandActivity7.Name = "routineCommandActivity7";
            this.routineCommandActivity7.RoutineResult = "TelnetClientError";
            this.routineCommandActivity7.TargetStateName = "TelnetClientErrorUIState";
            // 
            // routineCommandActivity6
            // 
            this.routineCommandActivity6.Name = "routineCommandActivity6";
            this.routineCommandActivity6.RoutineResult = "FailedWithError";
            this.routineCommandActivity6.TargetStateName = "ErrorUIState";
            // 
            // routineCommandActivity5
            // 
            this.routineCommandActivity5.Name = "routineCommandActivity5";
            this.routineCommandActivity5.RoutineResult = "Success";
            this.routineCommandActivity5.TargetStateName = "ExecuteTelnetCommands";
            // 
            // uiCommandActivity4
            // 
            this.uiCommandActivity4.Command = "Next";
            this.uiCommandActivity4.Name = "uiCommandActivity4";
            this.uiCommandActivity4.TargetStateName = "prcFailed";
            // 
            // uiCommandActivity2
            // 
            this.uiCommandActivity2.Command = "Cancel";
            this.uiCommandActivity2.Name = "uiCommandActivity2";
            this.uiCommandActivity2.TargetStateName = "FinalState";
            // 
            // uiCommandActivity1
            // 
            this.uiCommandActivity1.Command = "Next";
            this.uiCommandActivity1.Name = "uiCommandActivity1";
            this.uiCommandActivity1.TargetStateName = "ShowProgressProcess";
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "GenerateTelnetCommands";
            // 
            // StartConfigurationSavingCode
            // 
            this.StartConfigurationSavingCode.Name = "StartConfigurationSavingCode";
            this.StartConfigurationSavingCode.ExecuteCode += new System.EventHandler(this.StartConfigurationSaving);
            // 
            // ShowProgressCode
            // 
            this.ShowProgressCode.Name = "ShowProgressCode";
            activitybind2.Name = "SetTopBoxMappingEthernetWan01";
            activitybind2.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding4.ParameterName = "ModelObject";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind2);
            workflowparameterbinding5.ParameterName = "HeaderResourceID";
            workflowparameterbinding5.Value = "ConfigurationScenarioTypeSetTopBoxMappingTitle";
            workflowparameterbinding6.ParameterName = "SubHeaderResourceID";
            workflowparameterbinding6.Value = "ScenarioTypeSetTopBoxMappingProgressSubheader";
            this.ShowProgressCode.ParameterBindings.Add(workflowparameterbinding4);
            this.ShowProgressCode.ParameterBindings.Add(workflowparameterbinding5);
            this.ShowProgressCode.ParameterBindings.Add(workflowparameterbinding6);
            this.ShowProgressCode.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
            // 
            // routineCommandActivity4
            // 
            this.routineCommandActivity4.Name = "routineCommandActivity4";
            this.routineCommandActivity4.RoutineResult = "Successful";
            this.routineCommandActivity4.TargetStateName = "prcAfterConfigure";
            // 
            // routineCommandActivity3
            // 
            this.routineCommandActivity3.Name = "routineCommandActivity3";
            this.routineCommandActivity3.RoutineResult = "ErrUnknownError";
            this.routineCommandActivity3.TargetStateName = "ErrorUIState";
            // 
            // routineCommandActivity2
            // 
            this.routineCommandActivity2.Name = "routineCommandActivity2";
            this.routineCommandActivity2.RoutineResult = "ErrTelnetConnectionLost";
            this.routineCommandActivity2.TargetStateName = "TelnetClientErrorUIState";
            // 
            // routineCommandActivity1
            // 
            this.routineCommandActivity1.Name = "routineCommandActivity1";
            this.routineCommandActivity1.RoutineResult = "Canceled";
            this.routineCommandActivity1.TargetStateName = "FinalState";
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "FinalState";
            // 
            // codeOnFailed
            // 
            this.codeOnFailed.Name = "codeOnFailed";
            this.codeOnFailed.ExecuteCode += new System.EventHandler(this.codeOnFailed_ExecuteCode);
            // 
            // uiCommandActivity5
            // 
            this.uiCommandActivity5.Command = "Next";
            this.uiCommandActivity5.Name = "uiCommandActivity5";
            this.uiCommandActivity5.TargetStateName = "FinalState";
            // 
            // ifTurnedOffSwitch
            // 
            this.ifTurnedOffSwitch.Activities.Add(this.ifTurnedOff);
            this.ifTurnedOffSwitch.Activities.Add(this.ifElseBranchActivity2);
            this.ifTurnedOffSwitch.Name = "ifTurnedOffSwitch";
            // 
            // uiCommandActivity6
            // 
            this.uiCommandActivity6.Command = "Next";
            this.uiCommandActivity6.Name = "uiCommandActivity6";
            this.uiCommandActivity6.TargetStateName = "prcSucceeded";
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "FinalState";
            // 
            // codeOnSuccessful
            // 
            this.codeOnSuccessful.Name = "codeOnSuccessful";
            this.codeOnSuccessful.ExecuteCode += new System.EventHandler(this.codeOnSuccessful_ExecuteCode);
            // 
            // uiCommandActivity3
            // 
            this.uiCommandActivity3.Command = "Next";
            this.uiCommandActivity3.Name = "uiCommandActivity3";
            this.uiCommandActivity3.TargetStateName = "prcSucceeded";
            // 
            // GenerateTelnetCommands
            // 
            this.GenerateTelnetCommands.Activities.Add(this.routineCommandActivity5);
            this.GenerateTelnetCommands.Activities.Add(this.routineCommandActivity6);
            this.GenerateTelnetCommands.Activities.Add(this.routineCommandActivity7);
            this.GenerateTelnetCommands.Name = "GenerateTelnetCommands";
            activitybind3.Name = "SetTopBoxMappingEthernetWan01";
            activitybind3.Path = "ScenarioModel.DeviceCommandFactory";
            workflowparameterbinding7.ParameterName = "CommandFactory";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind3);
            activitybind4.Name = "SetTopBoxMappingEthernetWan01";
            activitybind4.Path = "ScenarioModel";
            workflowparameterbinding8.ParameterName = "ScenarioModel";
            workflowparameterbinding8.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind4);
            activitybind5.Name = "SetTopBoxMappingEthernetWan01";
            activitybind5.Path = "ScenarioModel.TelnetClient";
            workflowparameterbinding9.ParameterName = "TelnetClient";
            workflowparameterbinding9.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind5);
            activitybind6.Name = "SetTopBoxMappingEthernetWan01";
            activitybind6.Path = "ScenarioModel.TelnetCommands";
            workflowparameterbinding10.ParameterName = "TelnetCommandsToExecute";
            workflowparameterbinding10.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind6);
            this.GenerateTelnetCommands.ParameterBindings.Add(workflowparameterbinding7);
            this.GenerateTelnetCommands.ParameterBindings.Add(workflowparameterbinding8);
            this.GenerateTelnetCommands.ParameterBindings.Add(workflowparameterbinding9);
            this.GenerateTelnetCommands.ParameterBindings.Add(workflowparameterbinding10);
            this.GenerateTelnetCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping.GenerateSetTopBoxMappingEthernetWanCommands);
            // 
            // ErrorUIState
            // 
            this.ErrorUIState.Activities.Add(this.uiCommandActivity4);
            this.ErrorUIState.DataTemplateKey = "ErrorInfoView";
            this.ErrorUIState.DoAddToHistory = true;
            this.ErrorUIState.HeaderResourceId = "ConfigurationScenarioTypeSetTopBoxMappingTitle";
            this.ErrorUIState.IsBackAllowed = true;
            this.ErrorUIState.Name = "ErrorUIState";
            this.ErrorUIState.SubHeaderResourceId = null;
            this.ErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            activitybind7.Name = "SetTopBoxMappingEthernetWan01";
            activitybind7.Path = "ScenarioModel.ErrorMessageInfo";
            this.ErrorUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind7);
            // 
            // GetSetTopBoxMappingUIState
            // 
            this.GetSetTopBoxMappingUIState.Activities.Add(this.uiCommandActivity1);
            this.GetSetTopBoxMappingUIState.Activities.Add(this.uiCommandActivity2);
            this.GetSetTopBoxMappingUIState.DataTemplateKey = "GetSetTopBoxMappingView";
            this.GetSetTopBoxMappingUIState.DoAddToHistory = true;
            this.GetSetTopBoxMappingUIState.HeaderResourceId = "ConfigurationScenarioTypeSetTopBoxMappingTitle";
            this.GetSetTopBoxMappingUIState.IsBackAllowed = false;
            this.GetSetTopBoxMappingUIState.Name = "GetSetTopBoxMappingUIState";
            this.GetSetTopBoxMappingUIState.SubHeaderResourceId = "UISelectSetTopBoxPort";
            this.GetSetTopBoxMappingUIState.ViewModelKey = "GetSetTopBoxMappingViewModel";
            activitybind8.Name = "SetTopBoxMappingEthernetWan01";
            activitybind8.Path = "ScenarioModel";
            this.GetSetTopBoxMappingUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind8);
            // 
            // ShowProgressProcess
            // 
            this.ShowProgressProcess.Activities.Add(this.ShowProgressCode);
            this.ShowProgressProcess.Activities.Add(this.StartConfigurationSavingCode);
            this.ShowProgressProcess.Activities.Add(this.setStateActivity1);
            this.ShowProgressProcess.Name = "ShowProgressProcess";
            // 
            // ExecuteTelnetCommands
            // 
            this.ExecuteTelnetCommands.Activities.Add(this.routineCommandActivity1);
            this.ExecuteTelnetCommands.Activities.Add(this.routineCommandActivity2);
            this.ExecuteTelnetCommands.Activities.Add(this.routineCommandActivity3);
            this.ExecuteTelnetCommands.Activities.Add(this.routineCommandActivity4);
            this.ExecuteTelnetCommands.Name = "ExecuteTelnetCommands";
            activitybind9.Name = "SetTopBoxMappingEthernetWan01";
            activitybind9.Path = "ScenarioModel.DeviceCommandFactory";
            workflowparameterbinding11.ParameterName = "CommandFactory";
            workflowparameterbinding11.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind9);
            activitybind10.Name = "SetTopBoxMappingEthernetWan01";
            activitybind10.Path = "ScenarioModel.TelnetClient";
            workflowparameterbinding12.ParameterName = "TelnetClient";
            workflowparameterbinding12.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind10);
            activitybind11.Name = "SetTopBoxMappingEthernetWan01";
            activitybind11.Path = "ScenarioModel.TelnetCommands";
            workflowparameterbinding13.ParameterName = "TelnetCommandsToExecute";
            workflowparameterbinding13.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind11);
            this.ExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding11);
            this.ExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding12);
            this.ExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding13);
            this.ExecuteTelnetCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ExecuteTelnetCommandsStateRoutine);
            // 
            // prcFailed
            // 
            this.prcFailed.Activities.Add(this.codeOnFailed);
            this.prcFailed.Activities.Add(this.setStateActivity3);
            this.prcFailed.Name = "prcFailed";
            // 
            // TelnetClientErrorUIState
            // 
            this.TelnetClientErrorUIState.Activities.Add(this.uiCommandActivity5);
            this.TelnetClientErrorUIState.DataTemplateKey = "ErrorInfoView";
            this.TelnetClientErrorUIState.DoAddToHistory = false;
            this.TelnetClientErrorUIState.HeaderResourceId = "ConfigurationScenarioTypeSetTopBoxMappingTitle";
            this.TelnetClientErrorUIState.IsBackAllowed = false;
            this.TelnetClientErrorUIState.Name = "TelnetClientErrorUIState";
            this.TelnetClientErrorUIState.SubHeaderResourceId = "Err022TelnetDeviceConnectionFailed";
            this.TelnetClientErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            activitybind12.Name = "SetTopBoxMappingEthernetWan01";
            activitybind12.Path = "ScenarioModel.EthernetSetTopBoxMappingScenarioErrorMessages.Err022TelnetDeviceCon" +
                "nectionFailed";
            this.TelnetClientErrorUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind12);
            // 
            // prcAfterConfigure
            // 
            this.prcAfterConfigure.Activities.Add(this.ifTurnedOffSwitch);
            this.prcAfterConfigure.Name = "prcAfterConfigure";
            // 
            // uiStateSuccessfullyTurnedOff
            // 
            this.uiStateSuccessfullyTurnedOff.Activities.Add(this.uiCommandActivity6);
            this.uiStateSuccessfullyTurnedOff.DataTemplateKey = "ErrorInfoView";
            this.uiStateSuccessfullyTurnedOff.DoAddToHistory = true;
            this.uiStateSuccessfullyTurnedOff.HeaderResourceId = "ScenarioTypeSetTopBoxMappingSuccessfulHeader";
            this.uiStateSuccessfullyTurnedOff.IsBackAllowed = false;
            this.uiStateSuccessfullyTurnedOff.Name = "uiStateSuccessfullyTurnedOff";
            this.uiStateSuccessfullyTurnedOff.SubHeaderResourceId = null;
            this.uiStateSuccessfullyTurnedOff.ViewModelKey = "ErrorInfoViewModel";
            activitybind13.Name = "SetTopBoxMappingEthernetWan01";
            activitybind13.Path = "ScenarioModel.EthernetSetTopBoxMappingScenarioErrorMessages.InfoSetTopBoxMapping" +
                "TurnedOff";
            this.uiStateSuccessfullyTurnedOff.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind13);
            // 
            // prcSucceeded
            // 
            this.prcSucceeded.Activities.Add(this.codeOnSuccessful);
            this.prcSucceeded.Activities.Add(this.setStateActivity2);
            this.prcSucceeded.Name = "prcSucceeded";
            // 
            // FinalState
            // 
            this.FinalState.Name = "FinalState";
            // 
            // SuccessUIState
            // 
            this.SuccessUIState.Activities.Add(this.uiCommandActivity3);
            this.SuccessUIState.DataTemplateKey = "SetTopBoxMappingEthernetSuccessfulView";
            this.SuccessUIState.DoAddToHistory = true;
            this.SuccessUIState.HeaderResourceId = "ScenarioTypeSetTopBoxMappingSuccessfulHeader";
            this.SuccessUIState.IsBackAllowed = false;
            this.SuccessUIState.Name = "SuccessUIState";
            this.SuccessUIState.SubHeaderResourceId = "ScenarioTypeSetTopBoxMappingEthernetSuccessfulSubHeader";
            this.SuccessUIState.ViewModelKey = "GetSetTopBoxMappingViewModel";
            activitybind14.Name = "SetTopBoxMappingEthernetWan01";
            activitybind14.Path = "ScenarioModel";
            this.SuccessUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind14);
            // 
            // SetTopBoxMappingEthernetWan01
            // 
            this.Activities.Add(this.SuccessUIState);
            this.Activities.Add(this.FinalState);
            this.Activities.Add(this.prcSucceeded);
            this.Activities.Add(this.uiStateSuccessfullyTurnedOff);
            this.Activities.Add(this.prcAfterConfigure);
            this.Activities.Add(this.TelnetClientErrorUIState);
            this.Activities.Add(this.prcFailed);
            this.Activities.Add(this.ExecuteTelnetCommands);
            this.Activities.Add(this.ShowProgressProcess);
            this.Activities.Add(this.GetSetTopBoxMappingUIState);
            this.Activities.Add(this.ErrorUIState);
            this.Activities.Add(this.GenerateTelnetCommands);
            this.CompletedStateName = "FinalState";
            this.InitialStateName = "GetSetTopBoxMappingUIState";
            this.Name = "SetTopBoxMappingEthernetWan01";
            this.CanModifyActivities = false;
        }
    }
}
#pragma warning restore 1591
