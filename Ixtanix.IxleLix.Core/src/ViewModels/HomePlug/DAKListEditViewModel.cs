/*
 * Edits the list of HomePlug DAK codes registered in a device. DAKItems starts as clones of the
 * model's devices. Adding opens an EditDAKViewModel popup, then runs SetHomePlugDAKsStateRoutine
 * asynchronously with the full list plus the new device. The callback returns to the UI thread and
 * keeps the new device only if it reports Online; otherwise it raises SendResponse with the
 * registration error. The code being added is kept in the model's LastEditedDAKCode until it
 * succeeds, so a view model built with the model's retry flag set reopens the add flow prefilled
 * with that code. Removal and success both write the list back to the model and its cache.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.HomePlug
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Core.Services;
    using Core.ViewModels.Common;
    using Domain.InfoBase.DeviceCache.XmlFile;
    using Domain.Model;
    using Domain.Services;
    using Domain.StateRoutines.Homeplug;
    using Domain.WorkflowDataObjects.Homeplug;
    using Resources;
    using StructureMap;
    using UIDrivenStateMachine.Services;

    public sealed class DAKListEditViewModel : ValidSaveViewModelBase, IUIResponseSender
    {
        #region Private members

        /// <summary>
        /// Backing field for SendResponse, which exposes it through explicit add and remove
        /// accessors.
        /// </summary>
        private event EventHandler<UIResponseEventArgs> mSendResponse;

        private ProgressModel progressModel;

        private ProgressViewModel progressViewModel;

        #endregion

        //---------------------------------------------------------------------
        //---------------------  publ properties
        #region publ properties

        public HomePlugConfigurationScenarioModel Model { get; private set; }

        /// <summary>
        /// Gets or sets LastEditedDAKCode.
        /// </summary>
        private DAKCode LastEditedDAKCode
        {
            get
            {
                return this.Model.LastEditedDAKCode;
            }

            set
            {
                this.Model.LastEditedDAKCode = value;
            }
        }

        /// <summary>
        /// Gets ProgressModel.
        /// </summary>
        private ProgressModel ProgressModel
        {
            get { return this.progressModel; }

            set { this.progressModel = value; }
        }

        /// <summary>
        /// Gets ProgressViewModel.
        /// </summary>
        private ProgressViewModel ProgressViewModel
        {
            get { return this.progressViewModel; }

            set { this.progressViewModel = value; }
        }

        /// <summary>
        /// The attribute sits above the doc comment and still applies to DAKItems, which the
        /// collection-changed handler invalidates by name.
        /// </summary>
        [ViewModelValidationProperty]

        /// <summary>
        /// Gets or sets DAKItems.
        /// </summary>
        public ObservableCollection<DAKItemViewModel> DAKItems { get; private set; }

        /// <summary>
        /// Gets or sets SelectedItem.
        /// </summary>
        public DAKItemViewModel SelectedItem { get; set; }

        /// <summary>
        /// Gets IsDAKItemsEmpty.
        /// </summary>
        public bool IsDAKItemsEmpty
        {
            get
            {
                return this.DAKItems.Count == 0;
            }
        }

        /// <summary>
        /// Gets Progress.
        /// </summary>
        public ProgressViewModel Progress
        {
            get
            {
                return this.ProgressViewModel;
            }
        }
        #endregion

        /// <summary>
        /// Gets AddNewCommand.
        /// </summary>
        public ICommand AddNewCommand { get; private set; }

        /// <summary>
        /// Gets RemoveSelectedCommand.
        /// </summary>
        public ICommand RemoveSelectedCommand { get; private set; }

        //***********************  publ properties
        //---------------------  publ properties
        //-----------------------------------------------------------------------------
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DAKListEditViewModel"/> class.
        /// </summary>
        /// <param name="model"></param>
        public DAKListEditViewModel(HomePlugConfigurationScenarioModel model)
        {
            // The model is not null-checked, and LoadFromModel dereferences it a few lines below.
            this.Model = model;

            this.progressModel = new ProgressModel();
            this.progressViewModel = new ProgressViewModel(this.progressModel);

            // Adding is blocked while the progress model reports an action in progress, so a
            // second registration cannot start while the state routine is running.
            this.AddNewCommand = new RelayCommand(
                command => this.CommandAddNew(),
                (command) => !this.progressModel.ActionInProgress);
            // Enabled only while an item is selected; SelectedItem raises no notification itself,
            // so this depends on the command manager requerying.
            this.RemoveSelectedCommand = new RelayCommand(
                command => this.CommandRemoveSelected(),
                (command) => this.SelectedItem != null);

            this.DAKItems = new ObservableCollection<DAKItemViewModel>();
            // Subscribed before LoadFromModel so the initial load also raises the IsDAKItemsEmpty
            // notification and invalidation.
            this.DAKItems.CollectionChanged += this.DAKCodes_CollectionChanged;

            this.LoadFromModel();

            ////In case that device is restarted
            if (this.Model.RetrySetLastEditedDAKCodeIntoDevice)
            {
                // The flag is cleared before the retry is queued, so a view model built later from
                // the same model does not retry again.
                this.Model.RetrySetLastEditedDAKCodeIntoDevice = false;

                ////Set dakCode into Device.
                Application.Current.Dispatcher.BeginInvoke(
                        new Action(this.BeginRetrySetLastEditedDakCodeIntoDevice),
                        DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Queued through the dispatcher so the constructor can return before the popup opens.
        /// </summary>
        private void BeginRetrySetLastEditedDakCodeIntoDevice()
        {
            ////Set dakCode into Device.
            this.CommandAddNew();
        }

        #endregion

        #region DAKCodes_CollectionChanged

        private void DAKCodes_CollectionChanged(object aSender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            // IsDAKItemsEmpty is computed from Count and has no setter, so every collection change
            // must announce it.
            this.OnPropertyValueChanged("IsDAKItemsEmpty");

            this.InvalidateProperties("DAKItems");
        }

        #endregion

        #region CommandAddNew

        private void CommandAddNew()
        {
            var viewModelFactory = ObjectFactory.GetInstance<IViewModelFactory>();
            // The popup is seeded with LastEditedDAKCode, so after a failed attempt or a device
            // restart it shows the previous code.
            var editDAKViewModel = (EditDAKViewModel)viewModelFactory.GetViewModel(
                    new DAKCodeMediatorModel { DAKCode = this.LastEditedDAKCode },
                    typeof(EditDAKViewModel).Name);

            // Lets the popup reject a code that is already in DAKItems.
            editDAKViewModel.ValidateDAKHandler = this.OnValidateNewDAKHandler;

            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();

            var mainWindowsViewModel = (WorkflowPageHostViewModel)viewHostManager.GetCurrentViewModelInMainWindow();
            // Main window commands stay disabled through the popup and any state routine; they are
            // re-enabled either on cancel below or in ProcessResponseInDispatcherThread.
            mainWindowsViewModel.AreUICommandsEnabled = false;

            // DAKCode is read right after this call, so the flow relies on it returning only after
            // the popup has closed.
            viewHostManager.OpenViewModelInPopupWindow(editDAKViewModel, true);

            // A null code means the popup was cancelled, because CommandCancel clears it before
            // closing.
            if (editDAKViewModel.DAKCode == null)
            {
                ////If ViewModel was closed but no dakCode was entered, then close everything
                mainWindowsViewModel.AreUICommandsEnabled = true;
            }
            else
            {
                ////Result is not null, proceed with DakCode register.
                this.LastEditedDAKCode = editDAKViewModel.DAKCode;

                this.ProcessSetDAKsIntoDevice();
            }
        }

        private void ProcessSetDAKsIntoDevice()
        {
            ////Add new DAK into current list.
            var dakDevices = new List<DAKDevice>();
            // A new list is built and the model's list is not changed here. For example, with two
            // registered devices the routine receives three, and the new one is at index 2.
            dakDevices.AddRange(this.Model.DAKDevices);
            dakDevices.Add(new DAKDevice(this.LastEditedDAKCode));

            var workflowService = ObjectFactory.GetInstance<StateRoutineService>();

            var inputParameters = new Dictionary<string, object>
            {
                { "DAKDevices", dakDevices },
                { "HomePlugNMK", this.Model.NMKKey },
                { "Progress", ProgressModel },
                ////inputParameters are converted to dictionary, so we need to pass telnetClient and deviceCommandFactory there (in oposite to Model).
                { "TelnetClient", this.Model.TelnetClient },
                { "CommandFactory", this.Model.DeviceCommandFactory },
            };

            // The callback may run on a worker thread, which is why it only marshals the response
            // to the dispatcher.
            workflowService.BeginStateRoutine(typeof(SetHomePlugDAKsStateRoutine), inputParameters, this.AddHomePlugDAKStateRoutineCallback);
        }

        private void AddHomePlugDAKStateRoutineCallback(
            StateRoutineResponse response)
        {
            // Invoke blocks until the UI thread has handled the response, since DAKItems, the
            // progress state and the main window are all bound to the UI.
            Application.Current.Dispatcher.Invoke(
                new Action<StateRoutineResponse>(this.ProcessResponseInDispatcherThread),
                response);
        }

        private void ProcessResponseInDispatcherThread(
            StateRoutineResponse response)
        {
            // The "as" cast gives null if the output is missing or has another type; the Count
            // access below would then throw.
            var dakDevices = response.OutputParameters["DAKDevices"] as List<DAKDevice>;

            ////Stop progres indicator.
            ProgressModel.StopProgress();

            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            var mainWindowsViewModel = (WorkflowPageHostViewModel)viewHostManager.GetCurrentViewModelInMainWindow();
            mainWindowsViewModel.AreUICommandsEnabled = true;

            // Relies on the routine returning the new device last, in the order built in
            // ProcessSetDAKsIntoDevice; an empty list would throw here.
            var lastDakDevice = dakDevices[dakDevices.Count - 1];

            ////Save to list.
            if (lastDakDevice.State == DAKDeviceStateEnum.Online)
            {
                ////Save to current list.
                var dakDeviceViewModel = new DAKItemViewModel(lastDakDevice);
                // Adding raises CollectionChanged, which updates IsDAKItemsEmpty, before
                // SaveToModel writes the list to the model and cache.
                this.DAKItems.Add(dakDeviceViewModel);
                this.SaveToModel();

                ////Clear LastEditedDAKCode after added succesfully into device.
                this.LastEditedDAKCode = null;

                // Progress stopped outside of command execution, so CanExecute is re-evaluated to
                // enable AddNewCommand again.
                CommandManager.InvalidateRequerySuggested();
            }
            else
            {
                // On failure LastEditedDAKCode remains set, so the next add attempt starts from
                // the same code.
                this.SendErrHomePlugDAKRegistrationFailed();
            }
        }
        #endregion

        #region CommandRemoveSelected

        private void CommandRemoveSelected()
        {
            // Guards against a direct call with no selection; SaveToModel still runs in that case.
            if (this.SelectedItem != null)
            {
                this.DAKItems.Remove(this.SelectedItem);
            }

            this.SaveToModel();
        }

        #endregion

        private void SendErrHomePlugDAKRegistrationFailed()
        {
            var response = new UIResponse(
                this.Model.ErrorAndInfoMessages.Err059HomePlugDAKRegistrationFailed);
            UIResponseEventArgs args = new UIResponseEventArgs(response);

            if (this.mSendResponse != null)
            {
                this.mSendResponse(this, args);
            }
        }

        #region UIResponse Event behavior

        public event EventHandler<UIResponseEventArgs> SendResponse
        {
            add
            {
                this.mSendResponse += value;
            }

            remove
            {
                this.mSendResponse -= value;
            }
        }

        #endregion

        #region ValidSaveViewModelBase Members

        protected override void SaveToModel()
        {
            // The model list is replaced with the devices behind the items, so removed items
            // disappear from the model and the cache.
            this.Model.DAKDevices.Clear();
            foreach (var item in this.DAKItems)
            {
                this.Model.DAKDevices.Add(item.DAKDevice);
            }

            this.Model.SaveDAKDevicesToCache();
        }

        protected override void LoadFromModel()
        {
            // Clones are used so that items do not share device objects with the model until
            // SaveToModel writes them back.
            this.DAKItems.Clear();
            foreach (DAKDevice dakDevice in this.Model.DAKDevices)
            {
                this.DAKItems.Add(new DAKItemViewModel(dakDevice.Clone()));
            }
        }
        #endregion

        internal string OnValidateNewDAKHandler(DAKCode aDAKCode)
        {
            // A linear scan comparing codes with Equals; a match returns the localized duplicate
            // message, and null tells EditDAKViewModel that the code is acceptable.
            foreach (DAKItemViewModel item in this.DAKItems)
            {
                if (item.DAKCode.Equals(aDAKCode))
                {
                    return Localizable.DeviceWithSuchDakAlreadyRegistered;
                }
            }

            return null;
        }
    }
}
