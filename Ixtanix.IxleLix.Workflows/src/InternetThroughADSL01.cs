/*
 * Holds the ADSL scenario as a state machine whose IfElse steps use the Condition handlers to pick
 * the next page. ScenarioModel is created in prcStart and rebuilt in prcInitConfig on every Next
 * from provider selection. Every Cancel and the end of device configuration lead to prcCompleted,
 * which sets WorkflowResult.
 */
namespace Ixtanix.IxleLix.Workflows
{
    using System;
    using System.Workflow.Activities;
    using Ixtanix.IxleLix.Domain.InfoBase.Providers;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
    using Ixtanix.UIDrivenStateMachine;

    /// <summary>
    /// Internet over ADSL: the user picks a provider tariff or manual configuration, completes the
    /// PVC settings, and InternetThroughADSL01DeviceConfigure writes them to the device and checks
    /// the connection. It starts in prcStart and ends in prcCompleted, where the result is taken
    /// from ScenarioModel.LastConfigurationResult. Manual configuration goes through the PVC list,
    /// modulation and annex, and DNS servers; a tariff asks only for what its Internet PVC leaves
    /// open (VPI/VCI, login and password, static IP).
    /// </summary>
    public class InternetThroughADSL01 : UIDrivenStateMachineActivity, IWorkflowWithResult
    {
        private const string WorkflowName = "InternetThroughADSL01";
        private const string HeaderResourceId = "ScenarioTypeAdslConfigurationHeader";

        /// <summary>
        /// Starts as failed, so a result is already there until prcCompleted overwrites it.
        /// </summary>
        private WorkflowResultEnum mWorkflowResult = WorkflowResultEnum.FailedOrCancelled;

        public InternetThroughADSL01()
        {
            InitializeComponent();
        }

        public InternetThroughADSLScenarioModel ScenarioModel { get; private set; }

        public WorkflowResultEnum WorkflowResult
        {
            get { return this.mWorkflowResult; }
            set { this.mWorkflowResult = value; }
        }

        #region Event Handlers

        protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            // A new model per run keeps nothing from an earlier run of this workflow.
            this.ScenarioModel = new InternetThroughADSLScenarioModel();
        }

