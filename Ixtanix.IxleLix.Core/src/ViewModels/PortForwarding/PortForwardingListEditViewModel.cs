/*
 * Edits the list of port-forwarding rules in a PortForwardingScenarioModel. Each editable rule is
 * wrapped in a PortForwardingItemViewModel. Add opens PortForwardingAddItemViewModel in a popup,
 * offers only templates whose port ranges are not already used, and plugs in a handler that
 * rejects overlapping ranges and duplicate names. The new rule is appended once the popup returns
 * with a valid, non-cancelled model. Remove deletes the selected item and writes the list back at
 * once. Any change to Items raises IsItemsEmpty and revalidates Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.PortForwarding;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.PortForwarding
{
    public sealed class PortForwardingListEditViewModel : ValidSaveViewModelBase
    {
        #region Private Attributes

        private RelayCommand mAddNewCommand;
        private ObservableCollection<PortForwardingItemViewModel> mItems;
        private RelayCommand mRemoveSelectedCommand;
        private PortForwardingItemViewModel mSelectedItem;

        #endregion

        #region Constructor

        public PortForwardingListEditViewModel(PortForwardingScenarioModel aModel)
        {
            if (aModel == null)
            {
                throw new ArgumentNullException("aModel");
            }
            Model = aModel;
            LoadFromModel();
        }
        #endregion

        #region Public Attributes

        [ViewModelValidationProperty]
        public ObservableCollection<PortForwardingItemViewModel> Items
        {
            get
            {
                if (mItems == null)
                {
                    mItems = new ObservableCollection<PortForwardingItemViewModel>();
                    // The handler is attached once, when the collection is created; clearing and
                    // refilling in LoadFromModel also raises it, keeping IsItemsEmpty current.
                    mItems.CollectionChanged += ItemsCollectionChanged;
                }
                return mItems;
            }
        }

        public PortForwardingItemViewModel SelectedItem
        {
            get
            {
                return mSelectedItem;
            }
            set
            {
                if (mSelectedItem == value)
                {
                    return;
                }
                mSelectedItem = value;
                OnPropertyValueChanged("SelectedItem");
            }
        }

        public Boolean IsItemsEmpty
        {
            get
            {
                return Items.Count == 0;
            }
        }

        public RelayCommand AddNewCommand
        {
            get
            {
                if (mAddNewCommand == null)
                {
                    mAddNewCommand = new RelayCommand(AddNewCommandExecuted, aCommand => true)
                    {
                        Text = Localizable.UIAdd
                    };
                }
                return mAddNewCommand;
            }
        }

        public RelayCommand RemoveSelectedCommand
        {
            get
            {
                if (mRemoveSelectedCommand == null)
                {
                    mRemoveSelectedCommand = new RelayCommand(RemoveSelectedCommandExecuted, aCommand => SelectedItem != null)
                    {
                        Text = Localizable.UIDelete
                    };

                }
                return mRemoveSelectedCommand;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Replaces the model's rule list with the items' rules in their current order, so removals
        /// and additions both take effect.
        /// </summary>
        protected override void SaveToModel()
        {
            Model.EditablePortForwardingRules.Clear();
            foreach (var lItem in Items)
            {
                Model.EditablePortForwardingRules.Add(lItem.PortForwardingRule);
            }
        }

        protected override void LoadFromModel()
        {
            Items.Clear();
            foreach (var lRule in Model.EditablePortForwardingRules)
            {
                Items.Add(new PortForwardingItemViewModel(lRule, Model.PortForwardingRuleTemplates));
            }
        }
        #endregion

        #region Internal Attributes

        internal PortForwardingScenarioModel Model { get; private set; }
        #endregion

        #region Private Methods

        private void AddNewCommandExecuted(RelayCommand aCommand)
        {
            if (!aCommand.CanExecute(aCommand))
            {
                return;
            }

            // Allows at most 10 rules: with 9 items the add goes ahead, and with 10 a warning is
            // shown instead.
            if (Items.Count < 10)
            {
                // "NEW" is only a starting value; the dialog's SaveToModel overwrites NameInDevice
                // with the entered application name.
                var lLogicModel = new PortForwardingRule()
                {
                    NameInDevice = "NEW"
                };
                var lSubItem = new PortForwardingAddItemViewModel(lLogicModel, GetUnusedPortForwardingTemplates(),
                                                                  Model.PortForwardingDevices,
                                                                  Model.SpecialPortForwardingDevicesNames)
                {
                    ValidatePropertyHandler = ValidateAddItemProperty
                };
                var lViewManeger = StructureMap.ObjectFactory.GetInstance<IViewHostManager>();
                lViewManeger.OpenViewModelInPopupWindow(lSubItem, true);
                // The result is read right after the popup call. Cancel sets Model to null, and
                // the IsValid check keeps out a model that no longer passes validation.
                if (lSubItem.Model != null && lSubItem.IsValid)
                {
                    var lItem = new PortForwardingItemViewModel(lSubItem.Model, Model.PortForwardingRuleTemplates);
                    Items.Add(lItem);
                }

            }
            else
            {
                DisplayWarning();
            }
        }

        private void DisplayWarning()
        {
            var lMessageViewModel = new MessageBoxViewModel(Localizable.PortForwardingLimitIsReached);

            var lViewManeger = StructureMap.ObjectFactory.GetInstance<IViewHostManager>();
            lViewManeger.OpenViewModelInPopupWindow(lMessageViewModel, true);
        }

        private void RemoveSelectedCommandExecuted(RelayCommand aCommand)
        {
            if (!aCommand.CanExecute(aCommand))
            {
                return;
            }

            // Unlike Add, removal writes the list back to the model immediately.
            Items.Remove(SelectedItem);
            SaveToModel();
        }

        private void ItemsCollectionChanged(Object aSender, NotifyCollectionChangedEventArgs aEventArgs)
        {
            OnPropertyValueChanged("IsItemsEmpty");
            // Revalidates Items so any rule attached to the collection property sees the new
            // contents.
            InvalidateProperties("Items");
        }
        /// <summary>
        /// Supplies the list-level checks for the add dialog. A port range is compared against
        /// existing rules only when both ports parse; blank or non-numeric input is left to the
        /// dialog's own checks. Returning null means no objection, and the dialog then falls
        /// through to its base validation.
        /// </summary>
        private String ValidateAddItemProperty(String aPropertyName, PortForwardingAddItemViewModel aItem)
        {
            switch (aPropertyName)
            {
                case "PortStart":
                case "PortFinish":
                    if (!(string.IsNullOrEmpty(aItem.PortStart) || string.IsNullOrEmpty(aItem.PortFinish)))
                    {
                        Int32 lPortStart;
                        int lPortFinish;

                        if (Int32.TryParse(aItem.PortStart, out lPortStart))
                        {
                            if (Int32.TryParse(aItem.PortFinish, out lPortFinish))
                            {
                                Int32Range lRange = new Int32Range(lPortStart, lPortFinish);
                                if (!IsPortRangeUnique(lRange))
                                {
                                    return Localizable.UIValidationPortForwardingRuleIntersectInPortRage;
                                }
                            }
                        }
                    }
                    break;
                case "CustomApplicationName":
                    if (!IsCustomApplicationNameUnique(aItem.CustomApplicationName))
                    {
                        return Localizable.UIValidationPortForwardingRuleNameMustBeUnique;
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// An empty list makes any range unique; otherwise any existing rule whose Ports intersect
        /// the candidate makes it a duplicate.
        /// </summary>
        Boolean IsPortRangeUnique(Int32Range aRange)
        {
            foreach (var lItem in Items)
            {
                if (aRange.IsIntersects(lItem.PortForwardingRule.Ports))
                {
                    return false;
                }
            }

            return true;
        }

        Boolean IsCustomApplicationNameUnique(String aName)
        {
            try
            {
                foreach (var lItem in Items)
                {
                    // The comparison ignores case, so "HTTP" clashes with an existing "http".
                    if (0 == String.Compare(aName, lItem.ApplicationName, true))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                // Any exception during the comparison is treated as a duplicate, which blocks the
                // name instead of letting it through.
                return false;
            }
        }

        /// <summary>
        /// A template is hidden when some existing rule's Ports equal its Ports. Because this uses
        /// Equals rather than IsIntersects, a template that only overlaps an existing range is
        /// still offered, and the overlap is reported later by ValidateAddItemProperty.
        /// </summary>
        IEnumerable<PortForwardingRuleTemplate> GetUnusedPortForwardingTemplates()
        {
            IList<PortForwardingRuleTemplate> lResult = new List<PortForwardingRuleTemplate>();
            foreach (var lTemplate in Model.PortForwardingRuleTemplates)
            {
                var lItem = Items.FirstOrDefault(aItem => aItem.PortForwardingRule.Ports.Equals(lTemplate.Ports));
                if (lItem == null)
                {
                    lResult.Add(lTemplate);
                }
            }
            return lResult;
        }
        #endregion
    }
}
