/*
 * Backs a popup dialog that defines one port-forwarding rule: the user picks a rule template or
 * the manual entry, picks a target device address, edits the start and finish ports and the
 * application name, and Save writes these into the PortForwardingRule passed in. The constructor
 * fills both choice lists and selects their first entries. Selecting a template pushes its name
 * and ports into the editable fields through UpdateDependentProperties. The start and finish
 * setters invalidate each other so the range is rechecked together. Validation runs this class's
 * own checks, then an optional handler supplied by the owner, then the base class. Cancel sets
 * Model to null, which the caller reads after the popup closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.PortForwarding
{
    public class PortForwardingAddItemViewModel : ValidSaveViewModelBase
    {
        /// <summary>
        /// Returns a validation message for the named property, or null or empty when it has no
        /// objection; lets the owner add checks that need data this dialog does not hold, such as
        /// the other rules already in the list.
        /// </summary>
        public delegate String ValidatePropertyDelegate(String aPropertyName, PortForwardingAddItemViewModel aItem);

        #region Private Attributes

        private ObservableCollection<DisplayNameValueItemViewModel<PortForwardingRuleTemplate>> mAvailablePortForwardingRuleTemplates;
        private ObservableCollection<DisplayNameValueItemViewModel<IPAddress>> mAvailableTargetNodes;
        private RelayCommand mCancelCommand;
        private CommandCollection mCommands;
        private String mCustomApplicationName;
        private Boolean mIsCustomRule;
        private String mPortFinish;
        private String mPortStart;
        private RelayCommand mSaveCommand;
        private DisplayNameValueItemViewModel<PortForwardingRuleTemplate> mSelectedPortForwardingRuleTemplate;
        private DisplayNameValueItemViewModel<IPAddress> mSelectedTargetNode;
        #endregion

        #region Constructor

        /// <summary>
        /// Target devices must be non-empty because the first target node is selected
        /// unconditionally below. Templates may be empty: the manual entry is always appended, so
        /// index 0 of the template list always exists, and with no templates the dialog starts in
        /// manual mode with blank fields.
        /// </summary>
        public PortForwardingAddItemViewModel(PortForwardingRule aModel, IEnumerable<PortForwardingRuleTemplate> aTemplates, ICollection<NetworkDevice> aTargetDevices, IDictionary<NetworkDevice, String> aSpecialDeviceNames)
        {
            if (aTargetDevices == null)
            {
                throw new ArgumentNullException("aTargetDevices");
            }

            if (aTemplates == null)
            {
                throw new ArgumentNullException("aTemplates");
            }

            if (aModel == null)
            {
                throw new ArgumentNullException("aModel");
            }

            if (aTargetDevices.Count == 0)
            {
                throw new ArgumentException("Must contain at least 1 IP address", "aTargetDevices");
            }
            Model = aModel;
            CustomApplicationName = string.Empty;
            PopulateAvailablePortForwardingRuleTemplate(aTemplates);
            PopulateAvailableTargetNodes(aTargetDevices, aSpecialDeviceNames);
            // Assigning the selection runs UpdateDependentProperties, which fills the name and
            // port fields from the first template, or clears them for the manual entry.
            SelectedPortForwardingRuleTemplate = AvailablePortForwardingRuleTemplates[0];
            SelectedTargetNode = AvailableTargetNodes[0];
        }
        #endregion

        #region Public Attributes

        public override String DisplayName
        {
            get
            {
                return Localizable.PortForwardingSettings;
            }
        }

        [ViewModelValidationProperty]
        public String CustomApplicationName
        {
            get
            {
                return mCustomApplicationName;
            }
            set
            {
                if (mCustomApplicationName != value)
                {
                    mCustomApplicationName = value;
                    OnPropertyValueChanged("CustomApplicationName");
                }
            }
        }

        [ViewModelValidationProperty]
        public String PortStart
        {
            get
            {
                return mPortStart;
            }
            set
            {
                if (mPortStart != value)
                {
                    mPortStart = value;
                    OnPropertyValueChanged("PortStart");
                    // Each port's validity depends on the other through the range check in
                    // OnValidateProperty, so changing the start must re-evaluate the finish as
                    // well.
                    InvalidateProperties("PortFinish");
                }
            }
        }

        [ViewModelValidationProperty]
        public String PortFinish
        {
            get
            {
                return mPortFinish;
            }
            set
            {
                if (mPortFinish != value)
                {
                    mPortFinish = value;
                    OnPropertyValueChanged("PortFinish");
                    // The same reasoning as in PortStart applies: a new finish value can make a
                    // previously rejected start valid, or a valid one wrong.
                    InvalidateProperties("PortStart");
                }
            }
        }

        public Boolean IsCustomRule
        {
            get
            {
                return mIsCustomRule;
            }
            set
            {
                if (mIsCustomRule != value)
                {
                    mIsCustomRule = value;
                    OnPropertyValueChanged("IsCustomRule");
                    // Switching between template and manual entry re-evaluates all three editable
                    // fields so their validation messages match the new mode.
                    InvalidateProperties("PortStart", "PortFinish", "CustomApplicationName");
                }
            }
        }

        public ObservableCollection<DisplayNameValueItemViewModel<PortForwardingRuleTemplate>> AvailablePortForwardingRuleTemplates
        {
            get
            {
                if (mAvailablePortForwardingRuleTemplates == null)
                {
                    mAvailablePortForwardingRuleTemplates = new ObservableCollection<DisplayNameValueItemViewModel<PortForwardingRuleTemplate>>();
                }

                return mAvailablePortForwardingRuleTemplates;
            }
        }

        public DisplayNameValueItemViewModel<PortForwardingRuleTemplate> SelectedPortForwardingRuleTemplate
        {
            get
            {
                return mSelectedPortForwardingRuleTemplate;
            }
            set
            {
                if (mSelectedPortForwardingRuleTemplate != value)
                {
                    mSelectedPortForwardingRuleTemplate = value;
                    // The dependent fields are updated before the selection change is announced,
                    // so listeners that react to the new selection already see its name and ports.
                    UpdateDependentProperties();
                    OnPropertyValueChanged("SelectedPortForwardingRuleTemplate");
                }
            }
        }

        public ObservableCollection<DisplayNameValueItemViewModel<IPAddress>> AvailableTargetNodes
        {
            get
            {
                if (mAvailableTargetNodes == null)
                {
                    mAvailableTargetNodes = new ObservableCollection<DisplayNameValueItemViewModel<IPAddress>>();
                }

                return mAvailableTargetNodes;
            }
        }

        public DisplayNameValueItemViewModel<IPAddress> SelectedTargetNode
        {
            get
            {
                return mSelectedTargetNode;
            }
            set
            {
                if (mSelectedTargetNode != value)
                {
                    mSelectedTargetNode = value;
                    OnPropertyValueChanged("SelectedTargetNode");
                }
            }
        }


        public ICommand SaveCommand
        {
            get
            {
                if (mSaveCommand == null)
                {
                    // Save is enabled only while the whole view model is valid.
                    mSaveCommand = new RelayCommand(SaveCommandExecuted, aCommand => IsValid)
                    {
                        Text = Localizable.UIAdd
                    };
                }

                return mSaveCommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                if (mCancelCommand == null)
                {
                    mCancelCommand = new RelayCommand(CancelCommandExecuted, aCommand => true)
                    {
                        Text = Localizable.UICancel
                    };
                }

                return mCancelCommand;
            }
        }

        public CommandCollection Commands
        {
            get
            {
                if (mCommands == null)
                {
                    mCommands = new CommandCollection();
                    // Filled once, on first access, with Save followed by Cancel.
                    GetCommands(mCommands);
                }

                return mCommands;
            }
        }

        public ValidatePropertyDelegate ValidatePropertyHandler { get; set; }
        #endregion

        #region Protected Methods

        /// <summary>
        /// The first non-empty message wins. Built-in checks run first, then
        /// ValidatePropertyHandler, then the base class. For example, PortStart "80" with
        /// PortFinish "70" fails ValidatePortRange, so the range message is returned and the
        /// handler is never asked. The range is only checked when the other port is non-empty, so a
        /// blank partner reports its own empty message instead.
        /// </summary>
        protected override String OnValidateProperty(String aPropertyName)
        {
            switch (aPropertyName)
            {
                case "PortStart":
                    if (String.IsNullOrEmpty(PortStart))
                    {
                        return Localizable.UIValidationPortForwardingRulePortStartIsEmpty;
                    }

                    if (!String.IsNullOrEmpty(PortFinish))
                    {
                        if (!ValidatePortRange())
                        {
                            return Localizable.UIValidationPortForwardingRuleIncorrectPortRange;
                        }
                    }
                    break;
                case "PortFinish":
                    if (String.IsNullOrEmpty(PortFinish))
                    {
                        return Localizable.UIValidationPortForwardingRulePortFinishIsEmpty;
                    }

                    if (!String.IsNullOrEmpty(PortStart))
                    {
                        if (!ValidatePortRange())
                        {
                            return Localizable.UIValidationPortForwardingRuleIncorrectPortRange;
                        }
                    }
                    break;
                case "CustomApplicationName":
                    // Accepts only one or more ASCII letters and digits. An empty name fails,
                    // which is the state after choosing the manual entry. "My App" fails because
                    // of the space, and a template name with spaces or punctuation fails in the
                    // same way.
                    Regex lRegex = new Regex(@"^[a-zA-Z0-9]+$");
                    Match lMatch = lRegex.Match(CustomApplicationName);
                    if (!lMatch.Success)
                    {
                        return Localizable.UIValidationPortForwardingRuleIncorrectCustomApplicationNameSyntax;
                    }
                    break;
                default:
                    break;
            }

            if (ValidatePropertyHandler != null)
            {
                String lValidationMessage = ValidatePropertyHandler(aPropertyName, this);

                if (!String.IsNullOrEmpty(lValidationMessage))
                {
                    return lValidationMessage;
                }

            }

            return base.OnValidateProperty(aPropertyName);
        }

        /// <summary>
        /// Nothing is read back from Model; the initial field values come from the template
        /// selected in the constructor.
        /// </summary>
        protected override void LoadFromModel()
        {
        }

        /// <summary>
        /// Int32.Parse requires both port strings to be valid integers; this is reached through
        /// Save, which only runs while IsValid holds.
        /// </summary>
        protected override void SaveToModel()
        {
            Model.IPAddress = SelectedTargetNode.Value;
            Model.Ports = new Int32Range(Int32.Parse(PortStart), Int32.Parse(PortFinish));
            Model.NameInDevice = CustomApplicationName;
        }

        #endregion

        #region Internal Attributes

        internal PortForwardingRule Model { get; set; }

        #endregion

        #region Private Methods

        private void SaveCommandExecuted(RelayCommand aCommand)
        {
            // Re-checks the enable condition because Execute can be called without the UI having
            // queried CanExecute first.
            if (!aCommand.CanExecute(aCommand))
            {
                return;
            }

            SaveToModel();
            CloseView();
        }

        private void CancelCommandExecuted(RelayCommand aCommand)
        {
            if (!aCommand.CanExecute(aCommand))
            {
                return;
            }

            // A null Model tells the opener that the dialog was cancelled;
            // PortForwardingListEditViewModel tests for exactly this after the popup returns.
            Model = null;
            CloseView();
        }

        private void GetCommands(ICollection<ICommand> aCommands)
        {
            aCommands.Add(SaveCommand);
            aCommands.Add(CancelCommand);
        }

        /// <summary>
        /// Each template is listed under its application name. The manual entry goes last with a
        /// null Value, and that null is what UpdateDependentProperties treats as a custom rule.
        /// </summary>
        private void PopulateAvailablePortForwardingRuleTemplate(IEnumerable<PortForwardingRuleTemplate> aTemplates)
        {
            AvailablePortForwardingRuleTemplates.Clear();

            foreach (PortForwardingRuleTemplate lTemplate in aTemplates)
            {
                DisplayNameValueItemViewModel<PortForwardingRuleTemplate> lAvailable = new DisplayNameValueItemViewModel<PortForwardingRuleTemplate>()
                {
                    DisplayName = lTemplate.ApplicationNameResID.GetNonLocalizableResOrOriginalString(),
                    Value = lTemplate
                };

                AvailablePortForwardingRuleTemplates.Add(lAvailable);
            }

            DisplayNameValueItemViewModel<PortForwardingRuleTemplate> lManualEntry = new DisplayNameValueItemViewModel<PortForwardingRuleTemplate>(Localizable.SpecifyManually, null);
            AvailablePortForwardingRuleTemplates.Add(lManualEntry);
        }

        /// <summary>
        /// Label priority is the special name from the dictionary, then the device's own
        /// DisplayName, then the bare address. The first two produce "address (name)"; the value
        /// stored is always the device's IPAddress.
        /// </summary>
        private void PopulateAvailableTargetNodes(IEnumerable<NetworkDevice> aTargetDevices, IDictionary<NetworkDevice, String> aSpecialDeviceNames)
        {
            String lNodeName;
            String lSpecialDeviceNameID;
            foreach (NetworkDevice lTargetDevice in aTargetDevices)
            {
                if (aSpecialDeviceNames.TryGetValue(lTargetDevice, out lSpecialDeviceNameID))
                {
                    lNodeName = String.Format("{0} ({1})", lTargetDevice.IPAddress, lSpecialDeviceNameID.GetLocalizableResOrOriginalString());
                }
                else
                {
                    if (!String.IsNullOrEmpty(lTargetDevice.DisplayName))
                    {
                        lNodeName = String.Format("{0} ({1})", lTargetDevice.IPAddress, lTargetDevice.DisplayName);
                    }
                    else
                    {
                        lNodeName = lTargetDevice.IPAddress.ToString();
                    }
                }

                AvailableTargetNodes.Add(new DisplayNameValueItemViewModel<IPAddress>(lNodeName, lTargetDevice.IPAddress));
            }
        }

        /// <summary>
        /// For a template, the fields are set to its name and to the string form of its start and
        /// finish ports, so Ports 20–21 gives "20" and "21". For the manual entry, all three fields
        /// become empty and must be typed in.
        /// </summary>
        private void UpdateDependentProperties()
        {
            if (SelectedPortForwardingRuleTemplate.Value != null)
            {
                IsCustomRule = false;
                CustomApplicationName = SelectedPortForwardingRuleTemplate.Value.ApplicationNameResID.GetNonLocalizableResOrOriginalString();
                PortStart = SelectedPortForwardingRuleTemplate.Value.Ports.Start.ToString();
                PortFinish = SelectedPortForwardingRuleTemplate.Value.Ports.Finish.ToString();

            }
            else
            {
                IsCustomRule = true;
                CustomApplicationName = String.Empty;
                PortStart = String.Empty;
                PortFinish = String.Empty;
            }
        }

        /// <summary>
        /// True only when both strings parse as Int32 and start is not greater than finish. Equal
        /// values pass, so "100"/"100" is a single-port range. "100"/"99" fails, as does any text
        /// that is not a number.
        /// </summary>
        private Boolean ValidatePortRange()
        {
            Int32 lPortStart;
            Boolean lIsPortStartRight = Int32.TryParse(PortStart, out lPortStart);
            Int32 lPortFinish;
            Boolean lIsPortFinishRight = Int32.TryParse(PortFinish, out lPortFinish);

            if (lIsPortStartRight && lIsPortFinishRight)
            {
                if (!(lPortStart > lPortFinish))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves the view host from the StructureMap container and closes the popup that shows
        /// this instance.
        /// </summary>
        private void CloseView()
        {
            var lViewManeger = StructureMap.ObjectFactory.GetInstance<IViewHostManager>();
            lViewManeger.CloseViewModelPopupWindow(this);
        }

        #endregion
    }
}
