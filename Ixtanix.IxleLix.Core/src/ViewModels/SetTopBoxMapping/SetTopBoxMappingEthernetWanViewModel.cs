/*
 * Shows the scenario model's WAN bridges as a selectable list and writes the chosen bridge back.
 * The constructor stores the model and calls LoadFromModel, which rebuilds Items with one
 * WanBridgeViewModel per bridge and restores the model's current selection. Selection flows both
 * ways: setting SelectedItem marks that item IsSelected, and an item that reports IsSelected true
 * becomes SelectedItem through a handler attached at load. SaveToModel copies the selection back
 * into the model.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;

namespace Ixtanix.IxleLix.Core.ViewModels.SetTopBoxMapping
{
    public class SetTopBoxMappingEthernetWanViewModel : ValidSaveViewModelBase
    {
        #region Fields

        /// <summary>
        /// 宣告mItems
        /// </summary>
        private ObservableCollection<WanBridgeViewModel> mItems;

        /// <summary>
        /// 宣告mSelectedItem
        /// </summary>
        private WanBridgeViewModel mSelectedItem;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SetTopBoxMappingEthernetWanViewModel"/> class.
        /// </summary>
        /// <param name="aScenarioModel">The scenario model.</param>
        public SetTopBoxMappingEthernetWanViewModel(SetTopBoxMappingEthernetWanScenarioModel aScenarioModel)
        {
            if (aScenarioModel == null)
            {
                throw new ArgumentNullException("aScenarioModel");
            }

            // The model must be stored before LoadFromModel runs, because loading reads WanBridges
            // and SelectedWanBridge from it.
            ScenarioModel = aScenarioModel;
            LoadFromModel();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        /// <value>The selected item.</value>
        public WanBridgeViewModel SelectedItem
        {
            set
            {
                // Besides skipping redundant notifications, this check ends the round trip:
                // setting IsSelected below raises the item's handler, which assigns the same item
                // here again and returns at once.
                if (mSelectedItem == value)
                {
                    return;
                }

                mSelectedItem = value;
                // A null value only clears the reference; no item's IsSelected flag is changed
                // here.
                if (mSelectedItem != null)
                {
                    mSelectedItem.IsSelected = true;
                }
                OnPropertyValueChanged("SelectedItem");
            }

            get
            {
                return mSelectedItem;
            }
        }

        /// <summary>
        /// Gets the items.
        /// </summary>
        /// <value>The items.</value>
        public ObservableCollection<WanBridgeViewModel> Items
        {
            get
            {
                return mItems ?? (mItems = new ObservableCollection<WanBridgeViewModel>());
            }
        }

        #endregion Public Properties

        #region Overridden Methods

        /// <summary>
        /// Loads from model.
        /// </summary>
        protected override sealed void LoadFromModel()
        {
            // Resetting first means that if no bridge matches the model's selection, SelectedItem
            // stays null after loading.
            SelectedItem = null;
            Items.Clear();

            foreach (var lWanBridge in ScenarioModel.WanBridges)
            {
                var lItem = new WanBridgeViewModel(lWanBridge);
                // Only IsSelected changes to true are acted on; an item becoming unselected leaves
                // SelectedItem as it is.
                lItem.PropertyChanged += (aSender, aArgs) =>
                {
                    if (aArgs.PropertyName != "IsSelected")
                    {
                        return;
                    }

                    var lWanBridgeViewModel = aSender as WanBridgeViewModel;
                    if (lWanBridgeViewModel == null)
                    {
                        return;
                    }

                    if (lWanBridgeViewModel.IsSelected)
                    {
                        SelectedItem = lWanBridgeViewModel;
                    }
                };
                Items.Add(lItem);
                
                // Bridges are compared with !=, so on an interface type the match is by reference;
                // if several entries match, the last one wins.
                if (ScenarioModel.SelectedWanBridge == null || ScenarioModel.SelectedWanBridge != lWanBridge)
                {
                    continue;
                }

                SelectedItem = lItem;
            }
        }

        /// <summary>
        /// Saves to model.
        /// </summary>
        protected override void SaveToModel()
        {
            // With nothing selected, the model's selected bridge is set to null.
            ScenarioModel.SelectedWanBridge = SelectedItem != null ? SelectedItem.WanBridge : null;
        }

        /// <summary>
        /// Gets or sets the scenario model.
        /// </summary>
        /// <value>The scenario model.</value>
        private SetTopBoxMappingEthernetWanScenarioModel ScenarioModel { get; set; }

        #endregion Overridden Methods
    }
}
