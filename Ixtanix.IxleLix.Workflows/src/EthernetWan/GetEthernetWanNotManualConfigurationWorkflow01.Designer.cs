namespace Ixtanix.IxleLix.Workflows.EthernetWan
{
    using Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan;
    using Ixtanix.UIDrivenStateMachine;

    [System.Workflow.ComponentModel.Compiler.WorkflowMarkupSourceAttribute(@"D:\Data\Build\Temp\Sources\Setup-Current-Version\ReleaseBranch-2.03\Source\IxleLix\Ixtanix.IxleLix.Workflows\EthernetWan\GetEthernetWanNotManualConfigurationWorkflow01.xoml", "0F63A10B0F91F13491281089756CBFFE")]
    public partial class GetEthernetWanNotManualConfigurationWorkflow01 : UIDrivenStateMachineActivity
    {
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition2 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition3 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition4 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            this.setStateActivity6 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity5 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity8 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity7 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity9 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity1 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity4 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.AuthenticationNotRequiredBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.AuthenticationRequiredBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.DynamicWanIpBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.StaticWanIpBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.StaticRoutesNotRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.StaticRoutesRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.DontFilterMacBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.DoFilterMacBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsAuthenticationRequiredIfElse = new System.Workflow.Activities.IfElseActivity();
            this.uiCommandActivity5 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.IsStaticWanIpIfElse = new System.Workflow.Activities.IfElseActivity();
            this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.GetMacAddressUIStateNextCommand = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity6 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity8 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity7 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.IsStaticRoutesRequiredIfElse = new System.Workflow.Activities.IfElseActivity();
            this.uiCommandActivity12 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity11 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.routineCommandActivity3 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity2 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity1 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.setStateActivity3 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.DataCollectingSuccessfulCode = new System.Workflow.Activities.CodeActivity();
            this.DoFilterMacIfElse = new System.Workflow.Activities.IfElseActivity();
            this.setStateActivity10 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.InitializeCode = new System.Workflow.Activities.CodeActivity();
            this.uiCommandActivity9 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity10 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.IsAuthenticationRequiredConditionProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.GetLoginAndPasswordUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.IsStaticWanIpConditionProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.GetMacAddressUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.GetStaticWanIpUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.GetDnsServersUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.PlugInWanCableMessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.IsStaticRoutesRequiredConditionProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.GetStaticRoutesUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.SetMacOnNetworkAdapter = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.DataCollectingSuccessfulProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.FinalStateProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.DoFilterMacConditionProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.InitializeProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.CommonErrorUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.TelnetClientErrorUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            // 
            // setStateActivity6
            // 
            this.setStateActivity6.Name = "setStateActivity6";
            this.setStateActivity6.TargetStateName = "IsStaticWanIpConditionProcess";
            // 
            // setStateActivity5
            // 
            this.setStateActivity5.Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "GetLoginAndPasswordUIState";
            // 
            // setStateActivity8
            // 
            this.setStateActivity8.Name = "setStateActivity8";
            this.setStateActivity8.TargetStateName = "IsStaticRoutesRequiredConditionProcess";
            // 
            // setStateActivity7
            // 
            this.setStateActivity7.Name = "setStateActivity7";
            this.setStateActivity7.TargetStateName = "GetStaticWanIpUIState";
            // 
            // setStateActivity9
            // 
            this.setStateActivity9.Name = "setStateActivity9";
            this.setStateActivity9.TargetStateName = "DataCollectingSuccessfulProcess";
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "GetStaticRoutesUIState";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "IsAuthenticationRequiredConditionProcess";
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "GetMacAddressUIState";
            // 
            // AuthenticationNotRequiredBranch
            // 
            this.AuthenticationNotRequiredBranch.Activities.Add(this.setStateActivity6);
            this.AuthenticationNotRequiredBranch.Name = "AuthenticationNotRequiredBranch";
            // 
            // AuthenticationRequiredBranch
            // 
            this.AuthenticationRequiredBranch.Activities.Add(this.setStateActivity5);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsAuthenticationRequiredCondition);
            this.AuthenticationRequiredBranch.Condition = codecondition1;
            this.AuthenticationRequiredBranch.Name = "AuthenticationRequiredBranch";
            // 
            // DynamicWanIpBranch
            // 
            this.DynamicWanIpBranch.Activities.Add(this.setStateActivity8);
            this.DynamicWanIpBranch.Name = "DynamicWanIpBranch";
            // 
            // StaticWanIpBranch
            // 
            this.StaticWanIpBranch.Activities.Add(this.setStateActivity7);
            codecondition2.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsWanIpStaticCondition);
            this.StaticWanIpBranch.Condition = codecondition2;
            this.StaticWanIpBranch.Name = "StaticWanIpBranch";
            // 
            // StaticRoutesNotRequired
            // 
            this.StaticRoutesNotRequired.Activities.Add(this.setStateActivity9);
            this.StaticRoutesNotRequired.Name = "StaticRoutesNotRequired";
            // 
            // StaticRoutesRequired
            // 
            this.StaticRoutesRequired.Activities.Add(this.setStateActivity1);
            codecondition3.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsStaticRoutesRequiredCondition);
            this.StaticRoutesRequired.Condition = codecondition3;
            this.StaticRoutesRequired.Name = "StaticRoutesRequired";
            // 
            // DontFilterMacBranch
            // 
            this.DontFilterMacBranch.Activities.Add(this.setStateActivity4);
            this.DontFilterMacBranch.Name = "DontFilterMacBranch";
            // 
            // DoFilterMacBranch
            // 
            this.DoFilterMacBranch.Activities.Add(this.setStateActivity2);
            codecondition4.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.DoFilterMacCondition);
            this.DoFilterMacBranch.Condition = codecondition4;
            this.DoFilterMacBranch.Name = "DoFilterMacBranch";
            // 
            // IsAuthenticationRequiredIfElse
            // 
            this.IsAuthenticationRequiredIfElse.Activities.Add(this.AuthenticationRequiredBranch);
            this.IsAuthenticationRequiredIfElse.Activities.Add(this.AuthenticationNotRequiredBranch);
            this.IsAuthenticationRequiredIfElse.Name = "IsAuthenticationRequiredIfElse";
            // 
            // uiCommandActivity5
            // 
            this.uiCommandActivity5.Command = "Cancel";
            this.uiCommandActivity5.Name = "uiCommandActivity5";
            this.uiCommandActivity5.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity2
            // 
            this.uiCommandActivity2.Command = "Next";
            this.uiCommandActivity2.Name = "uiCommandActivity2";
            this.uiCommandActivity2.TargetStateName = "IsStaticWanIpConditionProcess";
            // 
            // IsStaticWanIpIfElse
            // 
            this.IsStaticWanIpIfElse.Activities.Add(this.StaticWanIpBranch);
            this.IsStaticWanIpIfElse.Activities.Add(this.DynamicWanIpBranch);
            this.IsStaticWanIpIfElse.Name = "IsStaticWanIpIfElse";
            // 
            // uiCommandActivity1
            // 
            this.uiCommandActivity1.Command = "Cancel";
            this.uiCommandActivity1.Name = "uiCommandActivity1";
            this.uiCommandActivity1.TargetStateName = "FinalStateProcess";
            // 
            // GetMacAddressUIStateNextCommand
            // 
            this.GetMacAddressUIStateNextCommand.Command = "Next";
            this.GetMacAddressUIStateNextCommand.Name = "GetMacAddressUIStateNextCommand";
            this.GetMacAddressUIStateNextCommand.TargetStateName = "SetMacOnNetworkAdapter";
            // 
            // uiCommandActivity6
            // 
            this.uiCommandActivity6.Command = "Cancel";
            this.uiCommandActivity6.Name = "uiCommandActivity6";
            this.uiCommandActivity6.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity3
            // 
            this.uiCommandActivity3.Command = "Next";
            this.uiCommandActivity3.Name = "uiCommandActivity3";
            this.uiCommandActivity3.TargetStateName = "GetDnsServersUIState";
            // 
            // uiCommandActivity4
            // 
            this.uiCommandActivity4.Command = "Next";
            this.uiCommandActivity4.Name = "uiCommandActivity4";
            this.uiCommandActivity4.TargetStateName = "IsStaticRoutesRequiredConditionProcess";
            // 
            // uiCommandActivity8
            // 
            this.uiCommandActivity8.Command = "Cancel";
            this.uiCommandActivity8.Name = "uiCommandActivity8";
            this.uiCommandActivity8.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity7
            // 
            this.uiCommandActivity7.Command = "Next";
            this.uiCommandActivity7.Name = "uiCommandActivity7";
            this.uiCommandActivity7.TargetStateName = "IsAuthenticationRequiredConditionProcess";
            // 
            // IsStaticRoutesRequiredIfElse
            // 
            this.IsStaticRoutesRequiredIfElse.Activities.Add(this.StaticRoutesRequired);
            this.IsStaticRoutesRequiredIfElse.Activities.Add(this.StaticRoutesNotRequired);
            this.IsStaticRoutesRequiredIfElse.Name = "IsStaticRoutesRequiredIfElse";
            // 
            // uiCommandActivity12
            // 
            this.uiCommandActivity12.Command = "CANCEL";
            this.uiCommandActivity12.Name = "uiCommandActivity12";
            this.uiCommandActivity12.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity11
            // 
            this.uiCommandActivity11.Command = "NEXT";
            this.uiCommandActivity11.Name = "uiCommandActivity11";
            this.uiCommandActivity11.TargetStateName = "DataCollectingSuccessfulProcess";
            // 
            // routineCommandActivity3
            // 
            this.routineCommandActivity3.Name = "routineCommandActivity3";
            this.routineCommandActivity3.RoutineResult = "TelnetClientError";
            this.routineCommandActivity3.TargetStateName = "TelnetClientErrorUIState";
            // 
            // routineCommandActivity2
            // 
            this.routineCommandActivity2.Name = "routineCommandActivity2";
            this.routineCommandActivity2.RoutineResult = "FailedWithError";
            this.routineCommandActivity2.TargetStateName = "CommonErrorUIState";
            // 
            // routineCommandActivity1
            // 
            this.routineCommandActivity1.Name = "routineCommandActivity1";
            this.routineCommandActivity1.RoutineResult = "Success";
            this.routineCommandActivity1.TargetStateName = "PlugInWanCableMessageUIState";
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "FinalStateProcess";
            // 
            // DataCollectingSuccessfulCode
            // 
            this.DataCollectingSuccessfulCode.Name = "DataCollectingSuccessfulCode";
            this.DataCollectingSuccessfulCode.ExecuteCode += new System.EventHandler(this.SetDataCollectingSuccessful);
            // 
            // DoFilterMacIfElse
            // 
            this.DoFilterMacIfElse.Activities.Add(this.DoFilterMacBranch);
            this.DoFilterMacIfElse.Activities.Add(this.DontFilterMacBranch);
            this.DoFilterMacIfElse.Name = "DoFilterMacIfElse";
            // 
            // setStateActivity10
            // 
            this.setStateActivity10.Name = "setStateActivity10";
            this.setStateActivity10.TargetStateName = "DoFilterMacConditionProcess";
            // 
            // InitializeCode
            // 
            this.InitializeCode.Name = "InitializeCode";
            this.InitializeCode.ExecuteCode += new System.EventHandler(this.InitializeWorkflow);
            // 
            // uiCommandActivity9
            // 
            this.uiCommandActivity9.Command = "Next";
            this.uiCommandActivity9.Name = "uiCommandActivity9";
            this.uiCommandActivity9.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity10
            // 
            this.uiCommandActivity10.Command = "Next";
            this.uiCommandActivity10.Name = "uiCommandActivity10";
            this.uiCommandActivity10.TargetStateName = "FinalStateProcess";
            // 
            // IsAuthenticationRequiredConditionProcess
            // 
            this.IsAuthenticationRequiredConditionProcess.Activities.Add(this.IsAuthenticationRequiredIfElse);
            this.IsAuthenticationRequiredConditionProcess.Name = "IsAuthenticationRequiredConditionProcess";
            // 
            // GetLoginAndPasswordUIState
            // 
            this.GetLoginAndPasswordUIState.Activities.Add(this.uiCommandActivity2);
            this.GetLoginAndPasswordUIState.Activities.Add(this.uiCommandActivity5);
            this.GetLoginAndPasswordUIState.DataTemplateKey = "UserNamePasswordView";
            this.GetLoginAndPasswordUIState.DoAddToHistory = true;
            this.GetLoginAndPasswordUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetLoginAndPasswordUIState.IsBackAllowed = true;
            this.GetLoginAndPasswordUIState.Name = "GetLoginAndPasswordUIState";
            this.GetLoginAndPasswordUIState.SubHeaderResourceId = "EnterLoginAndPasswordForInternetAccessSubHeader";
            this.GetLoginAndPasswordUIState.ViewModelKey = "UserNamePasswordViewModel";
            activitybind6.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind6.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetLoginAndPasswordUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // IsStaticWanIpConditionProcess
            // 
            this.IsStaticWanIpConditionProcess.Activities.Add(this.IsStaticWanIpIfElse);
            this.IsStaticWanIpConditionProcess.Name = "IsStaticWanIpConditionProcess";
            // 
            // GetMacAddressUIState
            // 
            this.GetMacAddressUIState.Activities.Add(this.GetMacAddressUIStateNextCommand);
            this.GetMacAddressUIState.Activities.Add(this.uiCommandActivity1);
            this.GetMacAddressUIState.DataTemplateKey = "GetMacAddressView";
            this.GetMacAddressUIState.DoAddToHistory = true;
            this.GetMacAddressUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetMacAddressUIState.IsBackAllowed = true;
            this.GetMacAddressUIState.Name = "GetMacAddressUIState";
            this.GetMacAddressUIState.SubHeaderResourceId = "GetMacAddressSubHeader";
            this.GetMacAddressUIState.ViewModelKey = "GetMacAddressViewModel";
            activitybind1.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind1.Path = "ScenarioModel";
            this.GetMacAddressUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // GetStaticWanIpUIState
            // 
            this.GetStaticWanIpUIState.Activities.Add(this.uiCommandActivity3);
            this.GetStaticWanIpUIState.Activities.Add(this.uiCommandActivity6);
            this.GetStaticWanIpUIState.DataTemplateKey = "StaticWanIpView";
            this.GetStaticWanIpUIState.DoAddToHistory = true;
            this.GetStaticWanIpUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetStaticWanIpUIState.IsBackAllowed = true;
            this.GetStaticWanIpUIState.Name = "GetStaticWanIpUIState";
            this.GetStaticWanIpUIState.SubHeaderResourceId = "GetAddressingSettingsSubHeader";
            this.GetStaticWanIpUIState.ViewModelKey = "StaticWanIpViewModel";
            activitybind2.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind2.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetStaticWanIpUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // GetDnsServersUIState
            // 
            this.GetDnsServersUIState.Activities.Add(this.uiCommandActivity4);
            this.GetDnsServersUIState.DataTemplateKey = "DnsServersView";
            this.GetDnsServersUIState.DoAddToHistory = true;
            this.GetDnsServersUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetDnsServersUIState.IsBackAllowed = true;
            this.GetDnsServersUIState.Name = "GetDnsServersUIState";
            this.GetDnsServersUIState.SubHeaderResourceId = "GetDnsServersSubHeader";
            this.GetDnsServersUIState.ViewModelKey = "DnsServersViewModel";
            activitybind3.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind3.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetDnsServersUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // PlugInWanCableMessageUIState
            // 
            this.PlugInWanCableMessageUIState.Activities.Add(this.uiCommandActivity7);
            this.PlugInWanCableMessageUIState.Activities.Add(this.uiCommandActivity8);
            this.PlugInWanCableMessageUIState.DataTemplateKey = "ShowMessageAndWaitView";
            this.PlugInWanCableMessageUIState.DoAddToHistory = false;
            this.PlugInWanCableMessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.PlugInWanCableMessageUIState.IsBackAllowed = false;
            this.PlugInWanCableMessageUIState.Name = "PlugInWanCableMessageUIState";
            this.PlugInWanCableMessageUIState.SubHeaderResourceId = null;
            this.PlugInWanCableMessageUIState.ViewModelKey = "PlugInCableMessageViewModel";
            activitybind4.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind4.Path = "ScenarioModel.PlugInCableMessageInfo";
            this.PlugInWanCableMessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // IsStaticRoutesRequiredConditionProcess
            // 
            this.IsStaticRoutesRequiredConditionProcess.Activities.Add(this.IsStaticRoutesRequiredIfElse);
            this.IsStaticRoutesRequiredConditionProcess.Name = "IsStaticRoutesRequiredConditionProcess";
            // 
            // GetStaticRoutesUIState
            // 
            this.GetStaticRoutesUIState.Activities.Add(this.uiCommandActivity11);
            this.GetStaticRoutesUIState.Activities.Add(this.uiCommandActivity12);
            this.GetStaticRoutesUIState.DataTemplateKey = "StaticRouteListView";
            this.GetStaticRoutesUIState.DoAddToHistory = true;
            this.GetStaticRoutesUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetStaticRoutesUIState.IsBackAllowed = true;
            this.GetStaticRoutesUIState.Name = "GetStaticRoutesUIState";
            this.GetStaticRoutesUIState.SubHeaderResourceId = "GetStaticRoutesSubHeader";
            this.GetStaticRoutesUIState.ViewModelKey = "StaticRouteListViewModel";
            activitybind5.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind5.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetStaticRoutesUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // SetMacOnNetworkAdapter
            // 
            this.SetMacOnNetworkAdapter.Activities.Add(this.routineCommandActivity1);
            this.SetMacOnNetworkAdapter.Activities.Add(this.routineCommandActivity2);
            this.SetMacOnNetworkAdapter.Activities.Add(this.routineCommandActivity3);
            this.SetMacOnNetworkAdapter.Name = "SetMacOnNetworkAdapter";
            activitybind7.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind7.Path = "ScenarioModel.MacAddressSettingModel";
            workflowparameterbinding1.ParameterName = "MacAddressSettingModel";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            activitybind8.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind8.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding2.ParameterName = "Progress";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            activitybind9.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind9.Path = "ScenarioModel.TelnetClient";
            workflowparameterbinding3.ParameterName = "TelnetClient";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            activitybind10.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind10.Path = "ScenarioModel.DeviceCommandFactory";
            workflowparameterbinding4.ParameterName = "CommandFactory";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.SetMacOnNetworkAdapter.ParameterBindings.Add(workflowparameterbinding1);
            this.SetMacOnNetworkAdapter.ParameterBindings.Add(workflowparameterbinding2);
            this.SetMacOnNetworkAdapter.ParameterBindings.Add(workflowparameterbinding3);
            this.SetMacOnNetworkAdapter.ParameterBindings.Add(workflowparameterbinding4);
            this.SetMacOnNetworkAdapter.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan.SetMacOnNetworkAdapterStateRoutine);
            // 
            // DataCollectingSuccessfulProcess
            // 
            this.DataCollectingSuccessfulProcess.Activities.Add(this.DataCollectingSuccessfulCode);
            this.DataCollectingSuccessfulProcess.Activities.Add(this.setStateActivity3);
            this.DataCollectingSuccessfulProcess.Name = "DataCollectingSuccessfulProcess";
            // 
            // FinalStateProcess
            // 
            this.FinalStateProcess.Name = "FinalStateProcess";
            // 
            // DoFilterMacConditionProcess
            // 
            this.DoFilterMacConditionProcess.Activities.Add(this.DoFilterMacIfElse);
            this.DoFilterMacConditionProcess.Name = "DoFilterMacConditionProcess";
            // 
            // InitializeProcess
            // 
            this.InitializeProcess.Activities.Add(this.InitializeCode);
            this.InitializeProcess.Activities.Add(this.setStateActivity10);
            this.InitializeProcess.Name = "InitializeProcess";
            // 
            // CommonErrorUIState
            // 
            this.CommonErrorUIState.Activities.Add(this.uiCommandActivity9);
            this.CommonErrorUIState.DataTemplateKey = "ErrorInfoView";
            this.CommonErrorUIState.DoAddToHistory = false;
            this.CommonErrorUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.CommonErrorUIState.IsBackAllowed = false;
            this.CommonErrorUIState.Name = "CommonErrorUIState";
            this.CommonErrorUIState.SubHeaderResourceId = "Err900UnknownError";
            this.CommonErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            activitybind11.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind11.Path = "ScenarioModel.ErrorMessages.Err900UnknownError";
            this.CommonErrorUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // TelnetClientErrorUIState
            // 
            this.TelnetClientErrorUIState.Activities.Add(this.uiCommandActivity10);
            this.TelnetClientErrorUIState.DataTemplateKey = "ErrorInfoView";
            this.TelnetClientErrorUIState.DoAddToHistory = false;
            this.TelnetClientErrorUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.TelnetClientErrorUIState.IsBackAllowed = false;
            this.TelnetClientErrorUIState.Name = "TelnetClientErrorUIState";
            this.TelnetClientErrorUIState.SubHeaderResourceId = "Err022TelnetDeviceConnectionFailed";
            this.TelnetClientErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            activitybind12.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            activitybind12.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
            this.TelnetClientErrorUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // GetEthernetWanNotManualConfigurationWorkflow01
            // 
            this.Activities.Add(this.TelnetClientErrorUIState);
            this.Activities.Add(this.CommonErrorUIState);
            this.Activities.Add(this.InitializeProcess);
            this.Activities.Add(this.DoFilterMacConditionProcess);
            this.Activities.Add(this.FinalStateProcess);
            this.Activities.Add(this.DataCollectingSuccessfulProcess);
            this.Activities.Add(this.SetMacOnNetworkAdapter);
            this.Activities.Add(this.GetStaticRoutesUIState);
            this.Activities.Add(this.IsStaticRoutesRequiredConditionProcess);
            this.Activities.Add(this.PlugInWanCableMessageUIState);
            this.Activities.Add(this.GetDnsServersUIState);
            this.Activities.Add(this.GetStaticWanIpUIState);
            this.Activities.Add(this.GetMacAddressUIState);
            this.Activities.Add(this.IsStaticWanIpConditionProcess);
            this.Activities.Add(this.GetLoginAndPasswordUIState);
            this.Activities.Add(this.IsAuthenticationRequiredConditionProcess);
            this.CompletedStateName = "FinalStateProcess";
            this.InitialStateName = "InitializeProcess";
            this.Name = "GetEthernetWanNotManualConfigurationWorkflow01";
            this.CanModifyActivities = false;

        }

        #region Fields

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity6;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity5;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity8;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity7;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity9;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity1;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity4;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity2;
        private System.Workflow.Activities.IfElseBranchActivity AuthenticationNotRequiredBranch;
        private System.Workflow.Activities.IfElseBranchActivity AuthenticationRequiredBranch;
        private System.Workflow.Activities.IfElseBranchActivity DynamicWanIpBranch;
        private System.Workflow.Activities.IfElseBranchActivity StaticWanIpBranch;
        private System.Workflow.Activities.IfElseBranchActivity StaticRoutesNotRequired;
        private System.Workflow.Activities.IfElseBranchActivity StaticRoutesRequired;
        private System.Workflow.Activities.IfElseBranchActivity DontFilterMacBranch;
        private System.Workflow.Activities.IfElseBranchActivity DoFilterMacBranch;
        private System.Workflow.Activities.IfElseActivity IsAuthenticationRequiredIfElse;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity5;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity2;
        private System.Workflow.Activities.IfElseActivity IsStaticWanIpIfElse;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity1;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity GetMacAddressUIStateNextCommand;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity6;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity3;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity4;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity8;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity7;
        private System.Workflow.Activities.IfElseActivity IsStaticRoutesRequiredIfElse;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity12;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity11;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity3;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity2;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity1;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity3;
        private System.Workflow.Activities.CodeActivity DataCollectingSuccessfulCode;
        private System.Workflow.Activities.IfElseActivity DoFilterMacIfElse;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity10;
        private System.Workflow.Activities.CodeActivity InitializeCode;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity9;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity10;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity IsAuthenticationRequiredConditionProcess;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetLoginAndPasswordUIState;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity IsStaticWanIpConditionProcess;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetMacAddressUIState;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetStaticWanIpUIState;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetDnsServersUIState;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity PlugInWanCableMessageUIState;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity IsStaticRoutesRequiredConditionProcess;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetStaticRoutesUIState;
        private Ixtanix.UIDrivenStateMachine.CallRoutineExActivity SetMacOnNetworkAdapter;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity DataCollectingSuccessfulProcess;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity FinalStateProcess;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity DoFilterMacConditionProcess;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity InitializeProcess;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity CommonErrorUIState;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity TelnetClientErrorUIState;

        #endregion


        #region Properties

        #endregion


        #region Methods

        #endregion
    }
}
