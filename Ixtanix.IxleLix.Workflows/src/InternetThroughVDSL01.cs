/*
 * Drives a wizard that configures internet access over VDSL on a device through telnet, as a state
 * machine whose states all read and write the shared ScenarioModel. prcStart creates the model.
 * The user picks a configuration and enters credentials, prcPrepare sets up the VDSL config and
 * telnet client, and prcGenerateCommands builds a command list that
 * callRoutineExecuteTelnetCommands sends. On success the machine waits a minute and then checks
 * connectivity. Outcomes pass through prcSuccessfull or prcFailed, or come from Cancel on the
 * first screens, into prcCompleted, which turns LastConfigurationResult into WorkflowResult.
 */
#pragma warning disable 1591

namespace Ixtanix.IxleLix.Workflows
{
    using System;
    using System.ComponentModel.Design;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using System.Workflow.Runtime.Hosting;
    using System.Workflow.Activities.Rules;

    using Ixtanix.IxleLix.Domain;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl;
    using Ixtanix.IxleLix.Domain.StateRoutines;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughVDSL;
    using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.IxleLix.Domain.Telnet;
    using Ixtanix.IxleLix.Resources;
    using Ixtanix.UIDrivenStateMachine;

    [WorkflowMarkupSourceAttribute("D:\\Data\\Build\\Temp\\Sources\\Setup-Current-Version\\ReleaseBranch-2.03\\Sourc" +
        "e\\IxleLix\\Ixtanix.IxleLix.Workflows\\InternetThroughVDSL01.xoml", "81617912316EDAC4655FDABDAAFDECA6")]
    public class InternetThroughVDSL01 : UIDrivenStateMachineActivity, IWorkflowWithResult
    {
        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity1;

        private CodeActivity codeActivity1;

        private UICommandActivity uiCommandActivity2;

        private UICommandActivity uiCommandActivity1;

        private UICommandActivity uiCommandActivity4;

        private UICommandActivity uiCommandActivity3;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity2;

        /// <summary>
        /// Builds ScenarioModel.TelnetClient from the device's IP address, login and password; the
        /// generation and execution routines later read that same bound TelnetClient.
        /// </summary>
        private CallRoutineActivity callRoutineInitTelnetClient;

        private CodeActivity codeInitConfig;

        private FaultHandlersActivity faultHandlersActivity1;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity4;

        /// <summary>
        /// Reads VdslConfig, VdslPart, DeviceCommandFactory and TelnetClient and fills
        /// ScenarioModel.TelnetCommands, the list that StartProgress empties just before this runs.
        /// </summary>
        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineGenerateSetupVDSLCommands;

        private CodeActivity StartConfigurationSavingCode;

        private System.Workflow.Activities.CodeActivity codeStartProgress;

        private Ixtanix.UIDrivenStateMachine.CallRoutineActivity callRoutineShowProgress0;

        private UICommandActivity uiCommandActivity8;

        private UICommandActivity uiCommandActivity6;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity10;

        /// <summary>
        /// Used only on the Retry path; unlike callRoutineShowProgress0 it binds no
        /// SubHeaderResourceID.
        /// </summary>
        private CallRoutineActivity callRoutineShowProgress3;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity33;

        private System.Workflow.Activities.CodeActivity codeOnSuccessfull;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity32;

        private System.Workflow.Activities.CodeActivity codeOnFailed;

        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity6;

        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity5;

        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity4;

        private Ixtanix.UIDrivenStateMachine.RoutineCommandActivity routineCommandActivity3;

        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity7;

        private RoutineCommandActivity routineCommandActivity45;

        private RoutineCommandActivity routineCommandActivity44;

        private RoutineCommandActivity routineCommandActivity43;

        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity47;

        private Ixtanix.UIDrivenStateMachine.UICommandActivity uiCommandActivity41;

        /// <summary>
        /// Checks connectivity against VdslConfig.ConnectionCheckingAddress using a routine type
        /// from the ADSL namespace; InternetSuccess, DNSError and NoInternetAccess each lead to a
        /// different screen.
        /// </summary>
        private CallRoutineExActivity callCheckLocalhostInternetConnectionStateRoutine;

        /// <summary>
        /// Sends TelnetCommands through TelnetClient. Successful goes on to prcAfterConfigure,
        /// Canceled goes to prcFailed, and both ErrTelnetConnectionLost and ErrUnknownError go to
        /// the retry screen.
        /// </summary>
        private CallRoutineExActivity callRoutineExecuteTelnetCommands;

        private Ixtanix.UIDrivenStateMachine.SetStateActivity setStateActivity3;

        private CodeActivity codeAfterConfigureDelay;

        private CodeActivity codeSetConfigurationWorkflowResult;

        /// <summary>
        /// Reached from Cancel on the three error screens and from a Canceled telnet result; it
        /// records failure and then moves on to prcCompleted.
        /// </summary>
        private ProcessActivity prcFailed;