        /// <summary>
        /// Runs each time the user leaves the provider selection with Next, so a new choice
        /// replaces the configuration built before.
        /// </summary>
        protected void codeInitConfig_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.InitAdslConfig();
        }

        protected void ConditionIsManualConfiguration(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = this.ScenarioModel.ConfigurationSelectorModel.IsManualConfiguration;
        }

        protected void ConditionIsInternetPvcMissing(object aSender, ConditionalEventArgs aEventArgs)
        {
            // A tariff without an Internet PVC cannot be configured and leads to the error page.
            aEventArgs.Result = this.ScenarioModel.InternetPvc == null;
        }

        protected void ConditionCanUserOverrideVpiVci(object aSender, ConditionalEventArgs aEventArgs)
        {
            // InternetPvc is non-null here, because the missing-PVC branch is tested first in
            // prcInitConfig.
            aEventArgs.Result = this.ScenarioModel.InternetPvc.CanUserOverrideUserVpiVci;
        }

        protected void ConditionIsLoginPasswordRequired(object aSender, ConditionalEventArgs aEventArgs)
        {
            EncapsulationType lEncapsulationType = this.ScenarioModel.InternetPvc.EncapsulationType;
            // PPPoE and PPPoA need credentials; other encapsulations skip the login page.
            aEventArgs.Result = lEncapsulationType == EncapsulationType.Pppoe || lEncapsulationType == EncapsulationType.Pppoa;
        }

        protected void ConditionIsStaticIPRequired(object aSender, ConditionalEventArgs aEventArgs)
        {
            // For example, a tariff PVC with PPPoE and a static WAN address shows the login page,
            // and prcCheckStaticIP then leads to the static IP page.
            aEventArgs.Result = !this.ScenarioModel.InternetPvc.IsWanIpDynamic;
        }

        protected void codeSetConfigurationWorkflowResult_execute(object aSender, EventArgs aEventArgs)
        {
            // This runs on every path into prcCompleted, Cancel included, so the result always
            // follows LastConfigurationResult.
            this.WorkflowResult = this.ScenarioModel.LastConfigurationResult ? WorkflowResultEnum.Succeeded : WorkflowResultEnum.FailedOrCancelled;
        }

        #endregion

        /// <summary>
        /// IfElse branches are tested in order and the first true one wins; a branch with a null
        /// condition acts as the else.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var layout = new StateMachineLayout(WorkflowName);

            StateMachineLayout.AddActivities(this,
                layout.Process("prcStart",
                    layout.Code(this.codeInit_ExecuteCode),
                    layout.SetState("uiStateProviderSelection")),
                layout.UIState("uiStateProviderSelection", "ConfigurationSelectorView", "ConfigurationSelectorViewModel", HeaderResourceId, "ProviderSelectionViewSubHeader", false,
                    "ScenarioModel.ConfigurationSelectorModel",
                    layout.Command("Next", "prcInitConfig"),
                    layout.Command("Cancel", "prcCompleted")),
                layout.Process("prcInitConfig",
                    layout.Code(this.codeInitConfig_ExecuteCode),
                    layout.IfElse(
                        layout.Branch(this.ConditionIsManualConfiguration, layout.SetState("uiStatePvcList")),
                        layout.Branch(this.ConditionIsInternetPvcMissing, layout.SetState("uiErrNoPvcConfigFound")),
                        layout.Branch(this.ConditionCanUserOverrideVpiVci, layout.SetState("uiStateEnterVpiVci")),
                        layout.Branch(null, layout.SetState("prcCheckPvcParameters")))),
                layout.UIState("uiErrNoPvcConfigFound", "ErrorInfoView", "ErrorInfoViewModel", HeaderResourceId, null, true,
                    "ScenarioModel.ErrorMessages.Err155AdslNoPvcConfigFound",
                    layout.Command("Cancel", "prcCompleted")),

                // manual configuration
                layout.UIState("uiStatePvcList", "PvcListView", "PVCListViewModel", HeaderResourceId, "PVCListEditViewSubHeader", true,
                    "ScenarioModel",
                    layout.Command("Next", "uiStateModulationAndAnnex"),
                    layout.Command("Cancel", "prcCompleted")),
                layout.UIState("uiStateModulationAndAnnex", "SelectModulationAndAnnexView", "SelectADSLModulationAndAnnexViewModel", HeaderResourceId, "SelectADSLModulationAndAnnexViewSubHeader", true,
                    "ScenarioModel",
                    layout.Command("Next", "uiStateDnsServers"),
                    layout.Command("Cancel", "prcCompleted")),
                layout.UIState("uiStateDnsServers", "EnterDNSServersView", "WanDNSServersViewModel", HeaderResourceId, "EnterDNSServersViewSubHeader", true,
                    "ScenarioModel.AdslConfig",
                    layout.Command("Next", "prcConfigure"),
                    layout.Command("Cancel", "prcCompleted")),

                // provider tariff: what the Internet PVC leaves to the user
                layout.UIState("uiStateEnterVpiVci", "VpiVciView", "PVCEnterVPIVCIViewModel", HeaderResourceId, "PVCEnterVPIVCIViewSubHeader", true,
                    "ScenarioModel.InternetPvc",
                    layout.Command("Next", "prcCheckPvcParameters"),
                    layout.Command("Cancel", "prcCompleted")),
                layout.Process("prcCheckPvcParameters",
                    layout.IfElse(
                        layout.Branch(this.ConditionIsLoginPasswordRequired, layout.SetState("uiStateEnterLoginPassword")),
                        layout.Branch(this.ConditionIsStaticIPRequired, layout.SetState("uiStateEnterStaticIP")),
                        layout.Branch(null, layout.SetState("prcConfigure")))),
                layout.UIState("uiStateEnterLoginPassword", "PVCEnterLoginPasswordView", "PVCEnterLoginPasswordViewModel", HeaderResourceId, "PVCEnterLoginPasswordViewSubHeader", true,
                    "ScenarioModel.InternetPvc",
                    layout.Command("Next", "prcCheckStaticIP"),
                    layout.Command("Cancel", "prcCompleted")),
                layout.Process("prcCheckStaticIP",
                    layout.IfElse(
                        layout.Branch(this.ConditionIsStaticIPRequired, layout.SetState("uiStateEnterStaticIP")),
                        layout.Branch(null, layout.SetState("prcConfigure")))),
                layout.UIState("uiStateEnterStaticIP", "PVCEnterStaticIPView", "PVCEnterStaticIPViewModel", HeaderResourceId, "PVCEnterStaticIPViewSubHeader", true,
                    "ScenarioModel.InternetPvc",
                    layout.Command("Next", "prcConfigure"),
                    layout.Command("Cancel", "prcCompleted")),

                layout.Process("prcConfigure",
                    layout.CallWorkflow(typeof(InternetThroughADSL01DeviceConfigure)),
                    layout.SetState("prcCompleted")),
                layout.Process("prcCompleted",
                    layout.Code(this.codeSetConfigurationWorkflowResult_execute)));

            this.CompletedStateName = "prcCompleted";
            this.InitialStateName = "prcStart";
            this.Name = WorkflowName;
            this.CanModifyActivities = false;
        }
    }
}
