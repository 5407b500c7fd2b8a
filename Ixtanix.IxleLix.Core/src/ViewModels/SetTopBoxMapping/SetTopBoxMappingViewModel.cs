/*
 * Lets the user choose one port mapping of the model's ADSL part and stores it as the model's
 * IpTvPortMapping. The constructor rejects a null model, builds AvailableMappingPorts from
 * AdslPart.PortMappings, and then LoadFromModel selects the entry that holds the stored mapping.
 * SaveToModel writes the selected mapping back, and OnValidateProperty reports an error while
 * nothing is selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.SetTopBoxMapping
{
    /// <summary>
    /// ViewModel for presenter <see cref="ISetTopBoxMappingView"/>
    /// </summary>
    public sealed class SetTopBoxMappingViewModel : ValidSaveViewModelBase
    {
        #region Fields

        /// <summary>
        /// Prefix of a resource key; adding the port type gives the key used to look up the port's
        /// description text.
        /// </summary>
        private const string cPortDescriptionPrefix = "SetTopBoxMappingPortTypeDescription";

        private ObservableCollection<DisplayNameValueItemViewModel<IPortMapping>> mAvailableMappingPorts;
        private DisplayNameValueItemViewModel<IPortMapping> mSelectedMappingPort;

        #endregion // Fields
        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="aModel">Reference to application model. <see cref="SetTopBoxMappingADSLScenarioModel"/></param>
        public SetTopBoxMappingViewModel(SetTopBoxMappingADSLScenarioModel aModel)
        {
            if (aModel == null)
            {
                throw new ArgumentNullException("aModel");
            }

            Model = aModel;

            // The list must exist before LoadFromModel, which searches it for the stored mapping.
            PopulateAvailableMappingPorts();
            LoadFromModel();
        }

        #endregion // Construction
        #region Properties

        /// <summary>
        /// Available mapping port descriptions
        /// </summary>
        public ObservableCollection<DisplayNameValueItemViewModel<IPortMapping>> AvailableMappingPorts
        {
            get { return mAvailableMappingPorts; }
        }

        [ViewModelValidationProperty]
        public DisplayNameValueItemViewModel<IPortMapping> SelectedMappingPort
        {
            get { return mSelectedMappingPort; }
            set
            {
                // Assigning the same item again returns early and raises no notification.
                if (mSelectedMappingPort == value)
                {
                    return;
                }

                mSelectedMappingPort = value;
                OnPropertyValueChanged("SelectedMappingPort");
            }
        }

        #endregion // Properties

        #region ViewModelBase members

        protected override void LoadFromModel()
        {
            if (Model.IpTvPortMapping != null)
            {
                // Uses reference equality, since == on the interface type IPortMapping compares
                // references. A stored mapping that was left out as not user-mappable matches
                // nothing and leaves the selection null, and two matching entries would make
                // SingleOrDefault throw.
                SelectedMappingPort = AvailableMappingPorts.SingleOrDefault(
                    aItem => aItem.Value == Model.IpTvPortMapping
                );
            }
            else
            {
                SelectedMappingPort = null;
            }
        }

        protected override void SaveToModel()
        {
            // Dereferences SelectedMappingPort, so a null selection throws here, and
            // OnValidateProperty reports that case as an error; Single also throws unless exactly
            // one mapping in AdslPart is the selected one.
            Model.IpTvPortMapping = AdslPart.PortMappings.Single(aPortMapping => aPortMapping == SelectedMappingPort.Value);
        }

        #endregion // ViewModelBase members
        #region ValidatableViewModelBase members

        protected override string OnValidateProperty(string aPropertyName)
        {
            switch (aPropertyName)
            {
                case "SelectedMappingPort":
                    if (SelectedMappingPort == null)
                    {
                        return Localizable.UIAdslModulationTypeNotSelectedError;
                    }

                    break;
            }

            return base.OnValidateProperty(aPropertyName);
        }

        #endregion ValidatableViewModelBase members
        #region Private properties & methods

        private SetTopBoxMappingADSLScenarioModel Model
        {
            get;
            set;
        }

        private IAdslPart AdslPart
        {
            // Read through Model on each access, so it always reflects the AdslPart the model
            // currently holds.
            get { return Model.AdslPart; }
        }

        private void PopulateAvailableMappingPorts()
        {
            // Assigned to the field because AvailableMappingPorts has no setter, so no property
            // notification is raised for the new collection.
            mAvailableMappingPorts = new ObservableCollection<DisplayNameValueItemViewModel<IPortMapping>>();

            // With no port mappings the list stays empty and LoadFromModel can select nothing.
            if (AdslPart.PortMappings != null)
            {
                // Sorting by on-box title makes the list order independent of the order in which
                // AdslPart returns its mappings.
                foreach (IPortMapping lMapping in AdslPart.PortMappings.OrderBy(aItem => aItem.DevicePort.OnBoxTitle))
                {
                    // Mappings marked DisallowUserMapping are left out of the list, so the user
                    // cannot pick them.
                    if (lMapping.DisallowUserMapping)
                    {
                        continue;
                    }

                    // The display text fills the resource format string with the on-box title and
                    // the text looked up by prefix plus port type.
                    var lMappingPortViewModel =
                        new DisplayNameValueItemViewModel<IPortMapping>
                        {
                            DisplayName =
                                String.Format(
                                    Localizable.SetTopBoxMappingPortNameWithDescriptionFormat,
                                    lMapping.DevicePort.OnBoxTitle, 
                                    (cPortDescriptionPrefix + lMapping.DevicePort.DevicePortType)
                                        .GetLocalizableResOrOriginalString()
                                ),
                            Value = lMapping
                        };

                    AvailableMappingPorts.Add(lMappingPortViewModel);
                }
            }
        }

        #endregion Private properties & methods
    }
}
