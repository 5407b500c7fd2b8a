using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using Ixtanix.UIDrivenStateMachine;
using CallWorkflowActivity = Ixtanix.UIDrivenStateMachine.CallWorkflowActivity;
using SetStateActivity = Ixtanix.UIDrivenStateMachine.SetStateActivity;

namespace Ixtanix.IxleLix.Workflows
{
    public partial class ConfigureInFlow01
    {
        private SetStateActivity setStateActivity2;
        private SetStateActivity setStateActivity6;
        private SetStateActivity setStateActivity5;
        private SetStateActivity setStateActivity4;
        private SetStateActivity setStateActivity10;
        private SetStateActivity setStateActivity7;
        private SetStateActivity setStateActivity9;
        private SetStateActivity setStateActivity3;
        private IfElseBranchActivity ifFailed1;
        private IfElseBranchActivity ifSucceeded1;
        private IfElseBranchActivity ifElseBranchActivity4;
        private IfElseBranchActivity ifHomePlugIsUnsecured;
        private IfElseBranchActivity ifFailed2;
        private IfElseBranchActivity ifSucceeded2;
        private IfElseBranchActivity ifElseBranchActivity3;
        private IfElseBranchActivity ifElseBranchActivity1;
        private SetStateActivity setStateActivity1;
        private CodeActivity codeInit;
        private IfElseActivity switchIfConfigurationSucceeded1;
        private CodeActivity codeActivity1;
        private CallWorkflowActivity callWorkflowActivity1;
        private CodeActivity codeSetConfigureInternetScenarioType;
        private SetStateActivity setStateActivity8;
        private CallWorkflowActivity callWorkflowActivity3;
        private CodeActivity codeSetConfigureHomeplugScenarioType;
        private UICommandActivity uiCommandActivity2;
        private IfElseActivity ifElseActivity2;
        private IfElseActivity switchIfConfigurationSucceeded2;
        private CallWorkflowActivity callWorkflowActivity2;
        private CodeActivity codeSetConfigureWifiScenarioType;
        private UICommandActivity uiCommandActivity1;
        private IfElseActivity ifElseActivity3;
        private ProcessActivity prcStart;
        private ProcessActivity prcCallConfigureInternet;
        private ProcessActivity prcCompleted;
        private ProcessActivity prcCallConfigureHomePlug;
        private UIStateActivity uiStateUnsecuredHomeplug;
        private ProcessActivity prcCheckIfHomePlugConfigureIsRequired;
        private ProcessActivity prcCallConfigureWiFi;
        private UIStateActivity uiStateUnsecuredWiFi;
        private ProcessActivity prcCheckIsWifiConfigureIsRequired;

        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            CodeCondition succeededCondition1 = new CodeCondition();
            CodeCondition homePlugUnsecuredCondition = new CodeCondition();
            CodeCondition succeededCondition2 = new CodeCondition();
            CodeCondition wiFiUnsecuredCondition = new CodeCondition();
            ActivityBind internetWorkflowTypeBind = new ActivityBind();
            ActivityBind homePlugWorkflowTypeBind = new ActivityBind();
            ActivityBind wiFiWorkflowTypeBind = new ActivityBind();
            ActivityBind homePlugMessageBind = new ActivityBind();
            ActivityBind wiFiMessageBind = new ActivityBind();

