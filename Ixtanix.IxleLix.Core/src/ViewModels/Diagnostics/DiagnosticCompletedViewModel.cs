/*
 * Backs the screen shown when a device diagnosis has finished. The constructor requires a scenario
 * model, creates the command that opens the package folder, and loads three localized flow
 * documents once by resource key. PackageFileName reads through to the model on every access, so
 * it raises no change notification of its own. The open command hands the model's target directory
 * to the operating system shell.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.Diagnostics
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using Core.Extensions;
    using Core.Services;
    using Domain.InfoBase.DeviceCache.XmlFile;
    using Domain.WorkflowDataObjects.Diagnostics;
    using Resources;
    using UIDrivenStateMachine.Services;

    public class DiagnosticCompletedViewModel : ViewModelBase
    {
        /// <summary>
        /// Name of Document in Documents.resx
        /// </summary>
        private const string cInfoDiagnosticCompletedDocument = "InfoDiagnosticCompletedDocument";

        private const string cInfoSupportContactsDocument = "InfoSupportContactsDocument";

        private const string cInfoSupportTipDocument = "InfoSupportTipDocument";

        /// <summary>
        /// Gets or sets Document.
        /// </summary>
        public FlowDocument Document { get; private set; }

        /// <summary>
        /// Gets or sets SupportTipDocument.
        /// </summary>
        public FlowDocument SupportTipDocument { get; private set; }

        /// <summary>
        /// Gets or sets SupportContactsDocument.
        /// </summary>
        public FlowDocument SupportContactsDocument { get; private set; }

        /// <summary>
        /// Gets or sets PackageFileName.
        /// </summary>
        public string PackageFileName
        {
            get
            {
                return this.Model.PackageFileName;
            }
        }

        /// <summary>
        /// Gets OpenDiagnosticPackageDirCommand.
        /// </summary>
        public ICommand OpenDiagnosticPackageDirCommand { get; private set; }

        /// <summary>
        /// The scenario model is required because PackageFileName and the open command both read
        /// from it later.
        /// </summary>
        public DiagnosticCompletedViewModel(DeviceDiagnoseScenarioModel aScenarioModel)
        {
            if (aScenarioModel == null)
            {
                throw new ArgumentNullException("aScenarioModel");
            }

            this.Model = aScenarioModel;

            this.OpenDiagnosticPackageDirCommand = new RelayCommand(
                this.OpenDiagnosticPackageDirCommandHandler,
                c => true);

            // Documents are loaded once here and never refreshed, so a language change after
            // construction is not reflected.
            this.InitDocuments();
        }

        private DeviceDiagnoseScenarioModel Model { get; set; }

        private void InitDocuments()
        {
            this.Document = cInfoDiagnosticCompletedDocument.GetLocalizableFlowDocument();
            this.SupportTipDocument = cInfoSupportTipDocument.GetLocalizableFlowDocument();
            this.SupportContactsDocument = cInfoSupportContactsDocument.GetLocalizableFlowDocument();
        }

        private void OpenDiagnosticPackageDirCommandHandler(RelayCommand aCommand)
        {
            var dirPath = this.Model.PackageTargetDir;
            // Process.Start on a directory path relies on shell execution to open the folder; the
            // path is read when the command runs, not when the view model is built.
            Process.Start(dirPath);
        }
    }
}
