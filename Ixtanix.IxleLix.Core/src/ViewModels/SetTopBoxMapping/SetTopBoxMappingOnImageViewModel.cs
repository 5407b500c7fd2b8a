/*
 * Lets the user pick which device port carries the IPTV mapping of an ADSL scenario, with the
 * device back-panel image shown alongside. The constructor builds one checkable item per
 * user-mappable port mapping, then restores the choice from the model. Checking an item flows
 * through a PropertyChanged handler into SelectedItem, which validation requires and SaveToModel
 * writes back. PopulateAvailableMappingPorts must run before LoadFromModel, because loading checks
 * items that must already exist and already have the handler attached.
 */
#region Usings

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
using Ixtanix.IxleLix.Resources;


#endregion

namespace Ixtanix.IxleLix.Core.ViewModels.SetTopBoxMapping
{
    public sealed class SetTopBoxMappingOnImageViewModel : ValidSaveViewModelBase
    {
        /// <summary>
        /// Resource key prefix with the port type appended, so a port type named Lan would be
        /// looked up as SetTopBoxMappingPortTypeDescriptionLan.
        /// </summary>
        private const string cPortDescriptionPrefix = "SetTopBoxMappingPortTypeDescription";


        // Properties
        private ObservableCollection<CheckableDisplayNameValueItemViewModel<IPortMapping>> mAvailableMappingPorts;
        /// <summary>
        /// Filled in the constructor and not replaced afterwards, so bindings to it stay valid;
        /// only the items' check state changes.
        /// </summary>
        public ObservableCollection<CheckableDisplayNameValueItemViewModel<IPortMapping>> AvailableMappingPorts
        {
            get { return mAvailableMappingPorts; }
        }

        #region SelectedItem

        private System.Windows.Media.ImageSource mBackPanelImage;
        private CheckableDisplayNameValueItemViewModel<IPortMapping> mSelectedItem;
        /// <summary>
        /// Set from OnCheckableDisplayNameValueItemPropertyChanged when an item becomes checked;
        /// unchecking an item leaves it unchanged.
        /// </summary>
        [ViewModelValidationProperty]
        public CheckableDisplayNameValueItemViewModel<IPortMapping> SelectedItem
        {
            get { return mSelectedItem; }
            set
            {
                // Skipping an equal value avoids a redundant change notification.
                if (mSelectedItem == value) return;

                mSelectedItem = value;
                OnPropertyValueChanged("SelectedItem");
            }
        }

        #endregion

        // Constructors
        public SetTopBoxMappingOnImageViewModel(SetTopBoxMappingADSLScenarioModel aModel)
        {
            if (aModel == null) { throw new ArgumentNullException("aModel"); }

            Model = aModel;
            PopulateAvailableMappingPorts();
            LoadFromModel();
        }

        #region BackPanelImage

        public System.Windows.Media.ImageSource BackPanelImage
        {
            get => mBackPanelImage;
            set
            {
                if (mBackPanelImage != value)
                {
                    mBackPanelImage = value;
                    OnPropertyValueChanged("BackPanelImage");
                }
            }
        }

        #endregion

        // Methods
        protected override void LoadFromModel()
        {
            BackPanelImage = new ImageSourceCreator().CreateFromDataFile(Model.DeviceToConfigure.BackPanelImageFile);
            if (Model.IpTvPortMapping != null)
            {
                // Matching is by reference against the mapping instances wrapped in
                // PopulateAvailableMappingPorts; setting IsChecked raises the item's
                // PropertyChanged, which in turn sets SelectedItem.
                CheckableDisplayNameValueItemViewModel<IPortMapping> iptvPort = AvailableMappingPorts.SingleOrDefault(aItem => aItem.Value == Model.IpTvPortMapping);
                iptvPort.IsChecked = true;
            }
            else if (AvailableMappingPorts.Count == 1)
            {
                // With no stored mapping and exactly one port, that port is preselected; with two
                // or more the user must choose, and with none SelectedItem stays null and fails
                // validation.
                AvailableMappingPorts[0].IsChecked = true;
            }
        }

        protected override void SaveToModel()
        {
            // The == on the interface type compares references, so this finds the very mapping
            // instance the selected item wraps; Single throws if that instance is absent from
            // PortMappings or appears more than once.
            Model.IpTvPortMapping = AdslPart.PortMappings.Single(aItem => aItem == SelectedItem.Value);
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            switch (aPropertyName)
            {
                case "SelectedItem":
                    // A port must be chosen before this view model counts as valid; other
                    // properties fall through to the base validation.
                    if (SelectedItem == null) { return Localizable.UIAdslModulationTypeNotSelectedError; }

                    break;
            }

            return base.OnValidateProperty(aPropertyName);
        }


        // Properties
        private SetTopBoxMappingADSLScenarioModel Model { get; set; }

        private IAdslPart AdslPart { get { return Model.AdslPart; } }

        // Methods
        private void PopulateAvailableMappingPorts()
        {
            mAvailableMappingPorts = new ObservableCollection<CheckableDisplayNameValueItemViewModel<IPortMapping>>();
            if (AdslPart.PortMappings != null)
            {
                // Ports are listed by their on-box title, and mappings flagged DisallowUserMapping
                // are left out, so they can neither be shown nor chosen.
                foreach (var portMapping in AdslPart.PortMappings.OrderBy(aItem => aItem.DevicePort.OnBoxTitle))
                {
                    if (portMapping.DisallowUserMapping) { continue; }

                    var item = new CheckableDisplayNameValueItemViewModel<IPortMapping>()
                               {
                                   DisplayName = string.Format(Localizable.SetTopBoxMappingPortNameWithDescriptionFormat,
                                                               portMapping.DevicePort.OnBoxTitle,
                                                               (cPortDescriptionPrefix + portMapping.DevicePort.DevicePortType).GetLocalizableResOrOriginalString()),
                                   Value = portMapping,
                                   IsChecked = false,
                                   IsChangeCheckStatusAllowed = true
                               };

                    // This subscription is what turns checking an item into a SelectedItem change.
                    item.PropertyChanged += OnCheckableDisplayNameValueItemPropertyChanged;
                    AvailableMappingPorts.Add(item);
                }
            }
        }

        private void OnCheckableDisplayNameValueItemPropertyChanged(object aSender, PropertyChangedEventArgs aEventArgs)
        {
            var item = aSender as CheckableDisplayNameValueItemViewModel<IPortMapping>;
            if (aEventArgs.PropertyName == "IsChecked" && item != null)
            {
                // IsChecked is nullable; only an explicit true selects, so false or null leaves
                // SelectedItem as it was.
                if (item.IsChecked.HasValue && item.IsChecked.Value)
                {
                    SelectedItem = item;
                }
            }
        }

    }
}