            this.setStateActivity2 = new SetStateActivity();
            this.setStateActivity6 = new SetStateActivity();
            this.setStateActivity5 = new SetStateActivity();
            this.setStateActivity4 = new SetStateActivity();
            this.setStateActivity10 = new SetStateActivity();
            this.setStateActivity7 = new SetStateActivity();
            this.setStateActivity9 = new SetStateActivity();
            this.setStateActivity3 = new SetStateActivity();
            this.ifFailed1 = new IfElseBranchActivity();
            this.ifSucceeded1 = new IfElseBranchActivity();
            this.ifElseBranchActivity4 = new IfElseBranchActivity();
            this.ifHomePlugIsUnsecured = new IfElseBranchActivity();
            this.ifFailed2 = new IfElseBranchActivity();
            this.ifSucceeded2 = new IfElseBranchActivity();
            this.ifElseBranchActivity3 = new IfElseBranchActivity();
            this.ifElseBranchActivity1 = new IfElseBranchActivity();
            this.setStateActivity1 = new SetStateActivity();
            this.codeInit = new CodeActivity();
            this.switchIfConfigurationSucceeded1 = new IfElseActivity();
            this.codeActivity1 = new CodeActivity();
            this.callWorkflowActivity1 = new CallWorkflowActivity();
            this.codeSetConfigureInternetScenarioType = new CodeActivity();
            this.setStateActivity8 = new SetStateActivity();
            this.callWorkflowActivity3 = new CallWorkflowActivity();
            this.codeSetConfigureHomeplugScenarioType = new CodeActivity();
            this.uiCommandActivity2 = new UICommandActivity();
            this.ifElseActivity2 = new IfElseActivity();
            this.switchIfConfigurationSucceeded2 = new IfElseActivity();
            this.callWorkflowActivity2 = new CallWorkflowActivity();
            this.codeSetConfigureWifiScenarioType = new CodeActivity();
            this.uiCommandActivity1 = new UICommandActivity();
            this.ifElseActivity3 = new IfElseActivity();
            this.prcStart = new ProcessActivity();
            this.prcCallConfigureInternet = new ProcessActivity();
            this.prcCompleted = new ProcessActivity();
            this.prcCallConfigureHomePlug = new ProcessActivity();
            this.uiStateUnsecuredHomeplug = new UIStateActivity();
            this.prcCheckIfHomePlugConfigureIsRequired = new ProcessActivity();
            this.prcCallConfigureWiFi = new ProcessActivity();
            this.uiStateUnsecuredWiFi = new UIStateActivity();
            this.prcCheckIsWifiConfigureIsRequired = new ProcessActivity();

            // state transitions
            ((Activity)this.setStateActivity2).Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "prcCompleted";
            ((Activity)this.setStateActivity6).Name = "setStateActivity6";
            this.setStateActivity6.TargetStateName = "prcCheckIsWifiConfigureIsRequired";
            ((Activity)this.setStateActivity5).Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "prcCompleted";
            ((Activity)this.setStateActivity4).Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "uiStateUnsecuredHomeplug";
            ((Activity)this.setStateActivity10).Name = "setStateActivity10";
            this.setStateActivity10.TargetStateName = "prcCompleted";
            ((Activity)this.setStateActivity7).Name = "setStateActivity7";
            this.setStateActivity7.TargetStateName = "prcCheckIfHomePlugConfigureIsRequired";
            ((Activity)this.setStateActivity9).Name = "setStateActivity9";
            this.setStateActivity9.TargetStateName = "prcCheckIfHomePlugConfigureIsRequired";
            ((Activity)this.setStateActivity3).Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "uiStateUnsecuredWiFi";

            // branches
            this.ifFailed1.Activities.Add(this.setStateActivity2);
            this.ifFailed1.Name = "ifFailed1";

            this.ifSucceeded1.Activities.Add(this.setStateActivity6);
            succeededCondition1.Condition += new EventHandler<ConditionalEventArgs>(this.ConditionIsLastConfigurationWorkflowSucceeded);
            this.ifSucceeded1.Condition = succeededCondition1;
            this.ifSucceeded1.Name = "ifSucceeded1";

            this.ifElseBranchActivity4.Activities.Add(this.setStateActivity5);
            this.ifElseBranchActivity4.Name = "ifElseBranchActivity4";

