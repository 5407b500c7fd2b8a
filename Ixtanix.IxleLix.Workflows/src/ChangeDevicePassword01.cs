/*
 * Runs a change-device-password workflow as a UI-driven state machine. A new scenario model is
 * created first, then a password-entry view bound to that model is shown. On Next, the workflow
 * shows progress, clears the command list, opens a telnet client to the device, generates the
 * password commands and executes them. On Cancel, it goes straight to the completed state. Closing
 * the workflow always tries to disconnect the telnet client.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using Ixtanix.IxleLix.Domain.StateRoutines;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.ChangeDevicePassword;
using Ixtanix.UIDrivenStateMachine;
using SetStateActivity = Ixtanix.UIDrivenStateMachine.SetStateActivity;

namespace Ixtanix.IxleLix.Workflows
{
    public class ChangeDevicePassword01 :UIDrivenStateMachineActivity
    {
        /// <summary>
        /// The ActivityBind name and the workflow Name both use this value, so every bound path
        /// resolves against this workflow's own properties.
        /// </summary>
        private const string WorkflowName = "ChangeDevicePassword01";

        private UICommandActivity uiCommandActivity2;
        private UICommandActivity uiCommandActivity1;
        private SetStateActivity setStateActivity3;
        private CallRoutineActivity callRoutineGenerateChangePasswordCommands;
        private CallRoutineActivity callRoutineInitTelnetClient;
        private CodeActivity codePrepareForConfig;
        private CallRoutineActivity callRoutineStartProgress;
        private SetStateActivity setStateActivity1;
        private CodeActivity codeInit;
        private SetStateActivity setStateActivity2;
        private CallRoutineActivity callRoutineExecuteTelnetCommands;
        private UIStateActivity uiStateChangeDevicePassword;
        private ProcessActivity prcDeviceConfigure;
        private ProcessActivity prcStart;
        private ProcessActivity prcCallRoutineExecuteTelnetCommands;
        private ProcessActivity prcCompleted;

        public ChangeDevicePasswordScenarioModel ScenarioModel { get; set; }
        /// <summary>
        /// Three routine calls bind their Result parameter to this one property.
        /// </summary>
        public string CallRoutineResult { get; set; }

        public ChangeDevicePassword01()
        {
            InitializeComponent();
        }

        protected void codeInit_ExecuteCode(object sender, EventArgs e)
        {
            // This runs first in prcStart, so the password view and every later path binding work
            // on this instance.
            ScenarioModel = new ChangeDevicePasswordScenarioModel();
        }        

        protected void codePrepareForConfig_ExecuteCode(object sender, EventArgs e)
        {
            // The list is emptied before the generate routine fills it, so the execute state runs
            // only commands from this pass.
            ScenarioModel.TelnetCommands.Clear();
        }

        protected override void OnClosed(IServiceProvider provider)
        {            
            try
            {
                // This also runs after Cancel, and telnet failures are logged rather than thrown.
                ScenarioModel.TelnetClient.Disconnect();
            }
			catch (TelnetClientException ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
            }
        }

        /// <summary>
        /// This links a routine parameter to a property path on this workflow. For example,
        /// "ScenarioModel.TelnetClient" links it to that property rather than to a fixed value.
        /// </summary>
        private static WorkflowParameterBinding BindParameter(string parameterName, string path)
        {
            var activityBind = new ActivityBind();
            activityBind.Name = WorkflowName;
            activityBind.Path = path;

            var parameterBinding = new WorkflowParameterBinding();
            parameterBinding.ParameterName = parameterName;
            parameterBinding.SetBinding(WorkflowParameterBinding.ValueProperty, activityBind);
            return parameterBinding;
        }

        /// <summary>
        /// Unlike BindParameter, this fixes a constant such as a view or template key.
        /// </summary>
        private static WorkflowParameterBinding ValueParameter(string parameterName, object value)
        {
            var parameterBinding = new WorkflowParameterBinding();
            parameterBinding.ParameterName = parameterName;
            parameterBinding.Value = value;
            return parameterBinding;
        }

        /// <summary>
        /// Each ProcessActivity lists its steps in running order and ends with a SetStateActivity
        /// that names the next state.
        /// </summary>
        private void InitializeComponent()
        {
            CanModifyActivities = true;

            uiCommandActivity2 = new UICommandActivity();
            uiCommandActivity1 = new UICommandActivity();
            setStateActivity3 = new SetStateActivity();
            callRoutineGenerateChangePasswordCommands = new CallRoutineActivity();
            callRoutineInitTelnetClient = new CallRoutineActivity();
            codePrepareForConfig = new CodeActivity();
            callRoutineStartProgress = new CallRoutineActivity();
            setStateActivity1 = new SetStateActivity();
            codeInit = new CodeActivity();
            setStateActivity2 = new SetStateActivity();
            callRoutineExecuteTelnetCommands = new CallRoutineActivity();
            uiStateChangeDevicePassword = new UIStateActivity();
            prcDeviceConfigure = new ProcessActivity();
            prcStart = new ProcessActivity();
            prcCallRoutineExecuteTelnetCommands = new ProcessActivity();
            prcCompleted = new ProcessActivity();

            // UI commands
            uiCommandActivity2.Command = "Cancel";
            uiCommandActivity2.Name = "uiCommandActivity2";
            uiCommandActivity2.TargetStateName = "prcCompleted";

            uiCommandActivity1.Command = "Next";
            uiCommandActivity1.Name = "uiCommandActivity1";
            uiCommandActivity1.TargetStateName = "prcDeviceConfigure";

            setStateActivity3.Name = "setStateActivity3";
            setStateActivity3.TargetStateName = "prcCallRoutineExecuteTelnetCommands";

            // Generate change password commands
            callRoutineGenerateChangePasswordCommands.Name = "callRoutineGenerateChangePasswordCommands";
            callRoutineGenerateChangePasswordCommands.ParameterBindings.Add(BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));
            callRoutineGenerateChangePasswordCommands.ParameterBindings.Add(BindParameter("Result", "CallRoutineResult"));
            callRoutineGenerateChangePasswordCommands.ParameterBindings.Add(BindParameter("TelnetCommandsToExecute", "ScenarioModel.TelnetCommands"));
            callRoutineGenerateChangePasswordCommands.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
            callRoutineGenerateChangePasswordCommands.ParameterBindings.Add(BindParameter("NewPassword", "ScenarioModel.NewPassword"));
            callRoutineGenerateChangePasswordCommands.ParameterBindings.Add(BindParameter("Progress", "ScenarioModel.ProgressModel"));
            callRoutineGenerateChangePasswordCommands.RoutineType = typeof(GenerateChangePasswordCommandsStateRoutine);

            // Init telnet client
            callRoutineInitTelnetClient.Name = "callRoutineInitTelnetClient";
            callRoutineInitTelnetClient.ParameterBindings.Add(BindParameter("IPAddress", "ScenarioModel.DeviceToConfigure.IPAddress"));
            callRoutineInitTelnetClient.ParameterBindings.Add(BindParameter("Login", "ScenarioModel.DeviceToConfigure.Login"));
            callRoutineInitTelnetClient.ParameterBindings.Add(BindParameter("Password", "ScenarioModel.DeviceToConfigure.Password"));
            callRoutineInitTelnetClient.ParameterBindings.Add(BindParameter("Result", "CallRoutineResult"));
            callRoutineInitTelnetClient.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
            callRoutineInitTelnetClient.RoutineType = typeof(InitTelnetClientStateRoutine);

            codePrepareForConfig.Name = "codePrepareForConfig";
            codePrepareForConfig.ExecuteCode += codePrepareForConfig_ExecuteCode;

            // Show progress
            callRoutineStartProgress.Name = "callRoutineStartProgress";
            callRoutineStartProgress.ParameterBindings.Add(BindParameter("ModelObject", "ScenarioModel.ProgressModel"));
            callRoutineStartProgress.ParameterBindings.Add(ValueParameter("ViewModelKey", "ProgressViewModel"));
            callRoutineStartProgress.ParameterBindings.Add(ValueParameter("DataTemplateKey", "ProgressBarView"));
            callRoutineStartProgress.RoutineType = typeof(ShowProgressStateRoutine);

            setStateActivity1.Name = "setStateActivity1";
            setStateActivity1.TargetStateName = "uiStateChangeDevicePassword";

            codeInit.Name = "codeInit";
            codeInit.ExecuteCode += codeInit_ExecuteCode;

            setStateActivity2.Name = "setStateActivity2";
            setStateActivity2.TargetStateName = "prcCompleted";

            // Execute telnet commands
            callRoutineExecuteTelnetCommands.Name = "callRoutineExecuteTelnetCommands";
            callRoutineExecuteTelnetCommands.ParameterBindings.Add(BindParameter("TelnetClient", "ScenarioModel.TelnetClient"));
            callRoutineExecuteTelnetCommands.ParameterBindings.Add(BindParameter("TelnetCommandsToExecute", "ScenarioModel.TelnetCommands"));
            callRoutineExecuteTelnetCommands.ParameterBindings.Add(BindParameter("Result", "CallRoutineResult"));
            callRoutineExecuteTelnetCommands.ParameterBindings.Add(BindParameter("CommandFactory", "ScenarioModel.DeviceCommandFactory"));
            callRoutineExecuteTelnetCommands.RoutineType = typeof(ExecuteTelnetCommandsStateRoutine);

            // Password entry state
            var modelObjectBind = new ActivityBind();
            modelObjectBind.Name = WorkflowName;
            modelObjectBind.Path = "ScenarioModel";

            uiStateChangeDevicePassword.Activities.Add(uiCommandActivity1);
            uiStateChangeDevicePassword.Activities.Add(uiCommandActivity2);
            uiStateChangeDevicePassword.DataTemplateKey = "EnterPasswordWithConfirmationView";
            uiStateChangeDevicePassword.DoAddToHistory = true;
            uiStateChangeDevicePassword.HeaderResourceId = null;
            uiStateChangeDevicePassword.IsBackAllowed = false;
            uiStateChangeDevicePassword.Name = "uiStateChangeDevicePassword";
            uiStateChangeDevicePassword.SubHeaderResourceId = null;
            uiStateChangeDevicePassword.ViewModelKey = "ChangeDevicePasswordViewModel";
            uiStateChangeDevicePassword.SetBinding(UIStateActivity.ModelObjectProperty, modelObjectBind);

            // Processes
            prcDeviceConfigure.Activities.Add(callRoutineStartProgress);
            prcDeviceConfigure.Activities.Add(codePrepareForConfig);
            prcDeviceConfigure.Activities.Add(callRoutineInitTelnetClient);
            prcDeviceConfigure.Activities.Add(callRoutineGenerateChangePasswordCommands);
            prcDeviceConfigure.Activities.Add(setStateActivity3);
            prcDeviceConfigure.Name = "prcDeviceConfigure";

            prcStart.Activities.Add(codeInit);
            prcStart.Activities.Add(setStateActivity1);
            prcStart.Name = "prcStart";

            prcCallRoutineExecuteTelnetCommands.Activities.Add(callRoutineExecuteTelnetCommands);
            prcCallRoutineExecuteTelnetCommands.Activities.Add(setStateActivity2);
            prcCallRoutineExecuteTelnetCommands.Name = "prcCallRoutineExecuteTelnetCommands";

            prcCompleted.Name = "prcCompleted";

            Activities.Add(prcCompleted);
            Activities.Add(prcCallRoutineExecuteTelnetCommands);
            Activities.Add(prcStart);
            Activities.Add(prcDeviceConfigure);
            Activities.Add(uiStateChangeDevicePassword);
            CompletedStateName = "prcCompleted";
            InitialStateName = "prcStart";
            Name = WorkflowName;

            CanModifyActivities = false;
        }
    }
}
