/*
 * Backs the screen shown when an exception occurs before a workflow is terminated. The constructor
 * keeps the model and uses the view model factory to build the ErrorInfoViewModel. Header and
 * SubHeader pass the model's localized texts through that ErrorInfo for formatting. Two commands
 * are created on first access and kept: Continue terminates the workflow whose id the model holds,
 * passing the model's error id, and Close shuts the application down. Commands bundles those same
 * two instances for the view, Continue first.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using Core.Services;
    using Resources;
    using StructureMap;
    using UIDrivenStateMachine.Services;

    public class ExceptionBeforeWorkflowTerminationViewModel : ViewModelBase
    {
        #region Private members
        private RelayCommand mCloseApplicationCommand;

        private CommandCollection mCommands;

        private RelayCommand mContinueCommand;
        #endregion

        #region Constructor - derived from ViewModelBase

        internal ExceptionBeforeWorkflowTerminationViewModel(ExceptionBeforeWorkflowTerminationModel aModel)
            : base()
        {
            // The null check must come first, because the constructor then reads aModel.ErrorInfo
            // to build the error view model.
            if (aModel == null)
            {
                throw new ArgumentNullException("aModel");
            }

            this.Model = aModel;

            // The factory is resolved from the StructureMap container on each construction; the
            // cast below throws if the factory returns a different type for the given view model
            // name.
            var viewModelFactory = ObjectFactory.GetInstance<IViewModelFactory>();

            this.ErrorInfo = (ErrorInfoViewModel)viewModelFactory.GetViewModel(
                aModel.ErrorInfo,
                typeof(ErrorInfoViewModel).Name);
        }
        #endregion

        //---------------------------------------------------------------------
        //---------------------  publ properties
        #region publ properties

        public string Header
        {
            get
            {
                // Depends on ErrorInfo having been set in the constructor; the header text comes
                // from the model and only the formatting comes from ErrorInfo.
                return this.ErrorInfo.FormatHeader(this.Model.LocalizedHeader);
            }
        }

        public string SubHeader
        {
            get
            {
                return this.ErrorInfo.FormatSubHeader(this.Model.LocalizedSubHeader);
            }
        }

        /// <summary>
        /// Gets or sets ErrorInfo - formatted error info acords to ErrorId.
        /// </summary>
        public ErrorInfoViewModel ErrorInfo { get; private set; }
        #endregion

        /// <summary>
        /// Gets or sets ContinueCommand.
        /// </summary>
        public ICommand ContinueCommand
        {
            get
            {
                // Created once and cached, so bindings and the Commands collection share one
                // instance; it can always execute.
                if (this.mContinueCommand == null)
                {
                    this.mContinueCommand = new RelayCommand(this.ContinueCommandExecuted, c => true)
                    {
                        Text = Localizable.UINext
                    };
                }

                return this.mContinueCommand;
            }
        }

        /// <summary>
        /// Gets or sets CloseApplicationCommand.
        /// </summary>
        public ICommand CloseApplicationCommand
        {
            get
            {
                if (this.mCloseApplicationCommand == null)
                {
                    // Exit code 1 gives the process a non-zero result, unlike a normal shutdown
                    // with code 0.
                    this.mCloseApplicationCommand = new RelayCommand(
                        c => Application.Current.Shutdown(1),
                        c => true)
                    {
                        Text = Localizable.UICloseApplication
                    };
                }

                return this.mCloseApplicationCommand;
            }
        }

        /// <summary>
        /// Gets Commands.
        /// </summary>
        public CommandCollection Commands
        {
            get
            {
                if (this.mCommands == null)
                {
                    // Built through the command getters, so the collection holds the same cached
                    // instances that ContinueCommand and CloseApplicationCommand return.
                    this.mCommands = new CommandCollection
                    {
                        this.ContinueCommand,
                        this.CloseApplicationCommand,
                    };
                }

                return this.mCommands;
            }
        }

        //***********************  publ properties
        //---------------------  publ properties
        //-----------------------------------------------------------------------------
        private ExceptionBeforeWorkflowTerminationModel Model { get; set; }

        /// <summary>
        /// Looks up the workflow by the id stored in the model and terminates it with the error id
        /// from the model's ErrorInfo, not from the formatted view model.
        /// </summary>
        private void ContinueCommandExecuted(RelayCommand aUICommand)
        {
            var manager = ObjectFactory.GetInstance<IWorkflowInstanceManager>();
            var workflowInstance = manager.GetWorkflow(this.Model.TerminateWorkflowInstanceId);
            workflowInstance.Terminate(this.Model.ErrorInfo.ErrorId);
        }
    }
}
