namespace Ixtanix.IxleLix.Workflows.EthernetWan
{
    partial class GetEthernetWanManualConfigurationWorkflow01
    {
        #region Designer generated code
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition2 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition3 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            this.setStateActivity7 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity4 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity6 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity5 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity8 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.StaticRoutesNotRequiredBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.StaticRoutesRequiredBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.DnsServersNotRequiredBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.DnsServersRequiredBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.AuthenticationNotRequiredBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.AuthenticationRequiredBranch = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsStaticRoutesRequiredIfElse = new System.Workflow.Activities.IfElseActivity();
            this.uiCommandActivity17 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity5 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity9 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity8 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.routineCommandActivity3 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity2 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity1 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.uiCommandActivity15 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity14 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.IsDnsServersRequiredIfElse = new System.Workflow.Activities.IfElseActivity();
            this.uiCommandActivity16 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.IsAuthenticationRequiredIfElse = new System.Workflow.Activities.IfElseActivity();
            this.uiCommandActivity13 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity12 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity9 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.DataCollectingSuccessfulCode = new System.Workflow.Activities.CodeActivity();
            this.setStateActivity10 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.InitializeCode = new System.Workflow.Activities.CodeActivity();
            this.uiCommandActivity11 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.GetMacAddressUIStateNextCommand = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity6 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.IsStaticRoutesRequiredConditionProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.GetStaticRoutesUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.PlugInCableMessageUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.SetMacOnNetworkAdapter = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.GetAddressingSettingsUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.GetAccessTypeUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.IsDnsServersRequiredConditionProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.GetDnsServersUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.IsAuthenticationRequiredConditionProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.GetLoginAndPasswordUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.DataCollectingSuccessfulProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.FinalStateProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.InitializeProcess = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.GetMacAddressUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.CommonErrorUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.TelnetClientErrorUIState = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            // 
            // setStateActivity7
            // 
            this.setStateActivity7.Name = "setStateActivity7";
            this.setStateActivity7.TargetStateName = "DataCollectingSuccessfulProcess";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "GetStaticRoutesUIState";
            // 
            // setStateActivity6
            // 
            this.setStateActivity6.Name = "setStateActivity6";
            this.setStateActivity6.TargetStateName = "IsStaticRoutesRequiredConditionProcess";
            // 
            // setStateActivity5
            // 
            this.setStateActivity5.Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "GetDnsServersUIState";
            // 
            // setStateActivity8
            // 
            this.setStateActivity8.Name = "setStateActivity8";
            this.setStateActivity8.TargetStateName = "IsDnsServersRequiredConditionProcess";
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "GetLoginAndPasswordUIState";
            // 
            // StaticRoutesNotRequiredBranch
            // 
            this.StaticRoutesNotRequiredBranch.Activities.Add(this.setStateActivity7);
            this.StaticRoutesNotRequiredBranch.Name = "StaticRoutesNotRequiredBranch";
            // 
            // StaticRoutesRequiredBranch
            // 
            this.StaticRoutesRequiredBranch.Activities.Add(this.setStateActivity4);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsStaticRoutesRequiredCondition);
            this.StaticRoutesRequiredBranch.Condition = codecondition1;
            this.StaticRoutesRequiredBranch.Name = "StaticRoutesRequiredBranch";
            // 
            // DnsServersNotRequiredBranch
            // 
            this.DnsServersNotRequiredBranch.Activities.Add(this.setStateActivity6);
            this.DnsServersNotRequiredBranch.Name = "DnsServersNotRequiredBranch";
            // 
            // DnsServersRequiredBranch
            // 
            this.DnsServersRequiredBranch.Activities.Add(this.setStateActivity5);
            codecondition2.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsDnsServersRequired);
            this.DnsServersRequiredBranch.Condition = codecondition2;
            this.DnsServersRequiredBranch.Name = "DnsServersRequiredBranch";
            // 
            // AuthenticationNotRequiredBranch
            // 
            this.AuthenticationNotRequiredBranch.Activities.Add(this.setStateActivity8);
            this.AuthenticationNotRequiredBranch.Name = "AuthenticationNotRequiredBranch";
            // 
            // AuthenticationRequiredBranch
            // 
            this.AuthenticationRequiredBranch.Activities.Add(this.setStateActivity2);
            codecondition3.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsAuthenticationRequiredCondition);
            this.AuthenticationRequiredBranch.Condition = codecondition3;
            this.AuthenticationRequiredBranch.Name = "AuthenticationRequiredBranch";
            // 
            // IsStaticRoutesRequiredIfElse
            // 
            this.IsStaticRoutesRequiredIfElse.Activities.Add(this.StaticRoutesRequiredBranch);
            this.IsStaticRoutesRequiredIfElse.Activities.Add(this.StaticRoutesNotRequiredBranch);
            this.IsStaticRoutesRequiredIfElse.Name = "IsStaticRoutesRequiredIfElse";
            // 
            // uiCommandActivity17
            // 
            this.uiCommandActivity17.Command = "Cancel";
            this.uiCommandActivity17.Name = "uiCommandActivity17";
            this.uiCommandActivity17.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity5
            // 
            this.uiCommandActivity5.Command = "Next";
            this.uiCommandActivity5.Name = "uiCommandActivity5";
            this.uiCommandActivity5.TargetStateName = "DataCollectingSuccessfulProcess";
            // 
            // uiCommandActivity9
            // 
            this.uiCommandActivity9.Command = "Cancel";
            this.uiCommandActivity9.Name = "uiCommandActivity9";
            this.uiCommandActivity9.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity8
            // 
            this.uiCommandActivity8.Command = "Next";
            this.uiCommandActivity8.Name = "uiCommandActivity8";
            this.uiCommandActivity8.TargetStateName = "SetMacOnNetworkAdapter";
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
            this.routineCommandActivity1.TargetStateName = "GetAccessTypeUIState";
            // 
            // uiCommandActivity15
            // 
            this.uiCommandActivity15.Command = "Cancel";
            this.uiCommandActivity15.Name = "uiCommandActivity15";
            this.uiCommandActivity15.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity3
            // 
            this.uiCommandActivity3.Command = "Next";
            this.uiCommandActivity3.Name = "uiCommandActivity3";
            this.uiCommandActivity3.TargetStateName = "IsAuthenticationRequiredConditionProcess";
            // 
            // uiCommandActivity14
            // 
            this.uiCommandActivity14.Command = "Cancel";
            this.uiCommandActivity14.Name = "uiCommandActivity14";
            this.uiCommandActivity14.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity2
            // 
            this.uiCommandActivity2.Command = "Next";
            this.uiCommandActivity2.Name = "uiCommandActivity2";
            this.uiCommandActivity2.TargetStateName = "GetAddressingSettingsUIState";
            // 
            // IsDnsServersRequiredIfElse
            // 
            this.IsDnsServersRequiredIfElse.Activities.Add(this.DnsServersRequiredBranch);
            this.IsDnsServersRequiredIfElse.Activities.Add(this.DnsServersNotRequiredBranch);
            this.IsDnsServersRequiredIfElse.Name = "IsDnsServersRequiredIfElse";
            // 
            // uiCommandActivity16
            // 
            this.uiCommandActivity16.Command = "Cancel";
            this.uiCommandActivity16.Name = "uiCommandActivity16";
            this.uiCommandActivity16.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity4
            // 
            this.uiCommandActivity4.Command = "Next";
            this.uiCommandActivity4.Name = "uiCommandActivity4";
            this.uiCommandActivity4.TargetStateName = "IsStaticRoutesRequiredConditionProcess";
            // 
            // IsAuthenticationRequiredIfElse
            // 
            this.IsAuthenticationRequiredIfElse.Activities.Add(this.AuthenticationRequiredBranch);
            this.IsAuthenticationRequiredIfElse.Activities.Add(this.AuthenticationNotRequiredBranch);
            this.IsAuthenticationRequiredIfElse.Name = "IsAuthenticationRequiredIfElse";
            // 
            // uiCommandActivity13
            // 
            this.uiCommandActivity13.Command = "Cancel";
            this.uiCommandActivity13.Name = "uiCommandActivity13";
            this.uiCommandActivity13.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity12
            // 
            this.uiCommandActivity12.Command = "Next";
            this.uiCommandActivity12.Name = "uiCommandActivity12";
            this.uiCommandActivity12.TargetStateName = "IsDnsServersRequiredConditionProcess";
            // 
            // setStateActivity9
            // 
            this.setStateActivity9.Name = "setStateActivity9";
            this.setStateActivity9.TargetStateName = "FinalStateProcess";
            // 
            // DataCollectingSuccessfulCode
            // 
            this.DataCollectingSuccessfulCode.Name = "DataCollectingSuccessfulCode";
            this.DataCollectingSuccessfulCode.ExecuteCode += new System.EventHandler(this.SetDataCollectingSuccessful);
            // 
            // setStateActivity10
            // 
            this.setStateActivity10.Name = "setStateActivity10";
            this.setStateActivity10.TargetStateName = "GetMacAddressUIState";
            // 
            // InitializeCode
            // 
            this.InitializeCode.Name = "InitializeCode";
            this.InitializeCode.ExecuteCode += new System.EventHandler(this.InitializeWorkflow);
            // 
            // uiCommandActivity11
            // 
            this.uiCommandActivity11.Command = "Cancel";
            this.uiCommandActivity11.Name = "uiCommandActivity11";
            this.uiCommandActivity11.TargetStateName = "FinalStateProcess";
            // 
            // GetMacAddressUIStateNextCommand
            // 
            this.GetMacAddressUIStateNextCommand.Command = "Next";
            this.GetMacAddressUIStateNextCommand.Name = "GetMacAddressUIStateNextCommand";
            this.GetMacAddressUIStateNextCommand.TargetStateName = "PlugInCableMessageUIState";
            // 
            // uiCommandActivity1
            // 
            this.uiCommandActivity1.Command = "Next";
            this.uiCommandActivity1.Name = "uiCommandActivity1";
            this.uiCommandActivity1.TargetStateName = "FinalStateProcess";
            // 
            // uiCommandActivity6
            // 
            this.uiCommandActivity6.Command = "Next";
            this.uiCommandActivity6.Name = "uiCommandActivity6";
            this.uiCommandActivity6.TargetStateName = "FinalStateProcess";
            // 
            // IsStaticRoutesRequiredConditionProcess
            // 
            this.IsStaticRoutesRequiredConditionProcess.Activities.Add(this.IsStaticRoutesRequiredIfElse);
            this.IsStaticRoutesRequiredConditionProcess.Name = "IsStaticRoutesRequiredConditionProcess";
            // 
            // GetStaticRoutesUIState
            // 
            activitybind1.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind1.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetStaticRoutesUIState.Activities.Add(this.uiCommandActivity5);
            this.GetStaticRoutesUIState.Activities.Add(this.uiCommandActivity17);
            this.GetStaticRoutesUIState.DataTemplateKey = "StaticRouteListView";
            this.GetStaticRoutesUIState.DoAddToHistory = true;
            this.GetStaticRoutesUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetStaticRoutesUIState.IsBackAllowed = true;
            this.GetStaticRoutesUIState.Name = "GetStaticRoutesUIState";
            this.GetStaticRoutesUIState.SubHeaderResourceId = "GetStaticRoutesSubHeader";
            this.GetStaticRoutesUIState.ViewModelKey = "StaticRouteListViewModel";
            this.GetStaticRoutesUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind1);
            // 
            // PlugInCableMessageUIState
            // 
            activitybind2.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind2.Path = "ScenarioModel.PlugInCableMessageInfo";
            this.PlugInCableMessageUIState.Activities.Add(this.uiCommandActivity8);
            this.PlugInCableMessageUIState.Activities.Add(this.uiCommandActivity9);
            this.PlugInCableMessageUIState.DataTemplateKey = "ShowMessageAndWaitView";
            this.PlugInCableMessageUIState.DoAddToHistory = false;
            this.PlugInCableMessageUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.PlugInCableMessageUIState.IsBackAllowed = false;
            this.PlugInCableMessageUIState.Name = "PlugInCableMessageUIState";
            this.PlugInCableMessageUIState.SubHeaderResourceId = null;
            this.PlugInCableMessageUIState.ViewModelKey = "PlugInCableMessageViewModel";
            this.PlugInCableMessageUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind2);
            // 
            // SetMacOnNetworkAdapter
            // 
            activitybind3.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind3.Path = "ScenarioModel.TelnetClient";
            workflowparameterbinding1.ParameterName = "TelnetClient";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            activitybind4.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind4.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding2.ParameterName = "Progress";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            activitybind5.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind5.Path = "ScenarioModel.MacAddressSettingModel";
            workflowparameterbinding3.ParameterName = "MacAddressSettingModel";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            activitybind6.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind6.Path = "ScenarioModel.DeviceCommandFactory";
            workflowparameterbinding4.ParameterName = "CommandFactory";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.SetMacOnNetworkAdapter.Activities.Add(this.routineCommandActivity1);
            this.SetMacOnNetworkAdapter.Activities.Add(this.routineCommandActivity2);
            this.SetMacOnNetworkAdapter.Activities.Add(this.routineCommandActivity3);
            this.SetMacOnNetworkAdapter.Name = "SetMacOnNetworkAdapter";
            this.SetMacOnNetworkAdapter.ParameterBindings.Add(workflowparameterbinding1);
            this.SetMacOnNetworkAdapter.ParameterBindings.Add(workflowparameterbinding2);
            this.SetMacOnNetworkAdapter.ParameterBindings.Add(workflowparameterbinding3);
            this.SetMacOnNetworkAdapter.ParameterBindings.Add(workflowparameterbinding4);
            this.SetMacOnNetworkAdapter.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan.SetMacOnNetworkAdapterStateRoutine);
            // 
            // GetAddressingSettingsUIState
            // 
            activitybind7.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind7.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetAddressingSettingsUIState.Activities.Add(this.uiCommandActivity3);
            this.GetAddressingSettingsUIState.Activities.Add(this.uiCommandActivity15);
            this.GetAddressingSettingsUIState.DataTemplateKey = "StaticWanIpView";
            this.GetAddressingSettingsUIState.DoAddToHistory = true;
            this.GetAddressingSettingsUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetAddressingSettingsUIState.IsBackAllowed = true;
            this.GetAddressingSettingsUIState.Name = "GetAddressingSettingsUIState";
            this.GetAddressingSettingsUIState.SubHeaderResourceId = "GetAddressingSettingsSubHeader";
            this.GetAddressingSettingsUIState.ViewModelKey = "StaticWanIpViewModel";
            this.GetAddressingSettingsUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind7);
            // 
            // GetAccessTypeUIState
            // 
            activitybind8.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind8.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetAccessTypeUIState.Activities.Add(this.uiCommandActivity2);
            this.GetAccessTypeUIState.Activities.Add(this.uiCommandActivity14);
            this.GetAccessTypeUIState.DataTemplateKey = "GetAccessTypeView";
            this.GetAccessTypeUIState.DoAddToHistory = true;
            this.GetAccessTypeUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetAccessTypeUIState.IsBackAllowed = true;
            this.GetAccessTypeUIState.Name = "GetAccessTypeUIState";
            this.GetAccessTypeUIState.SubHeaderResourceId = "GetAccessTypeSubHeader";
            this.GetAccessTypeUIState.ViewModelKey = "GetAccessTypeViewModel";
            this.GetAccessTypeUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind8);
            // 
            // IsDnsServersRequiredConditionProcess
            // 
            this.IsDnsServersRequiredConditionProcess.Activities.Add(this.IsDnsServersRequiredIfElse);
            this.IsDnsServersRequiredConditionProcess.Name = "IsDnsServersRequiredConditionProcess";
            // 
            // GetDnsServersUIState
            // 
            activitybind9.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind9.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetDnsServersUIState.Activities.Add(this.uiCommandActivity4);
            this.GetDnsServersUIState.Activities.Add(this.uiCommandActivity16);
            this.GetDnsServersUIState.DataTemplateKey = "DnsServersView";
            this.GetDnsServersUIState.DoAddToHistory = true;
            this.GetDnsServersUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetDnsServersUIState.IsBackAllowed = true;
            this.GetDnsServersUIState.Name = "GetDnsServersUIState";
            this.GetDnsServersUIState.SubHeaderResourceId = "GetDnsServersSubHeader";
            this.GetDnsServersUIState.ViewModelKey = "DnsServersViewModel";
            this.GetDnsServersUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind9);
            // 
            // IsAuthenticationRequiredConditionProcess
            // 
            this.IsAuthenticationRequiredConditionProcess.Activities.Add(this.IsAuthenticationRequiredIfElse);
            this.IsAuthenticationRequiredConditionProcess.Name = "IsAuthenticationRequiredConditionProcess";
            // 
            // GetLoginAndPasswordUIState
            // 
            activitybind10.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind10.Path = "ScenarioModel.EthernetWanConfiguration";
            this.GetLoginAndPasswordUIState.Activities.Add(this.uiCommandActivity12);
            this.GetLoginAndPasswordUIState.Activities.Add(this.uiCommandActivity13);
            this.GetLoginAndPasswordUIState.DataTemplateKey = "UserNamePasswordView";
            this.GetLoginAndPasswordUIState.DoAddToHistory = true;
            this.GetLoginAndPasswordUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetLoginAndPasswordUIState.IsBackAllowed = true;
            this.GetLoginAndPasswordUIState.Name = "GetLoginAndPasswordUIState";
            this.GetLoginAndPasswordUIState.SubHeaderResourceId = "EnterLoginAndPasswordForInternetAccessSubHeader";
            this.GetLoginAndPasswordUIState.ViewModelKey = "UserNamePasswordViewModel";
            this.GetLoginAndPasswordUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind10);
            // 
            // DataCollectingSuccessfulProcess
            // 
            this.DataCollectingSuccessfulProcess.Activities.Add(this.DataCollectingSuccessfulCode);
            this.DataCollectingSuccessfulProcess.Activities.Add(this.setStateActivity9);
            this.DataCollectingSuccessfulProcess.Name = "DataCollectingSuccessfulProcess";
            // 
            // FinalStateProcess
            // 
            this.FinalStateProcess.Name = "FinalStateProcess";
            // 
            // InitializeProcess
            // 
            this.InitializeProcess.Activities.Add(this.InitializeCode);
            this.InitializeProcess.Activities.Add(this.setStateActivity10);
            this.InitializeProcess.Name = "InitializeProcess";
            // 
            // GetMacAddressUIState
            // 
            activitybind13.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind13.Path = "ScenarioModel";
            this.GetMacAddressUIState.Activities.Add(this.GetMacAddressUIStateNextCommand);
            this.GetMacAddressUIState.Activities.Add(this.uiCommandActivity11);
            this.GetMacAddressUIState.DataTemplateKey = "GetMacAddressView";
            this.GetMacAddressUIState.DoAddToHistory = true;
            this.GetMacAddressUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.GetMacAddressUIState.IsBackAllowed = true;
            this.GetMacAddressUIState.Name = "GetMacAddressUIState";
            this.GetMacAddressUIState.SubHeaderResourceId = "GetMacAddressSubHeader";
            this.GetMacAddressUIState.ViewModelKey = "GetMacAddressViewModel";
            this.GetMacAddressUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind13);
            // 
            // CommonErrorUIState
            // 
            activitybind11.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind11.Path = "ScenarioModel.ErrorMessages.Err900UnknownError";
            this.CommonErrorUIState.Activities.Add(this.uiCommandActivity1);
            this.CommonErrorUIState.DataTemplateKey = "ErrorInfoView";
            this.CommonErrorUIState.DoAddToHistory = false;
            this.CommonErrorUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.CommonErrorUIState.IsBackAllowed = false;
            this.CommonErrorUIState.Name = "CommonErrorUIState";
            this.CommonErrorUIState.SubHeaderResourceId = "Err900UnknownError";
            this.CommonErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            this.CommonErrorUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind11);
            // 
            // TelnetClientErrorUIState
            // 
            activitybind12.Name = "GetEthernetWanManualConfigurationWorkflow01";
            activitybind12.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
            this.TelnetClientErrorUIState.Activities.Add(this.uiCommandActivity6);
            this.TelnetClientErrorUIState.DataTemplateKey = "ErrorInfoView";
            this.TelnetClientErrorUIState.DoAddToHistory = false;
            this.TelnetClientErrorUIState.HeaderResourceId = "ConfigurationScenarioTypeEthernetWanConfigurationTitle";
            this.TelnetClientErrorUIState.IsBackAllowed = false;
            this.TelnetClientErrorUIState.Name = "TelnetClientErrorUIState";
            this.TelnetClientErrorUIState.SubHeaderResourceId = "Err022TelnetDeviceConnectionFailed";
            this.TelnetClientErrorUIState.ViewModelKey = "ErrorInfoViewModel";
            this.TelnetClientErrorUIState.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, activitybind12);
            // 
            // GetEthernetWanManualConfigurationWorkflow01
            // 
            this.Activities.Add(this.TelnetClientErrorUIState);
            this.Activities.Add(this.CommonErrorUIState);
            this.Activities.Add(this.GetMacAddressUIState);
            this.Activities.Add(this.InitializeProcess);
            this.Activities.Add(this.FinalStateProcess);
            this.Activities.Add(this.DataCollectingSuccessfulProcess);
            this.Activities.Add(this.GetLoginAndPasswordUIState);
            this.Activities.Add(this.IsAuthenticationRequiredConditionProcess);
            this.Activities.Add(this.GetDnsServersUIState);
            this.Activities.Add(this.IsDnsServersRequiredConditionProcess);
            this.Activities.Add(this.GetAccessTypeUIState);
            this.Activities.Add(this.GetAddressingSettingsUIState);
            this.Activities.Add(this.SetMacOnNetworkAdapter);
            this.Activities.Add(this.PlugInCableMessageUIState);
            this.Activities.Add(this.GetStaticRoutesUIState);
            this.Activities.Add(this.IsStaticRoutesRequiredConditionProcess);
            this.CompletedStateName = "FinalStateProcess";
            this.InitialStateName = "InitializeProcess";
            this.Name = "GetEthernetWanManualConfigurationWorkflow01";
            this.CanModifyActivities = false;

        }

        #endregion

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity7;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity4;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity6;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity5;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity8;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity2;
        private System.Workflow.Activities.IfElseBranchActivity StaticRoutesNotRequiredBranch;
        private System.Workflow.Activities.IfElseBranchActivity StaticRoutesRequiredBranch;
        private System.Workflow.Activities.IfElseBranchActivity DnsServersNotRequiredBranch;
        private System.Workflow.Activities.IfElseBranchActivity DnsServersRequiredBranch;
        private System.Workflow.Activities.IfElseBranchActivity AuthenticationNotRequiredBranch;
        private System.Workflow.Activities.IfElseBranchActivity AuthenticationRequiredBranch;
        private System.Workflow.Activities.IfElseActivity IsStaticRoutesRequiredIfElse;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity17;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity5;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity9;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity8;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity3;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity2;
        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity1;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity15;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity3;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity14;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity2;
        private System.Workflow.Activities.IfElseActivity IsDnsServersRequiredIfElse;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity16;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity4;
        private System.Workflow.Activities.IfElseActivity IsAuthenticationRequiredIfElse;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity13;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity12;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity9;
        private System.Workflow.Activities.CodeActivity DataCollectingSuccessfulCode;
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity10;
        private System.Workflow.Activities.CodeActivity InitializeCode;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity11;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity GetMacAddressUIStateNextCommand;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity1;
        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity6;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity IsStaticRoutesRequiredConditionProcess;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetStaticRoutesUIState;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity PlugInCableMessageUIState;
        private Ixtanix.UIDrivenStateMachine.CallRoutineExActivity SetMacOnNetworkAdapter;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetAddressingSettingsUIState;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetAccessTypeUIState;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity IsDnsServersRequiredConditionProcess;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetDnsServersUIState;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity IsAuthenticationRequiredConditionProcess;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetLoginAndPasswordUIState;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity DataCollectingSuccessfulProcess;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity FinalStateProcess;
        private Ixtanix.UIDrivenStateMachine.ProcessActivity InitializeProcess;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity GetMacAddressUIState;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity CommonErrorUIState;
        private Ixtanix.UIDrivenStateMachine.UIStateActivity TelnetClientErrorUIState;
    }
}