            this.ifHomePlugIsUnsecured.Activities.Add(this.setStateActivity4);
            homePlugUnsecuredCondition.Condition += new EventHandler<ConditionalEventArgs>(this.ConditionIsHomePlugExistsAndUnsecured);
            this.ifHomePlugIsUnsecured.Condition = homePlugUnsecuredCondition;
            this.ifHomePlugIsUnsecured.Name = "ifHomePlugIsUnsecured";

            this.ifFailed2.Activities.Add(this.setStateActivity10);
            this.ifFailed2.Name = "ifFailed2";

            this.ifSucceeded2.Activities.Add(this.setStateActivity7);
            succeededCondition2.Condition += new EventHandler<ConditionalEventArgs>(this.ConditionIsLastConfigurationWorkflowSucceeded);
            this.ifSucceeded2.Condition = succeededCondition2;
            this.ifSucceeded2.Name = "ifSucceeded2";

            this.ifElseBranchActivity3.Activities.Add(this.setStateActivity9);
            this.ifElseBranchActivity3.Name = "ifElseBranchActivity3";

            this.ifElseBranchActivity1.Activities.Add(this.setStateActivity3);
            wiFiUnsecuredCondition.Condition += new EventHandler<ConditionalEventArgs>(this.ConditionIsWiFiExistsAndUnsecured);
            this.ifElseBranchActivity1.Condition = wiFiUnsecuredCondition;
            this.ifElseBranchActivity1.Name = "ifElseBranchActivity1";

            // start
            ((Activity)this.setStateActivity1).Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "prcCallConfigureInternet";
            this.codeInit.Name = "codeInit";
            this.codeInit.ExecuteCode += new EventHandler(this.codeInit_ExecuteCode);

            // internet configuration
            this.switchIfConfigurationSucceeded1.Activities.Add(this.ifSucceeded1);
            this.switchIfConfigurationSucceeded1.Activities.Add(this.ifFailed1);
            this.switchIfConfigurationSucceeded1.Name = "switchIfConfigurationSucceeded1";
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeTest_execute);
            internetWorkflowTypeBind.Name = "ConfigureInFlow01";
            internetWorkflowTypeBind.Path = "CallWorkflowType";
            ((Activity)this.callWorkflowActivity1).Name = "callWorkflowActivity1";
            ((DependencyObject)this.callWorkflowActivity1).SetBinding(CallWorkflowActivity.TargetWorkflowProperty, internetWorkflowTypeBind);
            this.callWorkflowActivity1.Calling += new EventHandler(this.callConfigurationCallWorkflowActivityCalling);
            this.codeSetConfigureInternetScenarioType.Name = "codeSetConfigureInternetScenarioType";
            this.codeSetConfigureInternetScenarioType.ExecuteCode += new EventHandler(this.codeSetConfigureInternetScenarioType_ExecuteCode);

            // home plug configuration
            ((Activity)this.setStateActivity8).Name = "setStateActivity8";
            this.setStateActivity8.TargetStateName = "prcCompleted";
            homePlugWorkflowTypeBind.Name = "ConfigureInFlow01";
            homePlugWorkflowTypeBind.Path = "CallWorkflowType";
            ((Activity)this.callWorkflowActivity3).Name = "callWorkflowActivity3";
            ((DependencyObject)this.callWorkflowActivity3).SetBinding(CallWorkflowActivity.TargetWorkflowProperty, homePlugWorkflowTypeBind);
            this.callWorkflowActivity3.Calling += new EventHandler(this.callConfigurationCallWorkflowActivityCalling);
            this.codeSetConfigureHomeplugScenarioType.Name = "codeSetConfigureHomeplugScenarioType";
            this.codeSetConfigureHomeplugScenarioType.ExecuteCode += new EventHandler(this.codeSetConfigureHomeplugScenarioType_ExecuteCode);
            this.uiCommandActivity2.Command = "Next";
            ((Activity)this.uiCommandActivity2).Name = "uiCommandActivity2";
            this.uiCommandActivity2.TargetStateName = "prcCallConfigureHomePlug";
            this.ifElseActivity2.Activities.Add(this.ifHomePlugIsUnsecured);
            this.ifElseActivity2.Activities.Add(this.ifElseBranchActivity4);
            this.ifElseActivity2.Name = "ifElseActivity2";