        /// <summary>
        /// Offers only Cancel, which leads to prcFailed; neither connectivity error screen has a
        /// way back to the check.
        /// </summary>
        private UIStateActivity uiErrLocalhostNoInternetAccess;

        private UIStateActivity uiErrLocalhostDNSError;

        private ProcessActivity prcCompleted;

        private ProcessActivity prcAfterConfigure;

        private ProcessActivity prcStart;

        private UIStateActivity uiStateProviderSelection;

        private UIStateActivity uiStateUserNamePassword;

        private ProcessActivity prcPrepare;

        private ProcessActivity prcGenerateCommands;

        private UIStateActivity uiErrTelnetConnectionIsLost2;

        /// <summary>
        /// Shows progress again, then jumps straight to callRoutineExecuteTelnetCommands without
        /// regenerating commands.
        /// </summary>
        private ProcessActivity prcRetryConfig;

        private ProcessActivity prcSuccessfull;

        /// <summary>
        /// Shows the success message through the ErrorInfoView template and view model; its only
        /// command, Next, leads to prcSuccessfull.
        /// </summary>
        private UIStateActivity uiStateConfigurationSuccessfullyFinished;

        /// <summary>
        /// Builds the whole activity tree; ScenarioModel stays null until prcStart runs
        /// codeInit_ExecuteCode.
        /// </summary>
        public InternetThroughVDSL01()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The order in which states are added to Activities does not set the flow. The flow
        /// follows InitialStateName, CompletedStateName and the TargetStateName strings, and those
        /// strings must match state names exactly. Cancel on the two input screens goes straight to
        /// prcCompleted. After generation has started, Cancel goes through prcFailed instead.
        /// ErrUnknownError and ErrTelnetConnectionLost both lead to the same screen, which offers
        /// Retry.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding5 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding6 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding8 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding9 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding10 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding11 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding12 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding13 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding14 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding15 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding16 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding17 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding18 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            this.setStateActivity1 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeActivity1 = new System.Workflow.Activities.CodeActivity();
            this.uiCommandActivity2 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity1 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity4 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity3 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity2 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.callRoutineInitTelnetClient = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.codeInitConfig = new System.Workflow.Activities.CodeActivity();
            this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.setStateActivity4 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.callRoutineGenerateSetupVDSLCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.StartConfigurationSavingCode = new System.Workflow.Activities.CodeActivity();
            this.codeStartProgress = new System.Workflow.Activities.CodeActivity();
            this.callRoutineShowProgress0 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.uiCommandActivity8 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity6 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity10 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.callRoutineShowProgress3 = new Ixtanix.UIDrivenStateMachine.CallRoutineActivity();
            this.setStateActivity33 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeOnSuccessfull = new System.Workflow.Activities.CodeActivity();
            this.setStateActivity32 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeOnFailed = new System.Workflow.Activities.CodeActivity();
            this.routineCommandActivity6 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity5 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity4 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity3 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.uiCommandActivity7 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.routineCommandActivity45 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity44 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.routineCommandActivity43 = new Ixtanix.UIDrivenStateMachine.RoutineCommandActivity();
            this.uiCommandActivity47 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.uiCommandActivity41 = new Ixtanix.UIDrivenStateMachine.UICommandActivity();
            this.setStateActivity3 = new Ixtanix.UIDrivenStateMachine.SetStateActivity();
            this.codeAfterConfigureDelay = new System.Workflow.Activities.CodeActivity();
            this.codeSetConfigurationWorkflowResult = new System.Workflow.Activities.CodeActivity();
            this.prcCompleted = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcStart = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.uiStateProviderSelection = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.uiStateUserNamePassword = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcPrepare = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcGenerateCommands = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.uiErrTelnetConnectionIsLost2 = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcRetryConfig = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcSuccessfull = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.prcFailed = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            this.callRoutineExecuteTelnetCommands = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.uiStateConfigurationSuccessfullyFinished = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.callCheckLocalhostInternetConnectionStateRoutine = new Ixtanix.UIDrivenStateMachine.CallRoutineExActivity();
            this.uiErrLocalhostDNSError = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.uiErrLocalhostNoInternetAccess = new Ixtanix.UIDrivenStateMachine.UIStateActivity();
            this.prcAfterConfigure = new Ixtanix.UIDrivenStateMachine.ProcessActivity();
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "uiStateProviderSelection";
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new System.EventHandler(this.codeInit_ExecuteCode);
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
            this.uiCommandActivity1.TargetStateName = "prcPrepare";
            // 
            // uiCommandActivity4
            // 
            this.uiCommandActivity4.Command = "Cancel";
            this.uiCommandActivity4.Name = "uiCommandActivity4";
            this.uiCommandActivity4.TargetStateName = "prcCompleted";
            // 
            // uiCommandActivity3
            // 
            this.uiCommandActivity3.Command = "Next";
            this.uiCommandActivity3.Name = "uiCommandActivity3";
            this.uiCommandActivity3.TargetStateName = "prcGenerateCommands";
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "uiStateUserNamePassword";
            // 
            // callRoutineInitTelnetClient
            // 
            this.callRoutineInitTelnetClient.Name = "callRoutineInitTelnetClient";
            activitybind1.Name = "InternetThroughVDSL01";
            activitybind1.Path = "ScenarioModel.DeviceToConfigure.IPAddress";
            workflowparameterbinding1.ParameterName = "IPAddress";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            activitybind2.Name = "InternetThroughVDSL01";
            activitybind2.Path = "ScenarioModel.DeviceToConfigure.Login";
            workflowparameterbinding2.ParameterName = "Login";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            activitybind3.Name = "InternetThroughVDSL01";
            activitybind3.Path = "ScenarioModel.DeviceToConfigure.Password";
            workflowparameterbinding3.ParameterName = "Password";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            activitybind4.Name = "InternetThroughVDSL01";
            activitybind4.Path = "ScenarioModel.TelnetClient";
            workflowparameterbinding4.ParameterName = "TelnetClient";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding1);
            this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding2);
            this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding3);
            this.callRoutineInitTelnetClient.ParameterBindings.Add(workflowparameterbinding4);
            this.callRoutineInitTelnetClient.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.InitTelnetClientStateRoutine);
            // 
            // codeInitConfig
            // 
            this.codeInitConfig.Name = "codeInitConfig";
            this.codeInitConfig.ExecuteCode += new System.EventHandler(this.codeInitConfig_ExecuteCode);
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "callRoutineExecuteTelnetCommands";
            // 
            // callRoutineGenerateSetupVDSLCommands
            // 
            this.callRoutineGenerateSetupVDSLCommands.Name = "callRoutineGenerateSetupVDSLCommands";
            activitybind5.Name = "InternetThroughVDSL01";
            activitybind5.Path = "ScenarioModel.VdslConfig";
            workflowparameterbinding5.ParameterName = "VdslConfig";
            workflowparameterbinding5.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            activitybind6.Name = "InternetThroughVDSL01";
            activitybind6.Path = "ScenarioModel.VdslPart";
            workflowparameterbinding6.ParameterName = "VdslPart";
            workflowparameterbinding6.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            activitybind7.Name = "InternetThroughVDSL01";
            activitybind7.Path = "ScenarioModel.TelnetCommands";
            workflowparameterbinding7.ParameterName = "TelnetCommandsToExecute";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            activitybind8.Name = "InternetThroughVDSL01";
            activitybind8.Path = "ScenarioModel.DeviceCommandFactory";
            workflowparameterbinding8.ParameterName = "CommandFactory";
            workflowparameterbinding8.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            activitybind9.Name = "InternetThroughVDSL01";
            activitybind9.Path = "ScenarioModel.TelnetClient";
            workflowparameterbinding9.ParameterName = "TelnetClient";
            workflowparameterbinding9.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.callRoutineGenerateSetupVDSLCommands.ParameterBindings.Add(workflowparameterbinding5);
            this.callRoutineGenerateSetupVDSLCommands.ParameterBindings.Add(workflowparameterbinding6);
            this.callRoutineGenerateSetupVDSLCommands.ParameterBindings.Add(workflowparameterbinding7);
            this.callRoutineGenerateSetupVDSLCommands.ParameterBindings.Add(workflowparameterbinding8);
            this.callRoutineGenerateSetupVDSLCommands.ParameterBindings.Add(workflowparameterbinding9);
            this.callRoutineGenerateSetupVDSLCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughVDSL.GenerateVDSLPartCommandsStateRoutine);
            // 
            // StartConfigurationSavingCode
            // 
            this.StartConfigurationSavingCode.Name = "StartConfigurationSavingCode";
            this.StartConfigurationSavingCode.ExecuteCode += new System.EventHandler(this.StartConfigurationSaving);
            // 
            // codeStartProgress
            // 
            this.codeStartProgress.Name = "codeStartProgress";
            this.codeStartProgress.ExecuteCode += new System.EventHandler(this.StartProgress);
            // 
            // callRoutineShowProgress0
            // 
            this.callRoutineShowProgress0.Name = "callRoutineShowProgress0";
            activitybind10.Name = "InternetThroughVDSL01";
            activitybind10.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding10.ParameterName = "ModelObject";
            workflowparameterbinding10.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            workflowparameterbinding11.ParameterName = "HeaderResourceID";
            workflowparameterbinding11.Value = "ScenarioTypeVdslConfigurationHeader";
            workflowparameterbinding12.ParameterName = "SubHeaderResourceID";
            workflowparameterbinding12.Value = "ScenarioTypeVdslConfigurationProgressSubHeader";
            this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding10);
            this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding11);
            this.callRoutineShowProgress0.ParameterBindings.Add(workflowparameterbinding12);
            this.callRoutineShowProgress0.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
            // 
            // uiCommandActivity8
            // 
            this.uiCommandActivity8.Command = "Retry";
            this.uiCommandActivity8.Name = "uiCommandActivity8";
            this.uiCommandActivity8.TargetStateName = "prcRetryConfig";
            // 
            // uiCommandActivity6
            // 
            this.uiCommandActivity6.Command = "Cancel";
            this.uiCommandActivity6.Name = "uiCommandActivity6";
            this.uiCommandActivity6.TargetStateName = "prcFailed";
            // 
            // setStateActivity10
            // 
            this.setStateActivity10.Name = "setStateActivity10";
            this.setStateActivity10.TargetStateName = "callRoutineExecuteTelnetCommands";
            // 
            // callRoutineShowProgress3
            // 
            this.callRoutineShowProgress3.Name = "callRoutineShowProgress3";
            workflowparameterbinding13.ParameterName = "HeaderResourceID";
            workflowparameterbinding13.Value = "ScenarioTypeVdslConfigurationHeader";
            activitybind11.Name = "InternetThroughVDSL01";
            activitybind11.Path = "ScenarioModel.ProgressModel";
            workflowparameterbinding14.ParameterName = "ModelObject";
            workflowparameterbinding14.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding13);
            this.callRoutineShowProgress3.ParameterBindings.Add(workflowparameterbinding14);
            this.callRoutineShowProgress3.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ShowProgressStateRoutine);
            // 
            // setStateActivity33
            // 
            this.setStateActivity33.Name = "setStateActivity33";
            this.setStateActivity33.TargetStateName = "prcCompleted";
            // 
            // codeOnSuccessfull
            // 
            this.codeOnSuccessfull.Name = "codeOnSuccessfull";
            this.codeOnSuccessfull.ExecuteCode += new System.EventHandler(this.codeOnSuccessfull_ExecuteCode);
            // 
            // setStateActivity32
            // 
            this.setStateActivity32.Name = "setStateActivity32";
            this.setStateActivity32.TargetStateName = "prcCompleted";
            // 
            // codeOnFailed
            // 
            this.codeOnFailed.Name = "codeOnFailed";
            this.codeOnFailed.ExecuteCode += new System.EventHandler(this.codeOnFailed_ExecuteCode);
            // 
            // routineCommandActivity6
            // 
            this.routineCommandActivity6.Name = "routineCommandActivity6";
            this.routineCommandActivity6.RoutineResult = "Successful";
            this.routineCommandActivity6.TargetStateName = "prcAfterConfigure";
            // 
            // routineCommandActivity5
            // 
            this.routineCommandActivity5.Name = "routineCommandActivity5";
            this.routineCommandActivity5.RoutineResult = "ErrUnknownError";
            this.routineCommandActivity5.TargetStateName = "uiErrTelnetConnectionIsLost2";
            // 
            // routineCommandActivity4
            // 
            this.routineCommandActivity4.Name = "routineCommandActivity4";
            this.routineCommandActivity4.RoutineResult = "ErrTelnetConnectionLost";
            this.routineCommandActivity4.TargetStateName = "uiErrTelnetConnectionIsLost2";
            // 
            // routineCommandActivity3
            // 
            this.routineCommandActivity3.Name = "routineCommandActivity3";
            this.routineCommandActivity3.RoutineResult = "Canceled";
            this.routineCommandActivity3.TargetStateName = "prcFailed";
            // 
            // uiCommandActivity7
            // 
            this.uiCommandActivity7.Command = "Next";
            this.uiCommandActivity7.Name = "uiCommandActivity7";
            this.uiCommandActivity7.TargetStateName = "prcSuccessfull";
            // 
            // routineCommandActivity45
            // 
            this.routineCommandActivity45.Name = "routineCommandActivity45";
            this.routineCommandActivity45.RoutineResult = "NoInternetAccess";
            this.routineCommandActivity45.TargetStateName = "uiErrLocalhostNoInternetAccess";
            // 
            // routineCommandActivity44
            // 
            this.routineCommandActivity44.Name = "routineCommandActivity44";
            this.routineCommandActivity44.RoutineResult = "DNSError";
            this.routineCommandActivity44.TargetStateName = "uiErrLocalhostDNSError";
            // 
            // routineCommandActivity43
            // 
            this.routineCommandActivity43.Name = "routineCommandActivity43";
            this.routineCommandActivity43.RoutineResult = "InternetSuccess";
            this.routineCommandActivity43.TargetStateName = "uiStateConfigurationSuccessfullyFinished";
            // 
            // uiCommandActivity47
            // 
            this.uiCommandActivity47.Command = "Cancel";
            this.uiCommandActivity47.Name = "uiCommandActivity47";
            this.uiCommandActivity47.TargetStateName = "prcFailed";
            // 
            // uiCommandActivity41
            // 
            this.uiCommandActivity41.Command = "Cancel";
            this.uiCommandActivity41.Name = "uiCommandActivity41";
            this.uiCommandActivity41.TargetStateName = "prcFailed";
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "callCheckLocalhostInternetConnectionStateRoutine";
            // 
            // codeAfterConfigureDelay
            // 
            this.codeAfterConfigureDelay.Name = "codeAfterConfigureDelay";
            this.codeAfterConfigureDelay.ExecuteCode += new System.EventHandler(this.codeAfterConfigureDelay_ExecuteCode);
            // 
            // codeSetConfigurationWorkflowResult
            // 
            this.codeSetConfigurationWorkflowResult.Name = "codeSetConfigurationWorkflowResult";
            this.codeSetConfigurationWorkflowResult.ExecuteCode += new System.EventHandler(this.codeSetConfigurationWorkflowResult_execute);
            // 
            // prcCompleted
            // 
            this.prcCompleted.Activities.Add(this.codeSetConfigurationWorkflowResult);
            this.prcCompleted.Name = "prcCompleted";
            // 
            // prcStart
            // 
            this.prcStart.Activities.Add(this.codeActivity1);
            this.prcStart.Activities.Add(this.setStateActivity1);
            this.prcStart.Name = "prcStart";
            // 
            // uiStateProviderSelection
            // 
            this.uiStateProviderSelection.Activities.Add(this.uiCommandActivity1);
            this.uiStateProviderSelection.Activities.Add(this.uiCommandActivity2);
            this.uiStateProviderSelection.DataTemplateKey = "ConfigurationSelectorView";
            this.uiStateProviderSelection.DoAddToHistory = true;
            this.uiStateProviderSelection.HeaderResourceId = "ScenarioTypeVdslConfigurationHeader";
            this.uiStateProviderSelection.IsBackAllowed = false;
            this.uiStateProviderSelection.Name = "uiStateProviderSelection";
            this.uiStateProviderSelection.SubHeaderResourceId = "ProviderSelectionViewSubHeader";
            this.uiStateProviderSelection.ViewModelKey = "ConfigurationSelectorViewModel";
            activitybind12.Name = "InternetThroughVDSL01";
            activitybind12.Path = "ScenarioModel.ConfigurationSelectorModel";
            this.uiStateProviderSelection.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // uiStateUserNamePassword
            // 
            this.uiStateUserNamePassword.Activities.Add(this.uiCommandActivity3);
            this.uiStateUserNamePassword.Activities.Add(this.uiCommandActivity4);
            this.uiStateUserNamePassword.DataTemplateKey = "UserNamePasswordView";
            this.uiStateUserNamePassword.DoAddToHistory = true;
            this.uiStateUserNamePassword.HeaderResourceId = "ScenarioTypeVdslConfigurationHeader";
            this.uiStateUserNamePassword.IsBackAllowed = true;
            this.uiStateUserNamePassword.Name = "uiStateUserNamePassword";
            this.uiStateUserNamePassword.SubHeaderResourceId = "EnterLoginAndPasswordForInternetAccessSubHeader";
            this.uiStateUserNamePassword.ViewModelKey = "VdslUserNamePasswordViewModel";
            activitybind13.Name = "InternetThroughVDSL01";
            activitybind13.Path = "ScenarioModel.VdslConfig";
            this.uiStateUserNamePassword.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // prcPrepare
            // 
            this.prcPrepare.Activities.Add(this.codeInitConfig);
            this.prcPrepare.Activities.Add(this.callRoutineInitTelnetClient);
            this.prcPrepare.Activities.Add(this.setStateActivity2);
            this.prcPrepare.Name = "prcPrepare";
            // 
            // prcGenerateCommands
            // 
            this.prcGenerateCommands.Activities.Add(this.callRoutineShowProgress0);
            this.prcGenerateCommands.Activities.Add(this.codeStartProgress);
            this.prcGenerateCommands.Activities.Add(this.StartConfigurationSavingCode);
            this.prcGenerateCommands.Activities.Add(this.callRoutineGenerateSetupVDSLCommands);
            this.prcGenerateCommands.Activities.Add(this.setStateActivity4);
            this.prcGenerateCommands.Activities.Add(this.faultHandlersActivity1);
            this.prcGenerateCommands.Name = "prcGenerateCommands";
            // 
            // uiErrTelnetConnectionIsLost2
            // 
            this.uiErrTelnetConnectionIsLost2.Activities.Add(this.uiCommandActivity6);
            this.uiErrTelnetConnectionIsLost2.Activities.Add(this.uiCommandActivity8);
            this.uiErrTelnetConnectionIsLost2.DataTemplateKey = "ErrorInfoView";
            this.uiErrTelnetConnectionIsLost2.DoAddToHistory = true;
            this.uiErrTelnetConnectionIsLost2.HeaderResourceId = "ScenarioTypeVdslConfigurationHeader";
            this.uiErrTelnetConnectionIsLost2.IsBackAllowed = false;
            this.uiErrTelnetConnectionIsLost2.Name = "uiErrTelnetConnectionIsLost2";
            this.uiErrTelnetConnectionIsLost2.SubHeaderResourceId = null;
            this.uiErrTelnetConnectionIsLost2.ViewModelKey = "ErrorInfoViewModel";
            activitybind14.Name = "InternetThroughVDSL01";
            activitybind14.Path = "ScenarioModel.ErrorMessages.Err022TelnetDeviceConnectionFailed";
            this.uiErrTelnetConnectionIsLost2.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // prcRetryConfig
            // 
            this.prcRetryConfig.Activities.Add(this.callRoutineShowProgress3);
            this.prcRetryConfig.Activities.Add(this.setStateActivity10);
            this.prcRetryConfig.Name = "prcRetryConfig";
            // 
            // prcSuccessfull
            // 
            this.prcSuccessfull.Activities.Add(this.codeOnSuccessfull);
            this.prcSuccessfull.Activities.Add(this.setStateActivity33);
            this.prcSuccessfull.Name = "prcSuccessfull";
            // 
            // prcFailed
            // 
            this.prcFailed.Activities.Add(this.codeOnFailed);
            this.prcFailed.Activities.Add(this.setStateActivity32);
            this.prcFailed.Name = "prcFailed";
            // 
            // callRoutineExecuteTelnetCommands
            // 
            this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity3);
            this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity4);
            this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity5);
            this.callRoutineExecuteTelnetCommands.Activities.Add(this.routineCommandActivity6);
            this.callRoutineExecuteTelnetCommands.Name = "callRoutineExecuteTelnetCommands";
            activitybind15.Name = "InternetThroughVDSL01";
            activitybind15.Path = "ScenarioModel.TelnetCommands";
            workflowparameterbinding15.ParameterName = "TelnetCommandsToExecute";
            workflowparameterbinding15.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            activitybind16.Name = "InternetThroughVDSL01";
            activitybind16.Path = "ScenarioModel.TelnetClient";
            workflowparameterbinding16.ParameterName = "TelnetClient";
            workflowparameterbinding16.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            activitybind17.Name = "InternetThroughVDSL01";
            activitybind17.Path = "ScenarioModel.DeviceCommandFactory";
            workflowparameterbinding17.ParameterName = "CommandFactory";
            workflowparameterbinding17.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding15);
            this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding16);
            this.callRoutineExecuteTelnetCommands.ParameterBindings.Add(workflowparameterbinding17);
            this.callRoutineExecuteTelnetCommands.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.Common.ExecuteTelnetCommandsStateRoutine);
            // 
            // uiStateConfigurationSuccessfullyFinished
            // 
            this.uiStateConfigurationSuccessfullyFinished.Activities.Add(this.uiCommandActivity7);
            this.uiStateConfigurationSuccessfullyFinished.DataTemplateKey = "ErrorInfoView";
            this.uiStateConfigurationSuccessfullyFinished.DoAddToHistory = true;
            this.uiStateConfigurationSuccessfullyFinished.HeaderResourceId = "ScenarioTypeVdslConfigurationHeader";
            this.uiStateConfigurationSuccessfullyFinished.IsBackAllowed = false;
            this.uiStateConfigurationSuccessfullyFinished.Name = "uiStateConfigurationSuccessfullyFinished";
            this.uiStateConfigurationSuccessfullyFinished.SubHeaderResourceId = null;
            this.uiStateConfigurationSuccessfullyFinished.ViewModelKey = "ErrorInfoViewModel";
            activitybind18.Name = "InternetThroughVDSL01";
            activitybind18.Path = "ScenarioModel.InformationMessages.InternetConnectionSuccessfullyConfigured";
            this.uiStateConfigurationSuccessfullyFinished.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // callCheckLocalhostInternetConnectionStateRoutine
            // 
            this.callCheckLocalhostInternetConnectionStateRoutine.Activities.Add(this.routineCommandActivity43);
            this.callCheckLocalhostInternetConnectionStateRoutine.Activities.Add(this.routineCommandActivity44);
            this.callCheckLocalhostInternetConnectionStateRoutine.Activities.Add(this.routineCommandActivity45);
            this.callCheckLocalhostInternetConnectionStateRoutine.Name = "callCheckLocalhostInternetConnectionStateRoutine";
            activitybind19.Name = "InternetThroughVDSL01";
            activitybind19.Path = "ScenarioModel.VdslConfig.ConnectionCheckingAddress";
            workflowparameterbinding18.ParameterName = "ConnectionCheckDNSAddress";
            workflowparameterbinding18.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.callCheckLocalhostInternetConnectionStateRoutine.ParameterBindings.Add(workflowparameterbinding18);
            this.callCheckLocalhostInternetConnectionStateRoutine.RoutineType = typeof(Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL.CheckLocalhostInternetConnectionStateRoutine);
            // 
            // uiErrLocalhostDNSError
            // 
            this.uiErrLocalhostDNSError.Activities.Add(this.uiCommandActivity47);
            this.uiErrLocalhostDNSError.DataTemplateKey = "ErrorInfoView";
            this.uiErrLocalhostDNSError.DoAddToHistory = true;
            this.uiErrLocalhostDNSError.HeaderResourceId = "ScenarioTypeVdslConfigurationHeader";
            this.uiErrLocalhostDNSError.IsBackAllowed = false;
            this.uiErrLocalhostDNSError.Name = "uiErrLocalhostDNSError";
            this.uiErrLocalhostDNSError.SubHeaderResourceId = null;
            this.uiErrLocalhostDNSError.ViewModelKey = "ErrorInfoViewModel";
            activitybind20.Name = "InternetThroughVDSL01";
            activitybind20.Path = "ScenarioModel.ErrorMessages.Err071LocalhostDNSError";
            this.uiErrLocalhostDNSError.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // uiErrLocalhostNoInternetAccess
            // 
            this.uiErrLocalhostNoInternetAccess.Activities.Add(this.uiCommandActivity41);
            this.uiErrLocalhostNoInternetAccess.DataTemplateKey = "ErrorInfoView";
            this.uiErrLocalhostNoInternetAccess.DoAddToHistory = true;
            this.uiErrLocalhostNoInternetAccess.HeaderResourceId = "ScenarioTypeVdslConfigurationHeader";
            this.uiErrLocalhostNoInternetAccess.IsBackAllowed = false;
            this.uiErrLocalhostNoInternetAccess.Name = "uiErrLocalhostNoInternetAccess";
            this.uiErrLocalhostNoInternetAccess.SubHeaderResourceId = null;
            this.uiErrLocalhostNoInternetAccess.ViewModelKey = "ErrorInfoViewModel";
            activitybind21.Name = "InternetThroughVDSL01";
            activitybind21.Path = "ScenarioModel.ErrorMessages.Err072LocalhostNoInternetAccess";
            this.uiErrLocalhostNoInternetAccess.SetBinding(Ixtanix.UIDrivenStateMachine.UIStateActivity.ModelObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // prcAfterConfigure
            // 
            this.prcAfterConfigure.Activities.Add(this.codeAfterConfigureDelay);
            this.prcAfterConfigure.Activities.Add(this.setStateActivity3);
            this.prcAfterConfigure.Name = "prcAfterConfigure";
            // 
            // InternetThroughVDSL01
            // 
            this.Activities.Add(this.prcAfterConfigure);
            this.Activities.Add(this.uiErrLocalhostNoInternetAccess);
            this.Activities.Add(this.uiErrLocalhostDNSError);
            this.Activities.Add(this.callCheckLocalhostInternetConnectionStateRoutine);
            this.Activities.Add(this.uiStateConfigurationSuccessfullyFinished);
            this.Activities.Add(this.callRoutineExecuteTelnetCommands);
            this.Activities.Add(this.prcFailed);
            this.Activities.Add(this.prcSuccessfull);
            this.Activities.Add(this.prcRetryConfig);
            this.Activities.Add(this.uiErrTelnetConnectionIsLost2);
            this.Activities.Add(this.prcGenerateCommands);
            this.Activities.Add(this.prcPrepare);
            this.Activities.Add(this.uiStateUserNamePassword);
            this.Activities.Add(this.uiStateProviderSelection);
            this.Activities.Add(this.prcStart);
            this.Activities.Add(this.prcCompleted);
            this.CompletedStateName = "prcCompleted";
            this.InitialStateName = "prcStart";
            this.Name = "InternetThroughVDSL01";
            this.CanModifyActivities = false;
        }

        #region Workflow Properties

        /// <summary>
        /// Set only by codeInit_ExecuteCode. Every binding path and handler below dereferences it,
        /// so each of them depends on prcStart having run first.
        /// </summary>
        public InternetThroughVDSLScenarioModel ScenarioModel
        {
            get;
            private set;
        }

        #endregion

        #region Workflow Event Handlers

        // Create new scenario model after constructing.
        protected void codeInit_ExecuteCode(object sender, EventArgs e)
        {
            // Runs in prcStart, before any state whose bindings read ScenarioModel. Every
            // ActivityBind path starting with "ScenarioModel." relies on this instance existing.
            this.ScenarioModel = new InternetThroughVDSLScenarioModel();
        }

        // Initialize VDSL-Configuration.
        protected void codeInitConfig_ExecuteCode(object sender, EventArgs e)
        {
            // Runs in prcPrepare before the telnet client is set up and before the credentials
            // screen binds to ScenarioModel.VdslConfig.
            this.ScenarioModel.InitVDSLConfig();
        }

        // Assign Configuration-Result after configuration-workflow has been finished.
        public WorkflowResultEnum WorkflowResult
        {
            get
            {
                return _workflowResult;
            }
            set
            {
                _workflowResult = value;
            }
        }
        /// <summary>
        /// Stays FailedOrCancelled unless something assigns WorkflowResult, so a run that ends
        /// without setting it reports failure.
        /// </summary>
        private WorkflowResultEnum _workflowResult = WorkflowResultEnum.FailedOrCancelled;
        /// <summary>
        /// The only activity of prcCompleted, the CompletedStateName, so it runs on every path that
        /// ends the machine. On Cancel from the first two screens neither prcSuccessfull nor
        /// prcFailed runs, so the result comes from whatever LastConfigurationResult holds in the
        /// newly created model.
        /// </summary>
        private void codeSetConfigurationWorkflowResult_execute(object sender, EventArgs e)
        {
            // Maps the boolean LastConfigurationResult to the enum. True gives Succeeded; false
            // gives FailedOrCancelled.
            this.WorkflowResult = this.ScenarioModel.LastConfigurationResult ? WorkflowResultEnum.Succeeded : WorkflowResultEnum.FailedOrCancelled;
        }
        #endregion

        // Refresh configuration-scenario's-problem-state.
        protected void OnFinalCode(object aSender, EventArgs aEventArgs)
        {
            // Asks the scenario model to recompute its problem state.
            this.ScenarioModel.RefreshConfigurtionScenarioProblemState();
        }

        #region Shutdown and Cleanup

        /// <summary>
        /// Runs when the runtime closes the instance, so the telnet client from prcPrepare is
        /// disconnected whichever state ended the run.
        /// </summary>
        protected override void OnClosed(IServiceProvider provider)
        {
            try
            {
                // Only TelnetClientException is caught, and it is logged, so a failed disconnect
                // does not escape from closing the workflow. Any other exception type still
                // propagates.
                this.ScenarioModel.TelnetClient.Disconnect();
            }
            catch (TelnetClientException ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
            }
        }
        #endregion

        protected void StartProgress(object aSender, EventArgs aEventArgs)
        {
            // Runs each time prcGenerateCommands is entered. Clearing first keeps a second pass
            // through the credentials screen from piling progress items onto the earlier ones.
            this.ScenarioModel.ProgressModel.ProgressItems.Clear();
            this.ScenarioModel.ProgressModel.StartProgress();
            // The command list is emptied only here, just before generation. prcRetryConfig goes
            // straight back to callRoutineExecuteTelnetCommands without passing this state, so a
            // retry re-sends the list already generated. Moving this clear elsewhere would make a
            // retry send nothing or send duplicates.
            this.ScenarioModel.TelnetCommands.Clear();
        }

        protected void StopProgress(object aSender, EventArgs aEventArgs)
        {
            // Counterpart of StartProgress; stops the progress model started there.
            this.ScenarioModel.ProgressModel.StopProgress();
        }

        protected void StartConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            // StartConfigurationSaving runs in prcGenerateCommands before the commands are
            // generated.
            this.ScenarioModel.StartConfigurationSaving();
        }

        /// <summary>
        /// Forwards to ScenarioModel; together with StartConfigurationSaving and
        /// FailConfigurationSaving it reports the outcome of the saving step to the model.
        /// </summary>
        protected void SucceedConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.SucceedConfigurationSaving();
        }

        protected void FailConfigurationSaving(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.FailConfigurationSaving();
        }

        /// <summary>
        /// Forwards to ScenarioModel; the Start, Succeed and Fail connection-checking handlers
        /// report the progress of the connectivity check to the model.
        /// </summary>
        protected void StartConnectionChecking(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.StartConnectionChecking();
        }

        protected void SucceedConnectionChecking(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.SucceedConnectionChecking();
        }

        protected void FailConnectionChecking(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.FailConnectionChecking();
        }

        /// <summary>
        /// Runs in prcSuccessfull after the user confirms the success screen. The true flag set
        /// here is what codeSetConfigurationWorkflowResult later maps to Succeeded in prcCompleted.
        /// </summary>
        protected void codeOnSuccessfull_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.LastConfigurationResult = true;
            this.ScenarioModel.SendStatistics();
        }

        /// <summary>
        /// Runs in prcFailed, which is reached by Cancel on any of the three error screens or by a
        /// Canceled result from the telnet routine. The false flag set here maps to
        /// FailedOrCancelled in prcCompleted.
        /// </summary>
        protected void codeOnFailed_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            this.ScenarioModel.LastConfigurationResult = false;
            this.ScenarioModel.SendStatistics();
        }

        private void codeAfterConfigureDelay_ExecuteCode(object sender, EventArgs e)
        {
            // Blocks the workflow thread for 60 000 ms (60 × 1000) after the device commands
            // report Successful. The connection check that follows only starts once this returns.
            System.Threading.Thread.Sleep(60 * 1000);
        }
    }
}
