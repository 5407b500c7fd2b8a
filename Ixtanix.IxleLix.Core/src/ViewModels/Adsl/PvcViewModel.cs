/*
 * Holds the editable state of one ADSL PVC configuration for a two-page popup dialog. It copies
 * the model into bindable properties when constructed and writes them back only when Save runs.
 * The chosen encapsulation drives most of the behaviour: it resets the routing mode, decides which
 * WAN, credential and service-name fields are editable, and decides whether a second page exists
 * at all. Each setter raises change notifications for itself and for every derived property that
 * depends on it, so bound pages, validity flags and the command bar stay current. Validation works
 * per property and checks sibling PVCs in the parent list to keep VPI/VCI pairs unique, while
 * Cancel discards edits by reloading from the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;

namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
    public sealed class PvcViewModel : ValidSaveViewModelBase, IEditableObject<PvcViewModel>
    {
        /// <summary>
        /// Both arguments are required. The page flags are set before LoadFromModel because loading
        /// assigns EncapsulationType, which raises a Commands notification, and the command bar
        /// must already see the first page as visible.
        /// </summary>
        public PvcViewModel(PvcConfiguration aPvcConfiguration, PvcListViewModel aParentPvcListViewModel)
        {
            if (aPvcConfiguration == null) { throw new ArgumentNullException("aPvcConfiguration"); }
            if (aParentPvcListViewModel == null) { throw new ArgumentNullException("aParentPvcListViewModel"); }
            PvcConfiguration = aPvcConfiguration;
            ParentPvcListViewModel = aParentPvcListViewModel;
            IsFirstPageVisible = true;
            IsSecondPageVisible = false;
            LoadFromModel();
            Invalidate();
        }

        /// <summary>
        /// The two page flags are switched together by Next, Back and MakeFirstPageVisible; those
        /// paths are what keep exactly one page visible.
        /// </summary>
        public bool IsFirstPageVisible
        {
            get { return mIsFirstPageVisible; }
            set
            {
                if (mIsFirstPageVisible == value) { return; }
                mIsFirstPageVisible = value;
                OnPropertyValueChanged("IsFirstPageVisible");
            }
        }
        public bool IsSecondPageVisible
        {
            get { return mIsSecondPageVisible; }
            set
            {
                if (mIsSecondPageVisible == value) { return; }
                mIsSecondPageVisible = value;
                OnPropertyValueChanged("IsSecondPageVisible");
            }
        }
        public bool DoGetLanIPFromLocalDhcpServer
        {
            get { return mDoGetLanIPFromLocalDhcpServer; }
            set
            {
                if (mDoGetLanIPFromLocalDhcpServer == value) { return; }
                mDoGetLanIPFromLocalDhcpServer = value;
                OnPropertyValueChanged("DoGetLanIPFromLocalDhcpServer");
            }
        }

        [ViewModelValidationProperty]
        public ServiceType ServiceType
        {
            get { return mServiceType; }
            set
            {
                if (mServiceType == value) { return; }
                mServiceType = value;
                OnPropertyValueChanged("ServiceType");
                OnPropertyValueChanged("ServiceTypeName");
                // AllowedServiceTypes is announced as well because that list always contains the
                // current service type, appending it when the parent does not offer it.
                OnPropertyValueChanged("AllowedServiceTypes");
                // IsFirstPageValid is computed on every read rather than stored, so each
                // first-page field announces it after a change to make bindings re-read it.
                OnPropertyValueChanged("IsFirstPageValid");
            }
        }
        public string ServiceTypeName
        {
            get { return EnumerationDescription<ServiceType>.GetName(ServiceType); }
        }
        [ViewModelValidationProperty]
        public EncapsulationType EncapsulationType
        {
            get { return mEncapsulationType; }
            set
            {
                if (mEncapsulationType == value) { return; }
                mEncapsulationType = value;
                // Only RFC 1483 (bridge mode) implies bridging; every other encapsulation switches to
                // routing. Changing the encapsulation therefore overwrites any routing mode chosen
                // before.
                IsRouting = (EncapsulationType != EncapsulationType.Rfc1483);
                OnPropertyValueChanged("EncapsulationType");
                OnPropertyValueChanged("EncapsulationTypeName");
                OnPropertyValueChanged("IsFirstPageValid");
                // Commands changes with the encapsulation because RFC 1483 replaces Next with Save
                // on the first page.
                OnPropertyValueChanged("Commands");
                // The early return above means the editable-field flags are recomputed only when
                // the encapsulation value actually changes.
                UpdateConditionalParameters();
                // The whole form is invalidated because editability, and with it the set of fields
                // that are validated, may have changed.
                Invalidate();
            }
        }
        public string EncapsulationTypeName
        {
            get { string lName = EnumerationDescription<EncapsulationType>.GetName(EncapsulationType); return (lName); }
        }
        /// <summary>
        /// Setting RoutingMode directly raises only its own notification; IsRouting and
        /// IsFirstPageValid are announced only when the change goes through IsRouting.
        /// </summary>
        public RoutingMode RoutingMode
        {
            get { return mRoutingMode; }
            set
            {
                if (mRoutingMode == value) { return; }
                mRoutingMode = value;
                OnPropertyValueChanged("RoutingMode");
            }
        }
        /// <summary>
        /// This is a view of RoutingMode rather than a stored flag. Its setter maps true to Route
        /// and false to Bridge.
        /// </summary>
        public bool IsRouting
        {
            get { return (RoutingMode == RoutingMode.Route); }
            set
            {
                // Comparing the derived flag instead of the stored mode makes a repeated
                // assignment a no-op; for example, IsRouting = true while RoutingMode is already
                // Route returns here without any notification.
                if ((RoutingMode == RoutingMode.Route) == value) { return; }
                RoutingMode = (value ? RoutingMode.Route : RoutingMode.Bridge);
                OnPropertyValueChanged("IsRouting");
                OnPropertyValueChanged("IsFirstPageValid");
            }
        }
        [ViewModelValidationProperty]
        public MultiplexType MultiplexType
        {
            get { return mMultiplexType; }
            set
            {
                if (mMultiplexType == value) { return; }
                mMultiplexType = value;
                OnPropertyValueChanged("MultiplexType");
                OnPropertyValueChanged("MultiplexTypeName");
                OnPropertyValueChanged("IsFirstPageValid");
            }
        }
        public string MultiplexTypeName
        {
            get { string lName = EnumerationDescription<MultiplexType>.GetName(MultiplexType); return (lName); }
        }
        [ViewModelValidationProperty]
        public int Vpi
        {
            get { return mVpi; }
            set
            {
                if (mVpi == value) { return; }
                mVpi = value;
                // Vci is announced too because the uniqueness error belongs to the pair: changing
                // VPI from 8 to 0 can create or clear a clash that the VCI field also reports.
                OnPropertyValueChanged("Vpi");
                OnPropertyValueChanged("Vci");
                OnPropertyValueChanged("IsFirstPageValid");
            }
        }
        [ViewModelValidationProperty]
        public int Vci
        {
            get { return mVci; }
            set
            {
                if (mVci == value) { return; }
                mVci = value;
                // Likewise Vpi is announced when VCI changes, so both fields show or clear the
                // shared pair error together.
                OnPropertyValueChanged("Vpi");
                OnPropertyValueChanged("Vci");
                OnPropertyValueChanged("IsFirstPageValid");
            }
        }
        public bool CanUserOverrideUserVpiVci
        {
            get { return mCanUserOverrideUserVpiVci; }
            set
            {
                if (mCanUserOverrideUserVpiVci == value) { return; }
                mCanUserOverrideUserVpiVci = value;
                OnPropertyValueChanged("CanUserOverrideUserVpiVci");
            }
        }
        [ViewModelValidationProperty]
        public string ServiceName
        {
            get { return mServiceName; }
            set
            {
                if (mServiceName == value) { return; }
                mServiceName = value;
                OnPropertyValueChanged("ServiceName");
            }
        }
        [ViewModelValidationProperty]
        public string UserName
        {
            get { return mUserName; }
            set
            {
                if (mUserName == value) { return; }
                mUserName = value;
                OnPropertyValueChanged("UserName");
            }
        }
        [ViewModelValidationProperty]
        public string Password
        {
            get { return mPassword; }
            set
            {
                if (mPassword == value) { return; }
                mPassword = value;
                OnPropertyValueChanged("Password");
            }
        }
        [ViewModelValidationProperty]
        public string WanIp
        {
            get { return mWanIp; }
            set
            {
                if (mWanIp == value) { return; }
                mWanIp = value;
                OnPropertyValueChanged("WanIp");
            }
        }
        [ViewModelValidationProperty]
        public string WanIpMask
        {
            get { return mWanIpMask; }
            set
            {
                if (mWanIpMask == value) { return; }
                mWanIpMask = value;
                OnPropertyValueChanged("WanIpMask");
            }
        }
        [ViewModelValidationProperty]
        public string EnetEncapGateIp
        {
            get { return mEnetEncapGateIp; }
            set
            {
                if (mEnetEncapGateIp == value) { return; }
                mEnetEncapGateIp = value;
                OnPropertyValueChanged("EnetEncapGateIp");
            }
        }
        /// <summary>
        /// These Can flags are set by UpdateConditionalParameters; they gate the WAN checks in
        /// OnValidateProperty and decide which address values SaveToModel writes.
        /// </summary>
        public bool CanSetWanIPAddressMask
        {
            get { return mCanSetWanIPAddressMask; }
            set
            {
                if (mCanSetWanIPAddressMask == value) { return; }
                mCanSetWanIPAddressMask = value;
                OnPropertyValueChanged("CanSetWanIPAddressMask");
            }
        }
        public bool CanSetWanIPAddress
        {
            get { return mCanSetWanIPAddress; }
            set
            {
                if (mCanSetWanIPAddress == value) { return; }
                mCanSetWanIPAddress = value;
                OnPropertyValueChanged("CanSetWanIPAddress");
            }
        }
        public bool CanSetWanIPGate
        {
            get { return mCanSetWanIPGate; }
            set
            {
                if (mCanSetWanIPGate == value) { return; }
                mCanSetWanIPGate = value;
                OnPropertyValueChanged("CanSetWanIPGate");
            }
        }
        public bool IsDynamicWanIpEnabled
        {
            get { return mIsDynamicWanIpEnabled; }
            set
            {
                if (mIsDynamicWanIpEnabled == value) { return; }
                mIsDynamicWanIpEnabled = value;
                OnPropertyValueChanged("IsDynamicWanIpEnabled");
            }
        }
        /// <summary>
        /// Decides whether UserName and Password are validated at all.
        /// </summary>
        public bool RequiresCredentials
        {
            get { return mRequiresCredentials; }
            set
            {
                if (mRequiresCredentials == value) { return; }
                mRequiresCredentials = value;
                OnPropertyValueChanged("RequiresCredentials");
            }
        }
        public bool CanSetServiceName
        {
            get { return mCanSetServiceName; }
            set
            {
                if (mCanSetServiceName == value) { return; }
                mCanSetServiceName = value;
                OnPropertyValueChanged("CanSetServiceName");
            }
        }
        [ViewModelValidationProperty]
        public bool IsWanIpDynamic
        {
            get { return mIsWanIpDynamic; }
            set
            {
                if (mIsWanIpDynamic == value) { return; }
                mIsWanIpDynamic = value;
                OnPropertyValueChanged("IsWanIpDynamic");
                // WAN address validation depends on IsWanIpDynamic, so the three address fields
                // are re-evaluated whenever it flips.
                InvalidateIPAddresses();
            }
        }

        public IEnumerable<EnumerationDescription<ServiceType>> AllowedServiceTypes
        {
            get
            {
                // The parent list supplies the allowed service types; without a parent, every
                // description is listed in a freshly built list.
                var lAllowedServiceTypes = (ParentPvcListViewModel != null ?
                    ParentPvcListViewModel.GetAllowedPvcServiceTypes() :
                    EnumerationDescription<ServiceType>.AllDescriptions.ToList());

                // If the current service type is not among the allowed ones, it is appended so a
                // bound selector can still show the value the configuration already holds. For
                // example, a stored type the parent no longer offers stays visible.
                var lIsServiceAlreadyStoredInAllowed = lAllowedServiceTypes.Any(lServiceType => lServiceType.Value == ServiceType);
                if (!lIsServiceAlreadyStoredInAllowed)
                {
                    lAllowedServiceTypes.Add(new EnumerationDescription<ServiceType>(ServiceType));
                }

                return (lAllowedServiceTypes);
            }
        }

        /// <summary>
        /// The list is built once and cached. Unknown is left out so the user cannot choose a
        /// value that validation would reject.
        /// </summary>
        public IEnumerable<EnumerationDescription<EncapsulationType>> AllowedEncapsulationTypes
        {
            get
            {
                if (mAllowedEncapsulationTypes == null)
                {
                    mAllowedEncapsulationTypes = new List<EnumerationDescription<EncapsulationType>>();
                    var lDescriptions = EnumerationDescription<EncapsulationType>.AllDescriptions;
                    foreach (var lDescription in lDescriptions)
                    {
                        if (lDescription.Value == EncapsulationType.Unknown) { continue; }
                        mAllowedEncapsulationTypes.Add(lDescription);
                    }
                }
                return (mAllowedEncapsulationTypes);
            }
        }
        public IEnumerable<EnumerationDescription<MultiplexType>> AllowedMultiplexTypes
        {
            get
            {
                // Built once, like the encapsulation list, and likewise without Unknown, which
                // validation rejects as not specified.
                if (mAllowedMultiplexTypes == null)
                {
                    mAllowedMultiplexTypes = new List<EnumerationDescription<MultiplexType>>();
                    var lDescriptions = EnumerationDescription<MultiplexType>.AllDescriptions;
                    foreach (var lDescription in lDescriptions)
                    {
                        if (lDescription.Value == MultiplexType.Unknown) { continue; }
                        mAllowedMultiplexTypes.Add(lDescription);
                    }
                }
                return (mAllowedMultiplexTypes);
            }
        }
        public PvcConfiguration PvcConfiguration
        {
            get { return (mPvcConfiguration); }
            private set { mPvcConfiguration = value; }
        }
        public ICommand NextCommand
        {
            get
            {
                if (mNextCommand == null)
                {
                    // Each command is created on first access, so bindings always get the same
                    // instance; Next is enabled only when NextCommandCanExecute allows it.
                    mNextCommand = new RelayCommand(NextCommandExecuted, NextCommandCanExecute) { Text = Resources.Localizable.UINext };
                }
                return (mNextCommand);
            }
        }
        public ICommand BackCommand
        {
            get
            {
                if (mBackCommand == null)
                {
                    // Back is enabled only while the second page is showing.
                    mBackCommand = new RelayCommand(BackCommandExecuted, aCommand => IsSecondPageVisible) { Text = Resources.Localizable.UIBack };
                }
                return (mBackCommand);
            }
        }
        public ICommand SaveCommand
        {
            get
            {
                if (mSaveCommand == null)
                {
                    mSaveCommand = new RelayCommand(SaveCommandExecuted, SaveCommandCanExecute) { Text = Resources.Localizable.UISave };
                }
                return (mSaveCommand);
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                if (mCancelCommand == null)
                {
                    // Cancel can always run.
                    mCancelCommand = new RelayCommand(CancelCommandExecuted, aCommand => true) { Text = Resources.Localizable.UICancel };
                }
                return (mCancelCommand);
            }
        }
        public CommandCollection Commands
        {
            get
            {
                // The same collection instance is kept but refilled on every read, so a Commands
                // change notification makes bound views rebuild the buttons from the current page
                // and encapsulation.
                if (mCommands == null)
                {
                    mCommands = new CommandCollection();
                }
                GetCommands(mCommands);
                return (mCommands);
            }
        }
        /// <summary>
        /// True after Save and false after Cancel; records which of the two closed the popup.
        /// </summary>
        public bool Result
        {
            get { return (mResult); }
            private set { mResult = value; }
        }

        public bool IsFirstPageValid
        {
            get
            {
                // Only these five fields belong to the first page. The loop stops at the first one
                // with a non-empty error, and because OnValidateProperty falls back to base
                // validation, the base rules count here too.
                string[] lFirstPagePropertyNames = new string[] { "ServiceType", "Vpi", "Vci", "MultiplexType", "EncapsulationType" };
                bool lIsValid = true;
                foreach (string lProperty in lFirstPagePropertyNames)
                {
                    if (string.IsNullOrEmpty(OnValidateProperty(lProperty))) { continue; }
                    lIsValid = false;
                    break;
                }

                return (lIsValid);
            }
        }

        public override string DisplayName
        {
            get { return Resources.Localizable.UIPvcConfiguration; }
        }

        /// <summary>
        /// Builds a separate view model around a copy of the configuration, sharing the same parent
        /// list, so edits can be made on the copy and then applied or dropped.
        /// </summary>
        public PvcViewModel MakeEditableCopy()
        {
            PvcConfiguration lEditableCopy = PvcConfiguration.MakeEditableCopy();
            var lEditableCopyViewModel = new PvcViewModel(lEditableCopy, ParentPvcListViewModel);
            return (lEditableCopyViewModel);
        }

        public void ApplyChangesFromCopy(PvcViewModel aEditableCopy)
        {
            if (aEditableCopy == null) { throw new ArgumentNullException("aEditableCopy"); }
            // Only the underlying configuration is updated; this view model's own fields keep
            // their values until LoadFromModel runs.
            PvcConfiguration.ApplyChangesFromCopy(aEditableCopy.PvcConfiguration);
        }

        protected override void LoadFromModel()
        {
            DoGetLanIPFromLocalDhcpServer = PvcConfiguration.DoGetLanIPFromLocalDhcpServer;
            ServiceType = PvcConfiguration.ServiceType;
            // EncapsulationType must be assigned before RoutingMode: its setter overwrites the
            // routing mode from the encapsulation, so the stored RoutingMode has to be applied
            // afterwards or it would be lost.
            EncapsulationType = PvcConfiguration.EncapsulationType;
            RoutingMode = PvcConfiguration.RoutingMode;
            MultiplexType = PvcConfiguration.MultiplexType;
            Vpi = PvcConfiguration.Vpi;
            Vci = PvcConfiguration.Vci;
            IsWanIpDynamic = PvcConfiguration.IsWanIpDynamic;
            CanUserOverrideUserVpiVci = PvcConfiguration.CanUserOverrideUserVpiVci;
            ServiceName = PvcConfiguration.ServiceName;
            UserName = PvcConfiguration.UserName;
            Password = PvcConfiguration.Password;
            WanIp = PvcConfiguration.WanIp;
            WanIpMask = PvcConfiguration.WanIpMask;
            EnetEncapGateIp = PvcConfiguration.EnetEncapGateIp;
            Invalidate();
        }
        protected override void SaveToModel()
        {
            PvcConfiguration.DoGetLanIPFromLocalDhcpServer = DoGetLanIPFromLocalDhcpServer;
            PvcConfiguration.ServiceType = ServiceType;
            PvcConfiguration.EncapsulationType = EncapsulationType;
            PvcConfiguration.RoutingMode = RoutingMode;
            PvcConfiguration.MultiplexType = MultiplexType;
            PvcConfiguration.Vpi = Vpi;
            PvcConfiguration.Vci = Vci;
            PvcConfiguration.IsWanIpDynamic = IsWanIpDynamic;
            PvcConfiguration.CanUserOverrideUserVpiVci = CanUserOverrideUserVpiVci;
            PvcConfiguration.ServiceName = ServiceName;
            PvcConfiguration.UserName = UserName;
            PvcConfiguration.Password = Password;
            // The three address fields are cleared first, so a dynamic WAN, or a field that is not
            // editable under the current encapsulation, saves null instead of a stale value.
            PvcConfiguration.WanIp = null;
            PvcConfiguration.WanIpMask = null;
            PvcConfiguration.EnetEncapGateIp = null;
            // Only editable fields are written. With a static WAN under ENET ENCAP, address, mask
            // and gateway are all written; under PPPoE only the address is written, because there
            // CanSetWanIPAddress is the only one of the three flags set.
            if (IsWanIpDynamic) { return; }
            if (CanSetWanIPAddress) { PvcConfiguration.WanIp = WanIp; }
            if (CanSetWanIPAddressMask) { PvcConfiguration.WanIpMask = WanIpMask; }
            if (CanSetWanIPGate) { PvcConfiguration.EnetEncapGateIp = EnetEncapGateIp; }
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            string lErrorMessage = null;

            switch (aPropertyName)
            {
                case "Vpi":
                    // VPI must lie in 0..240 inclusive, and only an in-range value goes on to the
                    // uniqueness check, so a VPI of 300 reports the range error rather than a
                    // clash.
                    bool lIsCorrectValue = (Vpi >= 0) && (Vpi <= 240);
                    if (!lIsCorrectValue) { lErrorMessage = Resources.Localizable.UIVpiValueError; }
                    else { lErrorMessage = (IsVpiVciPairUnique() ? null : Resources.Localizable.UIServiceVpiVciPairMustBeUnigueError); }
                    break;
                case "Vci":
                    // VCI must lie in 32..65500 inclusive. A VCI of 31 gets the range error; 35
                    // with VPI 8 goes on to the pair check and fails if another PVC already uses
                    // 8/35.
                    bool lIsCorrectVci = Vci >= 32 && Vci <= 65500;
                    if (!lIsCorrectVci) { lErrorMessage = Resources.Localizable.UIVciValueError; }
                    else { lErrorMessage = (IsVpiVciPairUnique() ? null : Resources.Localizable.UIServiceVpiVciPairMustBeUnigueError); }
                    break;
                case "MultiplexType":
                    if (MultiplexType == MultiplexType.Unknown)
                    {
                        lErrorMessage = Resources.Localizable.MultiplexTypeNotSpecified;
                    }
                    break;
                case "EncapsulationType":
                    if (EncapsulationType == EncapsulationType.Unknown)
                    {
                        lErrorMessage = Resources.Localizable.EncapsulationTypeNotSpecified;
                    }
                    break;
                case "UserName":
                    // Credentials and the service name are checked only when the current
                    // encapsulation makes them required or editable; otherwise whatever they hold
                    // is accepted here.
                    if (RequiresCredentials)
                    {
                        lErrorMessage = Core.ViewModels.Validation.CommonValidation.ValidatePPPUserName(UserName);
                    }
                    break;
                case "Password":
                    if (RequiresCredentials)
                    {
                        lErrorMessage = Core.ViewModels.Validation.CommonValidation.ValidatePPPPassword(Password);
                    }
                    break;
                case "ServiceName":
                    if (CanSetServiceName)
                    {
                        lErrorMessage = Core.ViewModels.Validation.CommonValidation.ValidatePPPServiceName(ServiceName);
                    }
                    break;
                default:
                    // WAN address fields are validated only for a static, routed connection. For
                    // example, with IsWanIpDynamic false, routing on and CanSetWanIPAddress true,
                    // a null WanIp yields the not-specified error, while a non-null one goes to
                    // address validation.
                    if (!IsWanIpDynamic && IsRouting)
                    {
                        switch (aPropertyName)
                        {
                            case "WanIp":
                                if (CanSetWanIPAddress)
                                {
                                    lErrorMessage = (WanIp != null ?
                                        Core.ViewModels.Validation.CommonValidation.ValidateIPAddress(WanIp) :
                                        Resources.Localizable.UIWanIPAddressNotSpecifiedError);
                                }
                                break;
                            case "WanIpMask":
                                if (CanSetWanIPAddressMask)
                                {
                                    lErrorMessage = (WanIpMask != null ?
                                        Core.ViewModels.Validation.CommonValidation.ValidateIPAddress(WanIpMask) :
                                        Resources.Localizable.UIWanIPAddressMaskNotSpecifiedError);
                                }
                                break;
                            case "EnetEncapGateIp":
                                if (CanSetWanIPGate)
                                {
                                    lErrorMessage = (EnetEncapGateIp != null ?
                                        Core.ViewModels.Validation.CommonValidation.ValidateIPAddress(EnetEncapGateIp) :
                                        Resources.Localizable.UIEnetEncapGateIPAddressNotSpecifiedError);
                                }
                                break;
                        }
                    }
                    break;
            }
            // When this method found nothing, base validation for the same property is used, so
            // its rules also apply to every property that passes the checks above.
            lErrorMessage = (String.IsNullOrEmpty(lErrorMessage) ? base.OnValidateProperty(aPropertyName) : lErrorMessage);
            return (lErrorMessage);
        }

        private PvcListViewModel ParentPvcListViewModel
        {
            get { return (mParentPvcListViewModel); }
            set { mParentPvcListViewModel = value; }
        }

        private bool NextCommandCanExecute(RelayCommand aCommand)
        {
            // Next is blocked in RFC 1483 bridge mode because there is no second page for it.
            var lCanExecute = (IsFirstPageVisible && (EncapsulationType != EncapsulationType.Rfc1483) && IsFirstPageValid);
            return (lCanExecute);
        }
        private void NextCommandExecuted(RelayCommand aCommand)
        {
            // CanExecute is checked again, so a direct call that bypasses the UI cannot leave the
            // first page while it is invalid or in RFC 1483 mode.
            if (!aCommand.CanExecute(aCommand)) { return; }
            // Validation is refreshed before the second page is shown.
            Invalidate();
            IsSecondPageVisible = true;
            IsFirstPageVisible = false;
            // Commands is announced because the last button changes from Next to Save once the
            // second page is visible.
            OnPropertyValueChanged("Commands");
        }
        private void BackCommandExecuted(RelayCommand aCommand)
        {
            if (!aCommand.CanExecute(aCommand)) { return; }
            IsSecondPageVisible = false;
            IsFirstPageVisible = true;
            OnPropertyValueChanged("Commands");
        }
        private bool SaveCommandCanExecute(RelayCommand aCommand)
        {
            // Save requires the whole form to be valid, including the second-page fields, not just
            // the first page.
            return (IsValid);
        }
        private void SaveCommandExecuted(RelayCommand aCommand)
        {
            if (!aCommand.CanExecute(aCommand)) { return; }
            Result = true;

            // Result is set before the model is written and the popup is closed; the popup manager
            // is resolved from the StructureMap container.
            SaveToModel();
            IViewHostManager lViewHostManager = StructureMap.ObjectFactory.GetInstance<IViewHostManager>();
            lViewHostManager.CloseViewModelPopupWindow(this);
            // Resetting to the first page means a later showing of this same instance starts from
            // page one.
            MakeFirstPageVisible();
        }
        private void CancelCommandExecuted(RelayCommand aCommand)
        {
            if (!aCommand.CanExecute(aCommand)) { return; }
            Result = false;

            IViewHostManager lViewHostManager = StructureMap.ObjectFactory.GetInstance<IViewHostManager>();
            lViewHostManager.CloseViewModelPopupWindow(this);
            // Reloading from the model throws away every edit made since the last save, including
            // a changed encapsulation and the routing mode it forced.
            LoadFromModel();
            MakeFirstPageVisible();
        }

        /// <summary>
        /// Cancel and Back are always present. The last button is Next on the first page of a
        /// two-page setup, and Save otherwise. RFC 1483 bridge mode has only one page and shows Save
        /// straight away.
        /// </summary>
        private void GetCommands(ICollection<ICommand> aCommands)
        {
            aCommands.Clear();
            aCommands.Add(CancelCommand);
            aCommands.Add(BackCommand);
            if (IsFirstPageVisible && (EncapsulationType != EncapsulationType.Rfc1483))
            {
                aCommands.Add(NextCommand);
            }
            else
            {
                aCommands.Add(SaveCommand);
            }
        }

        private bool IsVpiVciPairUnique()
        {
            // Scans the parent's PVC list for another entry with the same VPI and VCI, skipping
            // any entry whose configuration is this very object by reference. For example, two
            // distinct entries both at 0/35 make this false for each of them.
            bool lNoSameVpi = !ParentPvcListViewModel.Pvcs.Where(lPvc =>
                                                                 (lPvc.Vci == Vci) &&
                                                                 (lPvc.Vpi == Vpi) &&
                                                                 (!ReferenceEquals(PvcConfiguration, lPvc.PvcConfiguration))
                               ).Any();
            return (lNoSameVpi);
        }
        private void InvalidateIPAddresses()
        {
            InvalidateProperties(new string[] { "WanIp", "WanIpMask", "EnetEncapGateIp" });
        }
        private void MakeFirstPageVisible()
        {
            IsFirstPageVisible = true;
            IsSecondPageVisible = false;
        }
        /// <summary>
        /// Each encapsulation decides which fields are editable and therefore validated and saved.
        /// ENET ENCAP alone allows a mask and a gateway, and only the PPP-style modes require
        /// credentials. A value not listed here, such as Unknown, leaves the previous flags
        /// unchanged.
        /// </summary>
        private void UpdateConditionalParameters()
        {
            // Switching from PPPoE to ENET ENCAP turns off the service name and credentials and
            // turns on the mask and gateway, so a static WAN then saves all three address fields.
            switch (EncapsulationType)
            {
                case EncapsulationType.Pppoe:
                    CanSetServiceName = true;
                    IsDynamicWanIpEnabled = true;
                    CanSetWanIPAddressMask = false;
                    CanSetWanIPGate = false;
                    RequiresCredentials = true;
                    break;
                case EncapsulationType.Pppoa:
                    CanSetServiceName = false;
                    IsDynamicWanIpEnabled = true;
                    CanSetWanIPAddressMask = false;
                    CanSetWanIPGate = false;
                    RequiresCredentials = true;
                    break;
                case EncapsulationType.Rfc1483:
                    CanSetServiceName = false;
                    IsDynamicWanIpEnabled = true;
                    CanSetWanIPAddressMask = false;
                    CanSetWanIPGate = false;
                    RequiresCredentials = false;
                    break;
                case EncapsulationType.EnetEncap:
                    CanSetServiceName = false;
                    IsDynamicWanIpEnabled = true;
                    CanSetWanIPAddressMask = true;
                    CanSetWanIPGate = true;
                    RequiresCredentials = false;
                    break;
            }
            // Set after the switch, so the WAN address itself becomes editable for every
            // encapsulation, listed or not.
            CanSetWanIPAddress = true;
        }

        /// <summary>
        /// Lazily filled caches for the two selector lists; they stay null until first read.
        /// </summary>
        private IList<EnumerationDescription<EncapsulationType>> mAllowedEncapsulationTypes;
        private IList<EnumerationDescription<MultiplexType>> mAllowedMultiplexTypes;
        private RelayCommand mBackCommand;
        private bool mCanSetServiceName;
        private bool mCanSetWanIPAddress;
        private bool mCanSetWanIPAddressMask;
        private bool mCanSetWanIPGate;
        private bool mCanUserOverrideUserVpiVci;
        private RelayCommand mCancelCommand;
        /// <summary>
        /// Reused by Commands and cleared and refilled on each read.
        /// </summary>
        private CommandCollection mCommands;
        private bool mDoGetLanIPFromLocalDhcpServer;
        private EncapsulationType mEncapsulationType;
        private string mEnetEncapGateIp;
        private bool mIsDynamicWanIpEnabled;
        private bool mIsFirstPageVisible;
        private bool mIsSecondPageVisible;
        private bool mIsWanIpDynamic;
        private MultiplexType mMultiplexType;
        private RelayCommand mNextCommand;
        private string mPassword;
        private bool mRequiresCredentials;
        private RoutingMode mRoutingMode;
        private RelayCommand mSaveCommand;
        private string mServiceName;
        private ServiceType mServiceType;
        private string mUserName;
        private int mVci;
        private int mVpi;
        private string mWanIp;
        private string mWanIpMask;
        private PvcConfiguration mPvcConfiguration;
        private bool mResult;
        private PvcListViewModel mParentPvcListViewModel;
    }
}
