namespace Ixtanix.IxleLix.Workflows {
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.ComponentModel;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel.Design;
    using System;
    using System.Runtime.CompilerServices;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Updating;
    using Ixtanix.UIDrivenStateMachine;

    public partial class Updating01
    {
        #region Designer generated code
        
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.CodeCondition ConditionIsApplicationCloseRequired;
            System.Workflow.Activities.CodeCondition ConditionIsAllUpdatesSuccessfullyInstalled;
            System.Workflow.Activities.CodeCondition ConditionUpdateServiceStatusIsPendingDownload;
            System.Workflow.Activities.CodeCondition ConditionUpdateServiceStatusIsPendingInstall;
            System.Workflow.Activities.CodeCondition ConditionUpdateServiceStatusIsNoUpdates;
            System.Workflow.ComponentModel.ActivityBind activitybind1;
            System.Workflow.ComponentModel.ActivityBind activitybind2;
            System.Workflow.ComponentModel.ActivityBind activitybind3;
            System.Workflow.ComponentModel.ActivityBind activitybind4;
            System.Workflow.ComponentModel.ActivityBind activitybind5;
            this.setStateActivity5 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeClearUpdatesCache2 = new System.Workflow.Activities.CodeActivity();
            this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeClearUpdatesCache1 = new System.Workflow.Activities.CodeActivity();
            this.setStateActivity8 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity7 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity6 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity4 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.setStateActivity3 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.elseNotAllUpdatesSuccessfullyInstalled = new System.Workflow.Activities.IfElseBranchActivity();
            this.IfAllUpdatesSuccessfullyInstalled = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifNoUpdates = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifPendingInstall = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifPendingDownload = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifElseBranchActivity2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifRestartRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.setStateActivity1 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeInit = new System.Workflow.Activities.CodeActivity();
            this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.checkIfAllUpdatesSuccesfullyInstalled = new System.Workflow.Activities.IfElseActivity();
            this.codeInstallUpdates = new System.Workflow.Activities.CodeActivity();
            this.switchUpateServiceStatus = new System.Workflow.Activities.IfElseActivity();
            this.CheckIfRestartRequired = new System.Workflow.Activities.IfElseActivity();
            this.uiCommandActivity5 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiErrorCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UIErrorCommandActivity();
            this.uiErrorCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UIErrorCommandActivity();
            this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.prcStart = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.uiStateApplicationRestartIsRequired = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcCompleted = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.uiStateUpdatesWereSuccesfullyInstalled = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.uiStateSomeUpdatesNotInstalled = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcInstallUpdates = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcStatusBranch = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcBranchIfRestartRequired = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.uiUpdatesDownloadingError = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.uiUpdatesToDowload = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            // 
            // setStateActivity5
            // 
            this.setStateActivity5.Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "uiStateSomeUpdatesNotInstalled";
            // 
            // codeClearUpdatesCache2
            // 
            this.codeClearUpdatesCache2.Name = "codeClearUpdatesCache2";
            this.codeClearUpdatesCache2.ExecuteCode += new System.EventHandler(this.codeClearUpdatesTable);
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "uiStateUpdatesWereSuccesfullyInstalled";
            // 
            // codeClearUpdatesCache1
            // 
            this.codeClearUpdatesCache1.Name = "codeClearUpdatesCache1";
            this.codeClearUpdatesCache1.ExecuteCode += new System.EventHandler(this.codeClearUpdatesTable);
            // 
            // setStateActivity8
            // 
            this.setStateActivity8.Name = "setStateActivity8";
            this.setStateActivity8.TargetStateName = "prcCompleted";
            // 
            // setStateActivity7
            // 
            this.setStateActivity7.Name = "setStateActivity7";
            this.setStateActivity7.TargetStateName = "prcBranchIfRestartRequired";
            // 
            // setStateActivity6
            // 
            this.setStateActivity6.Name = "setStateActivity6";
            this.setStateActivity6.TargetStateName = "uiUpdatesToDowload";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "prcInstallUpdates";
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "uiStateApplicationRestartIsRequired";
            // 
            // elseNotAllUpdatesSuccessfullyInstalled
            // 
            this.elseNotAllUpdatesSuccessfullyInstalled.Activities.Add(this.codeClearUpdatesCache2);
            this.elseNotAllUpdatesSuccessfullyInstalled.Activities.Add(this.setStateActivity5);
            this.elseNotAllUpdatesSuccessfullyInstalled.Name = "elseNotAllUpdatesSuccessfullyInstalled";
            // 
            // IfAllUpdatesSuccessfullyInstalled
            // 
            this.IfAllUpdatesSuccessfullyInstalled.Activities.Add(this.codeClearUpdatesCache1);
            this.IfAllUpdatesSuccessfullyInstalled.Activities.Add(this.setStateActivity2);
            ConditionIsAllUpdatesSuccessfullyInstalled = new System.Workflow.Activities.CodeCondition();
            ConditionIsAllUpdatesSuccessfullyInstalled.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionIsAllUpdatesSuccessfullyInstalled);
            this.IfAllUpdatesSuccessfullyInstalled.Condition = ConditionIsAllUpdatesSuccessfullyInstalled;
            this.IfAllUpdatesSuccessfullyInstalled.Name = "IfAllUpdatesSuccessfullyInstalled";
            // 
            // ifNoUpdates
            // 
            this.ifNoUpdates.Activities.Add(this.setStateActivity8);
            ConditionUpdateServiceStatusIsNoUpdates = new System.Workflow.Activities.CodeCondition();
            ConditionUpdateServiceStatusIsNoUpdates.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionUpdateServiceStatusIsNoUpdates);
            this.ifNoUpdates.Condition = ConditionUpdateServiceStatusIsNoUpdates;
            this.ifNoUpdates.Name = "ifNoUpdates";
            // 
            // ifPendingInstall
            // 
            this.ifPendingInstall.Activities.Add(this.setStateActivity7);
            ConditionUpdateServiceStatusIsPendingInstall = new System.Workflow.Activities.CodeCondition();
            ConditionUpdateServiceStatusIsPendingInstall.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionUpdateServiceStatusIsPendingInstall);
            this.ifPendingInstall.Condition = ConditionUpdateServiceStatusIsPendingInstall;
            this.ifPendingInstall.Name = "ifPendingInstall";
            // 
            // ifPendingDownload
            // 
            this.ifPendingDownload.Activities.Add(this.setStateActivity6);
            ConditionUpdateServiceStatusIsPendingDownload = new System.Workflow.Activities.CodeCondition();
            ConditionUpdateServiceStatusIsPendingDownload.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionUpdateServiceStatusIsPendingDownload);
            this.ifPendingDownload.Condition = ConditionUpdateServiceStatusIsPendingDownload;
            this.ifPendingDownload.Name = "ifPendingDownload";
            // 
            // ifElseBranchActivity2
            // 
            this.ifElseBranchActivity2.Activities.Add(this.setStateActivity4);
            this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
            // 
            // ifRestartRequired
            // 
            this.ifRestartRequired.Activities.Add(this.setStateActivity3);
            ConditionIsApplicationCloseRequired = new System.Workflow.Activities.CodeCondition();
            ConditionIsApplicationCloseRequired.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConditionIsApplicationCloseRequired);
            this.ifRestartRequired.Condition = ConditionIsApplicationCloseRequired;
            this.ifRestartRequired.Name = "ifRestartRequired";
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "prcStatusBranch";
            // 
            // codeInit
            // 
            this.codeInit.Name = "codeInit";
            this.codeInit.ExecuteCode += new System.EventHandler(this.codeInit_ExecuteCode);
            // 
            // uiCommandActivity2
            // 
            this.uiCommandActivity2.Command = "Next";
            this.uiCommandActivity2.Name = "uiCommandActivity2";
            this.uiCommandActivity2.TargetStateName = "prcInstallUpdates";
            // 
            // uiCommandActivity3
            // 
            this.uiCommandActivity3.Command = "Next";
            this.uiCommandActivity3.Name = "uiCommandActivity3";
            this.uiCommandActivity3.TargetStateName = "prcCompleted";
            // 
            // uiCommandActivity4
            // 
            this.uiCommandActivity4.Command = "Next";
            this.uiCommandActivity4.Name = "uiCommandActivity4";
            this.uiCommandActivity4.TargetStateName = "prcCompleted";
            // 
            // checkIfAllUpdatesSuccesfullyInstalled
            // 
            this.checkIfAllUpdatesSuccesfullyInstalled.Activities.Add(this.IfAllUpdatesSuccessfullyInstalled);
            this.checkIfAllUpdatesSuccesfullyInstalled.Activities.Add(this.elseNotAllUpdatesSuccessfullyInstalled);
            this.checkIfAllUpdatesSuccesfullyInstalled.Name = "checkIfAllUpdatesSuccesfullyInstalled";
            // 
            // codeInstallUpdates
            // 
            this.codeInstallUpdates.Name = "codeInstallUpdates";
            this.codeInstallUpdates.ExecuteCode += new System.EventHandler(this.codeInstallUpdates_ExecuteCode);
            // 
            // switchUpateServiceStatus
            // 
            this.switchUpateServiceStatus.Activities.Add(this.ifPendingDownload);
            this.switchUpateServiceStatus.Activities.Add(this.ifPendingInstall);
            this.switchUpateServiceStatus.Activities.Add(this.ifNoUpdates);
            this.switchUpateServiceStatus.Name = "switchUpateServiceStatus";
            // 
            // CheckIfRestartRequired
            // 
            this.CheckIfRestartRequired.Activities.Add(this.ifRestartRequired);
            this.CheckIfRestartRequired.Activities.Add(this.ifElseBranchActivity2);
            this.CheckIfRestartRequired.Name = "CheckIfRestartRequired";
            // 
            // uiCommandActivity5
            // 
            this.uiCommandActivity5.Command = "Next";
            this.uiCommandActivity5.Name = "uiCommandActivity5";
            this.uiCommandActivity5.TargetStateName = "prcCompleted";
            // 
            // uiErrorCommandActivity2
            // 
            this.uiErrorCommandActivity2.ErrorId = "DownloadError";
            this.uiErrorCommandActivity2.Name = "uiErrorCommandActivity2";
            this.uiErrorCommandActivity2.TargetStateName = "uiUpdatesDownloadingError";
            // 
            // uiErrorCommandActivity1
            // 
            this.uiErrorCommandActivity1.ErrorId = "DownloadSuccessful";
            this.uiErrorCommandActivity1.Name = "uiErrorCommandActivity1";
            this.uiErrorCommandActivity1.TargetStateName = "prcBranchIfRestartRequired";
            // 
            // uiCommandActivity1
            // 
            this.uiCommandActivity1.Command = "Cancel";
            this.uiCommandActivity1.Name = "uiCommandActivity1";
            this.uiCommandActivity1.TargetStateName = "prcCompleted";
            // 
            // prcStart
            // 
            this.prcStart.Activities.Add(this.codeInit);
            this.prcStart.Activities.Add(this.setStateActivity1);
            this.prcStart.Name = "prcStart";
            // 
            // uiStateApplicationRestartIsRequired
            // 
            this.uiStateApplicationRestartIsRequired.Activities.Add(this.uiCommandActivity2);
            this.uiStateApplicationRestartIsRequired.DataTemplateKey = "ErrorInfoView";
            this.uiStateApplicationRestartIsRequired.DoAddToHistory = true;
            this.uiStateApplicationRestartIsRequired.HeaderResourceId = "UIUpdatingScenarioHeader";
            this.uiStateApplicationRestartIsRequired.IsBackAllowed = false;
            this.uiStateApplicationRestartIsRequired.Name = "uiStateApplicationRestartIsRequired";
            this.uiStateApplicationRestartIsRequired.SubHeaderResourceId = null;
            this.uiStateApplicationRestartIsRequired.ViewModelKey = "ErrorInfoViewModel";
            activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind1.Name = "Updating01";
            activitybind1.Path = "ScenarioModel.ErrorAndInfoMessages.ApplicationRestartRequired";
            this.uiStateApplicationRestartIsRequired.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // prcCompleted
            // 
            this.prcCompleted.Name = "prcCompleted";
            // 
            // uiStateUpdatesWereSuccesfullyInstalled
            // 
            this.uiStateUpdatesWereSuccesfullyInstalled.Activities.Add(this.uiCommandActivity3);
            this.uiStateUpdatesWereSuccesfullyInstalled.DataTemplateKey = "ErrorInfoView";
            this.uiStateUpdatesWereSuccesfullyInstalled.DoAddToHistory = true;
            this.uiStateUpdatesWereSuccesfullyInstalled.HeaderResourceId = "UIUpdatingScenarioHeader";
            this.uiStateUpdatesWereSuccesfullyInstalled.IsBackAllowed = false;
            this.uiStateUpdatesWereSuccesfullyInstalled.Name = "uiStateUpdatesWereSuccesfullyInstalled";
            this.uiStateUpdatesWereSuccesfullyInstalled.SubHeaderResourceId = null;
            this.uiStateUpdatesWereSuccesfullyInstalled.ViewModelKey = "ErrorInfoViewModel";
            activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind2.Name = "Updating01";
            activitybind2.Path = "ScenarioModel.ErrorAndInfoMessages.UpdatesWereSuccessfullyInstalled";
            this.uiStateUpdatesWereSuccesfullyInstalled.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // uiStateSomeUpdatesNotInstalled
            // 
            this.uiStateSomeUpdatesNotInstalled.Activities.Add(this.uiCommandActivity4);
            this.uiStateSomeUpdatesNotInstalled.DataTemplateKey = "ErrorInfoView";
            this.uiStateSomeUpdatesNotInstalled.DoAddToHistory = true;
            this.uiStateSomeUpdatesNotInstalled.HeaderResourceId = "UIUpdatingScenarioHeader";
            this.uiStateSomeUpdatesNotInstalled.IsBackAllowed = true;
            this.uiStateSomeUpdatesNotInstalled.Name = "uiStateSomeUpdatesNotInstalled";
            this.uiStateSomeUpdatesNotInstalled.SubHeaderResourceId = null;
            this.uiStateSomeUpdatesNotInstalled.ViewModelKey = "ErrorInfoViewModel";
            activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind3.Name = "Updating01";
            activitybind3.Path = "ScenarioModel.ErrorAndInfoMessages.Err971ErrorWhileInstallingUpdates";
            this.uiStateSomeUpdatesNotInstalled.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // prcInstallUpdates
            // 
            this.prcInstallUpdates.Activities.Add(this.codeInstallUpdates);
            this.prcInstallUpdates.Activities.Add(this.checkIfAllUpdatesSuccesfullyInstalled);
            this.prcInstallUpdates.Name = "prcInstallUpdates";
            // 
            // prcStatusBranch
            // 
            this.prcStatusBranch.Activities.Add(this.switchUpateServiceStatus);
            this.prcStatusBranch.Name = "prcStatusBranch";
            // 
            // prcBranchIfRestartRequired
            // 
            this.prcBranchIfRestartRequired.Activities.Add(this.CheckIfRestartRequired);
            this.prcBranchIfRestartRequired.Name = "prcBranchIfRestartRequired";
            // 
            // uiUpdatesDownloadingError
            // 
            this.uiUpdatesDownloadingError.Activities.Add(this.uiCommandActivity5);
            this.uiUpdatesDownloadingError.DataTemplateKey = "ErrorInfoView";
            this.uiUpdatesDownloadingError.DoAddToHistory = true;
            this.uiUpdatesDownloadingError.HeaderResourceId = "UIFirmwareUpdateScenarioHeader";
            this.uiUpdatesDownloadingError.IsBackAllowed = false;
            this.uiUpdatesDownloadingError.Name = "uiUpdatesDownloadingError";
            this.uiUpdatesDownloadingError.SubHeaderResourceId = null;
            this.uiUpdatesDownloadingError.ViewModelKey = "ErrorInfoViewModel";
            activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind4.Name = "Updating01";
            activitybind4.Path = "ScenarioModel.ErrorAndInfoMessages.Err973ErrorWhileDownloadingUpdates";
            this.uiUpdatesDownloadingError.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // uiUpdatesToDowload
            // 
            this.uiUpdatesToDowload.Activities.Add(this.uiCommandActivity1);
            this.uiUpdatesToDowload.Activities.Add(this.uiErrorCommandActivity1);
            this.uiUpdatesToDowload.Activities.Add(this.uiErrorCommandActivity2);
            this.uiUpdatesToDowload.DataTemplateKey = "UpdatesToDownloadView";
            this.uiUpdatesToDowload.DoAddToHistory = true;
            this.uiUpdatesToDowload.HeaderResourceId = "UIUpdatingScenarioHeader";
            this.uiUpdatesToDowload.IsBackAllowed = false;
            this.uiUpdatesToDowload.Name = "uiUpdatesToDowload";
            this.uiUpdatesToDowload.SubHeaderResourceId = "UIUpdatesToDownloadSubHeader";
            this.uiUpdatesToDowload.ViewModelKey = "UpdatesToDownloadViewModel";
            activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind5.Name = "Updating01";
            activitybind5.Path = "ScenarioModel.UpdateService";
            this.uiUpdatesToDowload.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // Updating01
            // 
            this.Activities.Add(this.uiUpdatesToDowload);
            this.Activities.Add(this.uiUpdatesDownloadingError);
            this.Activities.Add(this.prcBranchIfRestartRequired);
            this.Activities.Add(this.prcStatusBranch);
            this.Activities.Add(this.prcInstallUpdates);
            this.Activities.Add(this.uiStateSomeUpdatesNotInstalled);
            this.Activities.Add(this.uiStateUpdatesWereSuccesfullyInstalled);
            this.Activities.Add(this.prcCompleted);
            this.Activities.Add(this.uiStateApplicationRestartIsRequired);
            this.Activities.Add(this.prcStart);
            this.CompletedStateName = "prcCompleted";
            this.InitialStateName = "prcStart";
            this.Name = "Updating01";
            this.CanModifyActivities = false;

        }

        #endregion

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity5;

        private CodeActivity codeClearUpdatesCache2;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity2;

        private CodeActivity codeClearUpdatesCache1;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity8;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity7;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity6;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity4;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity3;

        private IfElseBranchActivity elseNotAllUpdatesSuccessfullyInstalled;

        private IfElseBranchActivity IfAllUpdatesSuccessfullyInstalled;

        private IfElseBranchActivity ifNoUpdates;

        private IfElseBranchActivity ifPendingInstall;

        private IfElseBranchActivity ifPendingDownload;

        private IfElseBranchActivity ifElseBranchActivity2;

        private IfElseBranchActivity ifRestartRequired;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity1;

        private CodeActivity codeInit;

        private UICommandActivity uiCommandActivity2;

        private UICommandActivity uiCommandActivity3;

        private UICommandActivity uiCommandActivity4;

        private IfElseActivity checkIfAllUpdatesSuccesfullyInstalled;

        private CodeActivity codeInstallUpdates;

        private IfElseActivity switchUpateServiceStatus;

        private IfElseActivity CheckIfRestartRequired;

        private UICommandActivity uiCommandActivity5;

        private UIErrorCommandActivity uiErrorCommandActivity2;

        private UIErrorCommandActivity uiErrorCommandActivity1;

        private UICommandActivity uiCommandActivity1;

        private ProcessActivity prcStart;

        private UIStateActivity uiStateApplicationRestartIsRequired;

        private ProcessActivity prcCompleted;

        private UIStateActivity uiStateUpdatesWereSuccesfullyInstalled;

        private UIStateActivity uiStateSomeUpdatesNotInstalled;

        private ProcessActivity prcInstallUpdates;

        private ProcessActivity prcStatusBranch;

        private ProcessActivity prcBranchIfRestartRequired;

        private UIStateActivity uiUpdatesDownloadingError;

        private UIStateActivity uiUpdatesToDowload;

        private UpdatingScenarioModel scenarioModel;

        public UpdatingScenarioModel ScenarioModel
        {
            get
            {
                return this.scenarioModel;
            }
            private set
            {
                this.scenarioModel = value;
            }
        }

        protected void ConditionIsApplicationCloseRequired(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = ScenarioModel.IsIxleLixUpdateToInstallExist();

        }

        protected void ConditionIsAllUpdatesSuccessfullyInstalled(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = ScenarioModel.CheckAllUpdatesSuccessfullyInstalled();

        }

        protected void ConditionUpdateServiceStatusIsPendingDownload(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = ScenarioModel.UpdateService.Status == 
                Ixtanix.IxleLix.Domain.Services.Updating.UpdateServiceUpdateStatus.PendingDownload;

        }

        protected void ConditionUpdateServiceStatusIsPendingInstall(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = ScenarioModel.UpdateService.Status == 
                Ixtanix.IxleLix.Domain.Services.Updating.UpdateServiceUpdateStatus.PendingInstall;

        }

        protected void ConditionUpdateServiceStatusIsNoUpdates(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = ScenarioModel.UpdateService.Status == 
                  Ixtanix.IxleLix.Domain.Services.Updating.UpdateServiceUpdateStatus.NoUpdates;

        }

        protected void codeInit_ExecuteCode(object sender, System.EventArgs e)
        {
            ScenarioModel = new UpdatingScenarioModel();
        }

        protected void codeInstallUpdates_ExecuteCode(object sender, System.EventArgs e)
        {
            this.ScenarioModel.UpdateService.ContinueInstall();
        }

        protected void codeClearUpdatesTable(object sender, System.EventArgs e)
        {
            this.ScenarioModel.UpdateService.ClearUpdates();
        }
    }
}
