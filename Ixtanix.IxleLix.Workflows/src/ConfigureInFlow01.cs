/*
 * Runs three child configuration workflows in sequence, for internet, then Wi-Fi, then HomePlug,
 * stopping at prcCompleted as soon as a child does not succeed. Each call state first runs a code
 * step that stores the child workflow type in CallWorkflowType, which the call activity's
 * TargetWorkflow reads through a binding. Before each call starts, the Calling handler resets
 * OutWorkflowResult and binds it to the child's WorkflowResult output, and the success branches
 * read it afterwards. The Wi-Fi and HomePlug steps run only when ScenarioModel reports an
 * unsecured device, and each first shows an info view whose Next command starts the call.
 */
using System;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.UIDrivenStateMachine;

namespace Ixtanix.IxleLix.Workflows
{
    public partial class ConfigureInFlow01 : UIDrivenStateMachineActivity
    {
        public ConfigureInFlow01()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Created by codeInit in prcStart; every scenario and condition handler below dereferences
        /// it, so they depend on prcStart having run first.
        /// </summary>
        public ConfigureInFlowScenarioModel ScenarioModel { get; private set; }
        public Type CallWorkflowType { get; private set; }
        public WorkflowResultEnum OutWorkflowResult { get; set; }

        private void codeInit_ExecuteCode(object sender, EventArgs e)
        {
            this.ScenarioModel = new ConfigureInFlowScenarioModel();
        }

        private void codeSetConfigureWifiScenarioType_ExecuteCode(object sender, EventArgs e)
        {
            // Must run in the same state before callWorkflowActivity2, whose TargetWorkflow is
            // bound to CallWorkflowType.
            CallWorkflowType = this.ScenarioModel.GetWorkflowTypeByConfigurationScenario(this.ScenarioModel.GetWiFiConfigurationScenario());
        }

        private void codeSetConfigureHomeplugScenarioType_ExecuteCode(object sender, EventArgs e)
        {
            CallWorkflowType = this.ScenarioModel.GetWorkflowTypeByConfigurationScenario(this.ScenarioModel.GetHomePlugConfigurationScenario());
        }

        private void codeSetConfigureInternetScenarioType_ExecuteCode(object sender, EventArgs e)
        {
            CallWorkflowType = this.ScenarioModel.GetWorkflowTypeByConfigurationScenario(this.ScenarioModel.GetInternetConfigurationScenario());
        }

        protected void ConditionIsWiFiExistsAndUnsecured(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = this.ScenarioModel.IsWiFiExistsAndUnsecured();
        }

        protected void ConditionIsHomePlugExistsAndUnsecured(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = this.ScenarioModel.IsHomePlugExistsAndUnsecured();
        }

        protected void ConditionIsLastConfigurationWorkflowSucceeded(object aSender, ConditionalEventArgs aEventArgs)
        {
            // True only when the child wrote Succeeded back through the binding added in the
            // Calling handler.
            aEventArgs.Result = (OutWorkflowResult == WorkflowResultEnum.Succeeded);
        }

        private void callConfigurationCallWorkflowActivityCalling(object sender, EventArgs e)
        {
            // Reset before each call so that a Succeeded left over from an earlier child cannot
            // carry over to this one.
            this.OutWorkflowResult = WorkflowResultEnum.FailedOrCancelled;

            CallWorkflowActivity callWorkflowActivity = (CallWorkflowActivity)sender;
            if (!typeof(IWorkflowWithResult).IsAssignableFrom(callWorkflowActivity.TargetWorkflow))
            {
                throw new IxleLixException("Incorrect TargetWorkflow specified. TargetWorkflow type must implement IConfigurationWorkflowWithResult");
            }

            // Added at run time for each call, so the child's WorkflowResult parameter is copied
            // into OutWorkflowResult.
            WorkflowParameterBinding wfParamBinding = new WorkflowParameterBinding("WorkflowResult");
            ActivityBind activityBind = new ActivityBind("ConfigureInFlow01", "OutWorkflowResult");
            wfParamBinding.SetBinding(WorkflowParameterBinding.ValueProperty, activityBind);
            callWorkflowActivity.RuntimeParameterBindings.Add(wfParamBinding.ParameterName, wfParamBinding);
        }

        private void codeTest_execute(object sender, EventArgs e)
        {

        }
    }
}
