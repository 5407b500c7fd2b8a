/*
 * Presents the finished HomePlug configuration as summary data for a view: the mode, its localized
 * name, the private key, and one item per DAK device held by the model. The constructor fills
 * everything once through LoadFromModel, and Mode, SecuredModeNMKKey, DAKItems and TipFlowDocument
 * can only be set from inside the class. InactiveDAKsPresent and the tip document tell the view
 * whether any listed device is not online.
 */
using System;
using System.Collections.ObjectModel;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug;
using System.Windows.Documents;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;

namespace Ixtanix.IxleLix.Core.ViewModels.HomePlug
{
    /// <summary>
    /// ViewModel for presenter <see cref="IHomePlugTurnedOnConfigurationFinishedView"/>
    /// </summary>
    public sealed class HomePlugTurnedOnConfigurationFinishedViewModel : ViewModelBase
    {
        #region Constants

        public enum HomePlugMode
        {
            Secured,
            Open,
            Off
        };

        #endregion // Constants

        #region Fields

        private HomePlugMode mMode;
        private String mSecuredModeNmkKey;
        private ObservableCollection<DAKItemViewModel> mDAKItems;
        private FlowDocument mTipFlowDocument;
        private bool mInactiveDaKsPresent;

        #endregion //Fileds

        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="aModel">Reference to application model. <see cref="HomePlugConfigurationScenarioModel"/></param>
        public HomePlugTurnedOnConfigurationFinishedViewModel(HomePlugConfigurationScenarioModel aModel)
        {
            Model = aModel;
            // Created before LoadFromModel, which clears and refills this collection and would
            // otherwise dereference null.
            DAKItems = new ObservableCollection<DAKItemViewModel>();

            LoadFromModel();
        }

        #endregion // Construction

        #region Properties

        public HomePlugMode Mode
        {
            get { return mMode; }
            private set
            {
                if (mMode != value)
                {
                    mMode = value;
                    OnPropertyValueChanged("Mode");
                }
            }
        }


        /// <summary>
        /// Computed from mMode on every read and has no change notification of its own; Mode is set
        /// only inside LoadFromModel, during construction.
        /// </summary>
        public String HomePlugModeLocalized
        {
            get
            {
                switch (mMode)
                {
                    case HomePlugMode.Secured:
                        return Localizable.HomePlugModeSecure;
                    case HomePlugMode.Open:
                        return Localizable.HomePlugModePublic;
                    case HomePlugMode.Off:
                        return Localizable.HomePlugModeTurnedOff;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Key created for secure homeplug mode
        /// </summary>
        public String SecuredModeNMKKey
        {
            get { return mSecuredModeNmkKey; }
            private set
            {
                if (mSecuredModeNmkKey != value)
                {
                    mSecuredModeNmkKey = value;
                    OnPropertyValueChanged("SecuredModeNMKKey");
                }
            }
        }

        /// <summary>
        /// View model for a list of DAKs detected in Homeplug network
        /// </summary>
        public ObservableCollection<DAKItemViewModel> DAKItems
        {
            get { return mDAKItems; }
            private set
            {
                if (mDAKItems != value)
                {
                    mDAKItems = value;
                    OnPropertyValueChanged("DAKItems");
                }
            }
        }

        public FlowDocument TipFlowDocument
        {
            get { return mTipFlowDocument; }
            private set
            {
                if (mTipFlowDocument != value)
                {
                    mTipFlowDocument = value;
                    OnPropertyValueChanged("TipFlowDocument");
                }
            }
        }

        public bool InactiveDAKsPresent
        {
            get { return mInactiveDaKsPresent; }
            set
            {
                if (mInactiveDaKsPresent != value)
                {
                    mInactiveDaKsPresent = value;
                    OnPropertyValueChanged("InactiveDAKsPresent");
                }
            }
        }

        /// <summary>
        /// Computed from the current count on each read; no notification is raised for it when
        /// items are added or cleared.
        /// </summary>
        public bool IsDAKItemsEmpty
        {
            get
            {
                return DAKItems.Count == 0;
            }
        }

        #endregion // Properties

        #region Private properties & methods

        private HomePlugConfigurationScenarioModel Model
        {
            get;
            set;
        }

        private void LoadFromModel()
        {
            // Uses the same rule as the mode selection page: on with the public key is Open, on
            // with any other key (including an empty one) is Secured, and off is Off.
            if (Model.HomePlugTurnedOn)
            {
                Mode = (Model.NMKKey == HomePlugConfigurationScenarioModel.PublicHomePlugNMK) ? HomePlugMode.Open : HomePlugMode.Secured;
            }
            else
            {
                Mode = HomePlugMode.Off;
            }

            if (String.IsNullOrEmpty(Model.NMKKey) || Model.NMKKey == HomePlugConfigurationScenarioModel.PublicHomePlugNMK)
            {
                // No key is generated here, unlike on the selection page: an empty or public key
                // shows as an empty string.
                SecuredModeNMKKey = "";
            }
            else
            {
                SecuredModeNMKKey = Model.NMKKey;
            }
            // Reset before the loop so the flag reflects only the devices listed now; the loop can
            // only set it to true.
            InactiveDAKsPresent = false;

            // Cleared so that repeated loads do not duplicate entries; with no devices the list
            // stays empty and IsDAKItemsEmpty returns true.
            DAKItems.Clear();
            foreach (DAKDevice lDAK in Model.DAKDevices)
            {
                // Every device is listed whatever its state; any state other than Online counts as
                // inactive.
                DAKItems.Add(new DAKItemViewModel(lDAK));

                //One of the DAK devices is inactive
                if (lDAK.State != DAKDeviceStateEnum.Online)
                {
                    InactiveDAKsPresent = true;
                }
            }

            // The tip document is loaded only the first time inactive devices are found, and this
            // method never clears it, even if every device is later online.
            if (InactiveDAKsPresent && TipFlowDocument == null)
            {
                TipFlowDocument = "InfoHomePlugInactiveDevicesTipDocument".GetLocalizableFlowDocument();
            }
        }

        #endregion // Private properties & methods
    }
}