            // WiFi configuration
            this.switchIfConfigurationSucceeded2.Activities.Add(this.ifSucceeded2);
            this.switchIfConfigurationSucceeded2.Activities.Add(this.ifFailed2);
            this.switchIfConfigurationSucceeded2.Name = "switchIfConfigurationSucceeded2";
            wiFiWorkflowTypeBind.Name = "ConfigureInFlow01";
            wiFiWorkflowTypeBind.Path = "CallWorkflowType";
            ((Activity)this.callWorkflowActivity2).Name = "callWorkflowActivity2";
            ((DependencyObject)this.callWorkflowActivity2).SetBinding(CallWorkflowActivity.TargetWorkflowProperty, wiFiWorkflowTypeBind);
            this.callWorkflowActivity2.Calling += new EventHandler(this.callConfigurationCallWorkflowActivityCalling);
            this.codeSetConfigureWifiScenarioType.Name = "codeSetConfigureWifiScenarioType";
            this.codeSetConfigureWifiScenarioType.ExecuteCode += new EventHandler(this.codeSetConfigureWifiScenarioType_ExecuteCode);
            this.uiCommandActivity1.Command = "Next";
            ((Activity)this.uiCommandActivity1).Name = "uiCommandActivity1";
            this.uiCommandActivity1.TargetStateName = "prcCallConfigureWiFi";
            this.ifElseActivity3.Activities.Add(this.ifElseBranchActivity1);
            this.ifElseActivity3.Activities.Add(this.ifElseBranchActivity3);
            this.ifElseActivity3.Name = "ifElseActivity3";

            // prcStart
            ((CompositeActivity)this.prcStart).Activities.Add(this.codeInit);
            ((CompositeActivity)this.prcStart).Activities.Add(this.setStateActivity1);
            ((Activity)this.prcStart).Name = "prcStart";

            // prcCallConfigureInternet
            ((CompositeActivity)this.prcCallConfigureInternet).Activities.Add(this.codeSetConfigureInternetScenarioType);
            ((CompositeActivity)this.prcCallConfigureInternet).Activities.Add(this.callWorkflowActivity1);
            ((CompositeActivity)this.prcCallConfigureInternet).Activities.Add(this.codeActivity1);
            ((CompositeActivity)this.prcCallConfigureInternet).Activities.Add(this.switchIfConfigurationSucceeded1);
            ((Activity)this.prcCallConfigureInternet).Name = "prcCallConfigureInternet";

            // prcCompleted
            ((Activity)this.prcCompleted).Name = "prcCompleted";

            // prcCallConfigureHomePlug
            ((CompositeActivity)this.prcCallConfigureHomePlug).Activities.Add(this.codeSetConfigureHomeplugScenarioType);
            ((CompositeActivity)this.prcCallConfigureHomePlug).Activities.Add(this.callWorkflowActivity3);
            ((CompositeActivity)this.prcCallConfigureHomePlug).Activities.Add(this.setStateActivity8);
            ((Activity)this.prcCallConfigureHomePlug).Name = "prcCallConfigureHomePlug";

