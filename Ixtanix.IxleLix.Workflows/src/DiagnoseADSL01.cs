/*
 * Runs a diagnostic scenario as a UI-driven state machine: prcStart creates the scenario model and
 * shows a view for choosing the package target path. Next leads through a progress display, data
 * collection and temp-directory setup, then the Telnet routines, then building the diagnostics
 * file at the package path, and finally a completion view. Cancel, or Next on the completion view,
 * ends in prcCompleted. Routines exchange data through ScenarioModel by bound property paths, and
 * OnClosed disconnects any Telnet client that was set.
 */
namespace Ixtanix.IxleLix.Workflows
{
    using System;
    using System.Workflow.ComponentModel;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Domain.StateRoutines.Diagnostics;
    using Ixtanix.IxleLix.Domain.Telnet;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Diagnostics;
    using Ixtanix.IxleLix.Resources;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.UIDrivenStateMachine;
    using CodeActivity = System.Workflow.Activities.CodeActivity;

    public class DiagnoseADSL01 : UIDrivenStateMachineActivity
    {
        private const string WorkflowName = "DiagnoseADSL01";

        private SetStateActivity setStateActivity1;
        private CodeActivity codeInit;
        private UICommandActivity uiCommandActivity1;
        private UICommandActivity uiCommandActivity2;
        private SetStateActivity setStateActivity3;
        private CallRoutineActivity callRoutineCommandLineDiagnostic;
        private CallRoutineActivity callRoutineDownloadROMFiles;
        private CallRoutineActivity callRoutineDiagnoseDevice;
        private CallRoutineActivity callRoutineInitTelnetClient;
        private SetStateActivity setStateActivity4;
        private CallRoutineActivity callRoutineCreateDiagnosticsFile;
        private UICommandActivity uiCommandActivity3;
        private SetStateActivity setStateActivity2;
        private CallRoutineActivity callRoutinePrepareDirectory;
        private CodeActivity codeActivity1;
        private CallRoutineActivity callRoutineShowProgress1;
        private ProcessActivity prcStart;
        private UIStateActivity uiStateSelectDiagnosePackageTargetPath;
        private ProcessActivity prcDiagnoseTelnet;
        private ProcessActivity prcDiagnoseFinal;
        private UIStateActivity uiStateDiagnosticCompleted;
        private ProcessActivity prcCompleted;
        private ProcessActivity prcDiagnoseStart;

        public DiagnoseADSL01()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shared state for every state. It stays null until codeInit runs, and every binding below
        /// resolves its path against it at run time.
        /// </summary>
        private DeviceDiagnoseScenarioModel scenarioModel;
        public DeviceDiagnoseScenarioModel ScenarioModel { get => scenarioModel; private set => scenarioModel = value; }

        /// <summary>
        /// Only TelnetClientException is caught and logged, so a failed disconnect does not break
        /// closing. The null check skips disconnecting when no client was bound.
        /// </summary>
        protected override void OnClosed(IServiceProvider aProvider)
        {
            try
            {
                if (ScenarioModel.TelnetClient != null)
                    ScenarioModel.TelnetClient.Disconnect();
            }
            catch (TelnetClientException ex)
            {
                ExceptionHandlingPolicy.LogException(ex);
            }
        }

        protected void codeInit_ExecuteCode(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel = new DeviceDiagnoseScenarioModel();
            // Set initial text in the progress model
            ScenarioModel.ProgressModel.Text = Localizable.UIProgressDiagnosticsProgressText;
        }

        protected void StartDataCollecting(object aSender, EventArgs aEventArgs)
        {
            ScenarioModel.StartDataCollecting();
        }

        /// <summary>
        /// Binds to a member path on the activity named WorkflowName, which is this workflow, so
        /// Name must keep that value. For example, "ScenarioModel.TelnetClient" resolves to
        /// this.ScenarioModel.TelnetClient.
        /// </summary>
        private static ActivityBind CreateBind(string aPath)
        {
            ActivityBind bind = new ActivityBind();
            bind.Name = WorkflowName;
            bind.Path = aPath;
            return bind;
        }

        private static WorkflowParameterBinding CreateParameterBinding(string aParameterName, string aPath)
        {
            WorkflowParameterBinding binding = new WorkflowParameterBinding();
            binding.ParameterName = aParameterName;
            binding.SetBinding(WorkflowParameterBinding.ValueProperty, CreateBind(aPath));
            return binding;
        }