            // uiStateUnsecuredHomeplug
            homePlugMessageBind.Name = "ConfigureInFlow01";
            homePlugMessageBind.Path = "ScenarioModel.ErrorAndInfoMessages.InfoUnsecuredHomePlug";
            ((CompositeActivity)this.uiStateUnsecuredHomeplug).Activities.Add(this.uiCommandActivity2);
            this.uiStateUnsecuredHomeplug.DataTemplateKey = "ErrorInfoView";
            this.uiStateUnsecuredHomeplug.DoAddToHistory = true;
            this.uiStateUnsecuredHomeplug.HeaderResourceId = "ScenarioTypeHomePlugConfigurationHeader";
            this.uiStateUnsecuredHomeplug.IsBackAllowed = false;
            ((Activity)this.uiStateUnsecuredHomeplug).Name = "uiStateUnsecuredHomeplug";
            this.uiStateUnsecuredHomeplug.SubHeaderResourceId = null;
            this.uiStateUnsecuredHomeplug.ViewModelKey = "ErrorInfoViewModel";
            ((DependencyObject)this.uiStateUnsecuredHomeplug).SetBinding(UIStateActivity.ModelObjectProperty, homePlugMessageBind);

            // prcCheckIfHomePlugConfigureIsRequired
            ((CompositeActivity)this.prcCheckIfHomePlugConfigureIsRequired).Activities.Add(this.ifElseActivity2);
            ((Activity)this.prcCheckIfHomePlugConfigureIsRequired).Name = "prcCheckIfHomePlugConfigureIsRequired";

            // prcCallConfigureWiFi
            ((CompositeActivity)this.prcCallConfigureWiFi).Activities.Add(this.codeSetConfigureWifiScenarioType);
            ((CompositeActivity)this.prcCallConfigureWiFi).Activities.Add(this.callWorkflowActivity2);
            ((CompositeActivity)this.prcCallConfigureWiFi).Activities.Add(this.switchIfConfigurationSucceeded2);
            ((Activity)this.prcCallConfigureWiFi).Name = "prcCallConfigureWiFi";

            // uiStateUnsecuredWiFi
            wiFiMessageBind.Name = "ConfigureInFlow01";
            wiFiMessageBind.Path = "ScenarioModel.ErrorAndInfoMessages.InfoUnsecuredWiFi";
            ((CompositeActivity)this.uiStateUnsecuredWiFi).Activities.Add(this.uiCommandActivity1);
            this.uiStateUnsecuredWiFi.DataTemplateKey = "ErrorInfoView";
            this.uiStateUnsecuredWiFi.DoAddToHistory = true;
            this.uiStateUnsecuredWiFi.HeaderResourceId = "WiFiHotSpotConfigurationViewHeader";
            this.uiStateUnsecuredWiFi.IsBackAllowed = false;
            ((Activity)this.uiStateUnsecuredWiFi).Name = "uiStateUnsecuredWiFi";
            this.uiStateUnsecuredWiFi.SubHeaderResourceId = null;
            this.uiStateUnsecuredWiFi.ViewModelKey = "ErrorInfoViewModel";
            ((DependencyObject)this.uiStateUnsecuredWiFi).SetBinding(UIStateActivity.ModelObjectProperty, wiFiMessageBind);

            // prcCheckIsWifiConfigureIsRequired
            ((CompositeActivity)this.prcCheckIsWifiConfigureIsRequired).Activities.Add(this.ifElseActivity3);
            ((Activity)this.prcCheckIsWifiConfigureIsRequired).Name = "prcCheckIsWifiConfigureIsRequired";

            // ConfigureInFlow01
            this.Activities.Add(this.prcCheckIsWifiConfigureIsRequired);
            this.Activities.Add(this.uiStateUnsecuredWiFi);
            this.Activities.Add(this.prcCallConfigureWiFi);
            this.Activities.Add(this.prcCheckIfHomePlugConfigureIsRequired);
            this.Activities.Add(this.uiStateUnsecuredHomeplug);
            this.Activities.Add(this.prcCallConfigureHomePlug);
            this.Activities.Add(this.prcCompleted);
            this.Activities.Add(this.prcCallConfigureInternet);
            this.Activities.Add(this.prcStart);
            this.CompletedStateName = "prcCompleted";
            this.InitialStateName = "prcStart";
            this.Name = "ConfigureInFlow01";
            this.CanModifyActivities = false;
        }
    }
}