        /// <summary>
        /// Unlike CreateParameterBinding, this passes a fixed value, such as a resource ID string,
        /// rather than a path.
        /// </summary>
        private static WorkflowParameterBinding CreateParameterValue(string aParameterName, object aValue)
        {
            WorkflowParameterBinding binding = new WorkflowParameterBinding();
            binding.ParameterName = aParameterName;
            binding.Value = aValue;
            return binding;
        }

        /// <summary>
        /// Within each process state, activities run in the order they are added. So the Telnet
        /// client is initialised before the routines that take it, and the directory routine runs
        /// before the Telnet routines receive that path.
        /// </summary>
        private void InitializeComponent()
        {
            CanModifyActivities = true;

            setStateActivity1 = new SetStateActivity();
            codeInit = new CodeActivity();
            uiCommandActivity1 = new UICommandActivity();
            uiCommandActivity2 = new UICommandActivity();
            setStateActivity3 = new SetStateActivity();
            callRoutineCommandLineDiagnostic = new CallRoutineActivity();
            callRoutineDownloadROMFiles = new CallRoutineActivity();
            callRoutineDiagnoseDevice = new CallRoutineActivity();
            callRoutineInitTelnetClient = new CallRoutineActivity();
            setStateActivity4 = new SetStateActivity();
            callRoutineCreateDiagnosticsFile = new CallRoutineActivity();
            uiCommandActivity3 = new UICommandActivity();
            setStateActivity2 = new SetStateActivity();
            callRoutinePrepareDirectory = new CallRoutineActivity();
            codeActivity1 = new CodeActivity();
            callRoutineShowProgress1 = new CallRoutineActivity();
            prcStart = new ProcessActivity();
            uiStateSelectDiagnosePackageTargetPath = new UIStateActivity();
            prcDiagnoseTelnet = new ProcessActivity();
            prcDiagnoseFinal = new ProcessActivity();
            uiStateDiagnosticCompleted = new UIStateActivity();
            prcCompleted = new ProcessActivity();
            prcDiagnoseStart = new ProcessActivity();

            // setStateActivity1
            setStateActivity1.Name = "setStateActivity1";
            setStateActivity1.TargetStateName = "uiStateSelectDiagnosePackageTargetPath";

            // codeInit
            codeInit.Name = "codeInit";
            codeInit.ExecuteCode += new EventHandler(codeInit_ExecuteCode);

            // uiCommandActivity1
            uiCommandActivity1.Command = "Next";
            uiCommandActivity1.Name = "uiCommandActivity1";
            uiCommandActivity1.TargetStateName = "prcDiagnoseStart";

            // uiCommandActivity2
            uiCommandActivity2.Command = "Cancel";
            uiCommandActivity2.Name = "uiCommandActivity2";
            uiCommandActivity2.TargetStateName = "prcCompleted";

            // setStateActivity3
            setStateActivity3.Name = "setStateActivity3";
            setStateActivity3.TargetStateName = "prcDiagnoseFinal";

            // callRoutineCommandLineDiagnostic
            callRoutineCommandLineDiagnostic.Name = "callRoutineCommandLineDiagnostic";
            callRoutineCommandLineDiagnostic.ParameterBindings.Add(CreateParameterBinding("DiagnosticFilesDirectory", "ScenarioModel.DiagnosticFilesTempDirectoryPath"));
            callRoutineCommandLineDiagnostic.ParameterBindings.Add(CreateParameterBinding("DeviceToConfigure", "ScenarioModel.DeviceToConfigure"));
            callRoutineCommandLineDiagnostic.RoutineType = typeof(CommandLineDiagnosticsStateRoutine);

            // callRoutineDownloadROMFiles
            callRoutineDownloadROMFiles.Name = "callRoutineDownloadROMFiles";
            callRoutineDownloadROMFiles.ParameterBindings.Add(CreateParameterBinding("DiagnosticFilesDirectory", "ScenarioModel.DiagnosticFilesTempDirectoryPath"));
            callRoutineDownloadROMFiles.ParameterBindings.Add(CreateParameterBinding("IPAddress", "ScenarioModel.DeviceToConfigure.IPAddress"));
            callRoutineDownloadROMFiles.ParameterBindings.Add(CreateParameterBinding("Login", "ScenarioModel.DeviceToConfigure.Login"));
            callRoutineDownloadROMFiles.ParameterBindings.Add(CreateParameterBinding("Password", "ScenarioModel.DeviceToConfigure.Password"));
            callRoutineDownloadROMFiles.RoutineType = typeof(DiagnoseDownloadDeviceRomFilesStateRoutine);

            // callRoutineDiagnoseDevice
            callRoutineDiagnoseDevice.Name = "callRoutineDiagnoseDevice";
            callRoutineDiagnoseDevice.ParameterBindings.Add(CreateParameterBinding("TelnetClient", "ScenarioModel.TelnetClient"));
            callRoutineDiagnoseDevice.ParameterBindings.Add(CreateParameterBinding("DiagnosticFilesDirectory", "ScenarioModel.DiagnosticFilesTempDirectoryPath"));
            callRoutineDiagnoseDevice.ParameterBindings.Add(CreateParameterBinding("CommandFactory", "ScenarioModel.DeviceToConfigure.CommandFactory"));
            callRoutineDiagnoseDevice.RoutineType = typeof(DiagnoseDeviceStateRoutine);

            // callRoutineInitTelnetClient
            callRoutineInitTelnetClient.Name = "callRoutineInitTelnetClient";
            callRoutineInitTelnetClient.ParameterBindings.Add(CreateParameterBinding("IPAddress", "ScenarioModel.DeviceToConfigure.IPAddress"));
            callRoutineInitTelnetClient.ParameterBindings.Add(CreateParameterBinding("Login", "ScenarioModel.DeviceToConfigure.Login"));
            callRoutineInitTelnetClient.ParameterBindings.Add(CreateParameterBinding("Password", "ScenarioModel.DeviceToConfigure.Password"));
            callRoutineInitTelnetClient.ParameterBindings.Add(CreateParameterBinding("TelnetClient", "ScenarioModel.TelnetClient"));
            callRoutineInitTelnetClient.RoutineType = typeof(InitTelnetClientStateRoutine);

            // setStateActivity4
            setStateActivity4.Name = "setStateActivity4";
            setStateActivity4.TargetStateName = "uiStateDiagnosticCompleted";

            // callRoutineCreateDiagnosticsFile
            callRoutineCreateDiagnosticsFile.Name = "callRoutineCreateDiagnosticsFile";
            callRoutineCreateDiagnosticsFile.ParameterBindings.Add(CreateParameterBinding("DiagnosticFilesDirectory", "ScenarioModel.DiagnosticFilesTempDirectoryPath"));
            callRoutineCreateDiagnosticsFile.ParameterBindings.Add(CreateParameterBinding("TargetDiagnosticFilePath", "ScenarioModel.PackageFilePath"));
            callRoutineCreateDiagnosticsFile.RoutineType = typeof(CreateDiagnosticsFileStateRoutine);

            // uiCommandActivity3
            uiCommandActivity3.Command = "Next";
            uiCommandActivity3.Name = "uiCommandActivity3";
            uiCommandActivity3.TargetStateName = "prcCompleted";

            // setStateActivity2
            setStateActivity2.Name = "setStateActivity2";
            setStateActivity2.TargetStateName = "prcDiagnoseTelnet";

            // callRoutinePrepareDirectory
            callRoutinePrepareDirectory.Name = "callRoutinePrepareDirectory";
            callRoutinePrepareDirectory.ParameterBindings.Add(CreateParameterBinding("OutDiagnosticFilesTemporaryDirectory", "ScenarioModel.DiagnosticFilesTempDirectoryPath"));
            callRoutinePrepareDirectory.RoutineType = typeof(PrepareDiagnoseFilesDirectory);

            // codeActivity1
            codeActivity1.Name = "codeActivity1";
            codeActivity1.ExecuteCode += new EventHandler(StartDataCollecting);

            // callRoutineShowProgress1
            callRoutineShowProgress1.Name = "callRoutineShowProgress1";
            callRoutineShowProgress1.ParameterBindings.Add(CreateParameterValue("HeaderResourceID", "ScenarioTypeDiagnoseHeader"));
            callRoutineShowProgress1.ParameterBindings.Add(CreateParameterBinding("ModelObject", "ScenarioModel.ProgressModel"));
            callRoutineShowProgress1.ParameterBindings.Add(CreateParameterValue("SubHeaderResourceID", "ScenarioTypeDiagnoseProgressSubHeader"));
            callRoutineShowProgress1.RoutineType = typeof(ShowProgressStateRoutine);

            // prcStart
            prcStart.Activities.Add(codeInit);
            prcStart.Activities.Add(setStateActivity1);
            prcStart.Name = "prcStart";

            // uiStateSelectDiagnosePackageTargetPath
            uiStateSelectDiagnosePackageTargetPath.Activities.Add(uiCommandActivity2);
            uiStateSelectDiagnosePackageTargetPath.Activities.Add(uiCommandActivity1);
            uiStateSelectDiagnosePackageTargetPath.DataTemplateKey = "SelectDiagnosePackageTargetPathView";
            uiStateSelectDiagnosePackageTargetPath.DoAddToHistory = true;
            uiStateSelectDiagnosePackageTargetPath.HeaderResourceId = "ScenarioTypeDiagnoseHeader";
            uiStateSelectDiagnosePackageTargetPath.IsBackAllowed = false;
            uiStateSelectDiagnosePackageTargetPath.Name = "uiStateSelectDiagnosePackageTargetPath";
            uiStateSelectDiagnosePackageTargetPath.SubHeaderResourceId = "SelectDiagnosePackageTargetPathViewSubHeader";
            uiStateSelectDiagnosePackageTargetPath.ViewModelKey = "SelectDiagnosePackageTargetPathViewModel";
            uiStateSelectDiagnosePackageTargetPath.SetBinding(UIStateActivity.ModelObjectProperty, CreateBind("ScenarioModel"));

            // prcDiagnoseTelnet
            prcDiagnoseTelnet.Activities.Add(callRoutineInitTelnetClient);
            prcDiagnoseTelnet.Activities.Add(callRoutineDiagnoseDevice);
            prcDiagnoseTelnet.Activities.Add(callRoutineDownloadROMFiles);
            prcDiagnoseTelnet.Activities.Add(callRoutineCommandLineDiagnostic);
            prcDiagnoseTelnet.Activities.Add(setStateActivity3);
            prcDiagnoseTelnet.Name = "prcDiagnoseTelnet";

            // prcDiagnoseFinal
            prcDiagnoseFinal.Activities.Add(callRoutineCreateDiagnosticsFile);
            prcDiagnoseFinal.Activities.Add(setStateActivity4);
            prcDiagnoseFinal.Name = "prcDiagnoseFinal";

            // uiStateDiagnosticCompleted
            uiStateDiagnosticCompleted.Activities.Add(uiCommandActivity3);
            uiStateDiagnosticCompleted.DataTemplateKey = "DiagnosticCompletedView";
            uiStateDiagnosticCompleted.DoAddToHistory = true;
            uiStateDiagnosticCompleted.HeaderResourceId = "ScenarioTypeDiagnoseCompletedHeader";
            uiStateDiagnosticCompleted.IsBackAllowed = false;
            uiStateDiagnosticCompleted.Name = "uiStateDiagnosticCompleted";
            uiStateDiagnosticCompleted.SubHeaderResourceId = "";
            uiStateDiagnosticCompleted.ViewModelKey = "DiagnosticCompletedViewModel";
            uiStateDiagnosticCompleted.SetBinding(UIStateActivity.ModelObjectProperty, CreateBind("ScenarioModel"));

            // prcCompleted
            prcCompleted.Name = "prcCompleted";

            // prcDiagnoseStart
            prcDiagnoseStart.Activities.Add(callRoutineShowProgress1);
            prcDiagnoseStart.Activities.Add(codeActivity1);
            prcDiagnoseStart.Activities.Add(callRoutinePrepareDirectory);
            prcDiagnoseStart.Activities.Add(setStateActivity2);
            prcDiagnoseStart.Name = "prcDiagnoseStart";

            // DiagnoseADSL01
            Activities.Add(prcDiagnoseStart);
            Activities.Add(prcCompleted);
            Activities.Add(uiStateDiagnosticCompleted);
            Activities.Add(prcDiagnoseFinal);
            Activities.Add(prcDiagnoseTelnet);
            Activities.Add(uiStateSelectDiagnosePackageTargetPath);
            Activities.Add(prcStart);
            CompletedStateName = "prcCompleted";
            InitialStateName = "prcStart";
            Name = WorkflowName;
            CanModifyActivities = false;
        }
    }
}
