#region

using System;
using System.Linq;
using System.Net.NetworkInformation;
using Ixtanix.IxleLix.Core.ViewModels.Validation;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;

#endregion

namespace Ixtanix.IxleLix.Core.ViewModels.EthernetWan
{
    /// <summary>
    /// Providing MAC address data for View
    /// </summary>
    public class GetMacAddressViewModel : ViewModelBase
    {
        #region Fields

        private const string cMacAddressDelimiter = ":";
        private string mComputerAdapterMacAddress;
        #endregion

        #region methods

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="aScenarioModel">Ethernet Wan Scenario data.</param>
        public GetMacAddressViewModel(InternetThroughEthernetScenarioModel aScenarioModel)
        {
            // The scenario model holds all state for this screen, so it cannot be null.
            if (aScenarioModel == null)
            {
                throw new ArgumentNullException("aScenarioModel");
            }
            ScenarioModel = aScenarioModel;

            // MacAddress is marked for validation at construction, so an address already in the
            // model is checked before the user edits anything.
            InvalidateProperties("MacAddress");
        }

        #endregion

        #region properties

        /// <summary>
        /// MAC address configuration mode.
        /// </summary>
        public MacAddressSettingMode MacAddressSettingMode
        {
            get
            {
                return ScenarioModel.MacAddressSettingModel.MacAddressSettingMode;
            }
            set
            {
                if (ScenarioModel.MacAddressSettingModel.MacAddressSettingMode == value)
                {
                    return;
                }
                ScenarioModel.MacAddressSettingModel.MacAddressSettingMode = value;
                // One mode value drives all five radio flags, so every flag and MacAddress are
                // re-announced whenever the mode changes. Otherwise a radio button or the address
                // field could show a state left over from the previous mode.
                OnPropertyValueChanged("MacAddressSettingMode");
                OnPropertyValueChanged("IsNotInUseSelected");
                OnPropertyValueChanged("IsCurrentDeviceMacSelected");
                OnPropertyValueChanged("IsFactoryDeviceMacSelected");
                OnPropertyValueChanged("IsComputerAdapterMacSelected");
                OnPropertyValueChanged("IsManualSelected");
                OnPropertyValueChanged("MacAddress");
                // Choosing the computer adapter mode copies the adapter address into MacAddress,
                // so the stored address follows the chosen source. The other modes leave
                // MacAddress unchanged.
                if (value == MacAddressSettingMode.ComputerAdapterMac)
                {
                    MacAddress = ComputerAdapterMacAddress;
                }
            }
        }

        /// <summary>
        /// Is acceptable to set that Setting MAC address is not in Use or not.
        /// </summary>
        public bool IsNotInUseSelected
        {
            get
            {
                return MacAddressSettingMode == MacAddressSettingMode.NotInUse;
            }
            set
            {
                // Setting a flag to the value it already has does nothing. Setting it to false
                // while it is selected also does nothing, because the other radio button's setter
                // changes the mode.
                if ((MacAddressSettingMode == MacAddressSettingMode.NotInUse) == value)
                {
                    return;
                }
                MacAddressSettingMode = MacAddressSettingMode.NotInUse;
                OnPropertyValueChanged("IsNotInUseSelected");
            }
        }

        /// <summary>
        /// Is acceptable to set that Setting MAC address is the mac address in current ixtanix device or not.
        /// </summary>
        public bool IsCurrentDeviceMacSelected
        {
            get
            {
                return MacAddressSettingMode == MacAddressSettingMode.CurrentDeviceMac;
            }
            set
            {
                if ((MacAddressSettingMode == MacAddressSettingMode.CurrentDeviceMac) == value)
                {
                    return;
                }
                MacAddressSettingMode = MacAddressSettingMode.CurrentDeviceMac;
                OnPropertyValueChanged("IsCurrentDeviceMacSelected");
            }
        }

        /// <summary>
        /// Is acceptable to set that Setting MAC address is the mac address in factory ixtanix device or not.
        /// </summary>
        public bool IsFactoryDeviceMacSelected
        {
            get
            {
                return MacAddressSettingMode == MacAddressSettingMode.FactoryDeviceMac;
            }
            set
            {
                if ((MacAddressSettingMode == MacAddressSettingMode.FactoryDeviceMac) == value)
                {
                    return;
                }
                MacAddressSettingMode = MacAddressSettingMode.FactoryDeviceMac;
                OnPropertyValueChanged("IsFactoryDeviceMacSelected");
            }
        }

        /// <summary>
        /// Is acceptable to set that Setting MAC address is the mac address in User computer or not.
        /// </summary>
        public bool IsComputerAdapterMacSelected
        {
            get { return MacAddressSettingMode == MacAddressSettingMode.ComputerAdapterMac; }
            set
            {
                if ((MacAddressSettingMode == MacAddressSettingMode.ComputerAdapterMac) == value)
                {
                    return;
                }
                MacAddressSettingMode = MacAddressSettingMode.ComputerAdapterMac;
                OnPropertyValueChanged("IsComputerAdapterMacSelected");
            }
        }

        /// <summary>
        /// Is acceptable to set that Setting MAC address is the mac address  mannual setting or not.
        /// </summary>
        public bool IsManualSelected
        {
            get { return MacAddressSettingMode == MacAddressSettingMode.Manual; }
            set
            {
                if ((MacAddressSettingMode == MacAddressSettingMode.Manual) == value)
                {
                    return;
                }
                MacAddressSettingMode = MacAddressSettingMode.Manual;
                OnPropertyValueChanged("IsManualSelected");
            }
        }

        /// <summary>
        /// MAC address fo the network interface card.
        /// </summary>
        public string ComputerAdapterMacAddress
        {
            get
            {
                // The adapter address is read once and cached; later reads return the cached value
                // even if the adapters change while this screen is open.
                if (mComputerAdapterMacAddress == null)
                {
                    NetworkInterface[] netWorkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                    // The adapter is found by matching its Id against the network interface id
                    // stored on the device being configured, so the address shown is the one of
                    // the adapter that reaches that device.
                    NetworkInterface networkInterface = netWorkInterfaces.Where(lInterface =>
                        lInterface.Id ==
                        ScenarioModel.DeviceToConfigure.NetworkInterfaceId).FirstOrDefault();

                    if (networkInterface == null)
                    {
                        return string.Empty;
                    }

                    PhysicalAddress physicalAddress = networkInterface.GetPhysicalAddress();

                    string macAddres = physicalAddress.ToString();
                    // The cache is set to an empty string before the pairs are appended, so the
                    // loop starts from an empty value and any later read returns the built address
                    // without querying the adapters again.
                    mComputerAdapterMacAddress = string.Empty;

                    // PhysicalAddress.ToString gives twelve hex digits with no separators; this
                    // loop splits them into six pairs joined by colons. Example: "001A2B3C4D5E"
                    // becomes "00:1A:2B:3C:4D:5E", with no colon after the sixth pair.
                    for (int i = 0; i < 6; i++)
                    {
                        string macElement = macAddres.Substring(i * 2, 2);
                        string delimiter = i < 5 ? cMacAddressDelimiter : string.Empty;
                        mComputerAdapterMacAddress += macElement + delimiter;
                    }
                }

                return mComputerAdapterMacAddress;
            }
        }

        /// <summary>
        /// Gets and sets the MacAddress property.
        /// </summary>
        [ViewModelValidationProperty]
        public string MacAddress
        {
            get
            {
                return ScenarioModel.MacAddressSettingModel.MacAddress;
            }
            set
            {
                // An unchanged value returns before the model is written, so no change notice is
                // raised.
                if (ScenarioModel.MacAddressSettingModel.MacAddress == value)
                {
                    return;
                }
                ScenarioModel.MacAddressSettingModel.MacAddress = value;
                OnPropertyValueChanged("MacAddress");
            }
        }

        /// <summary>
        /// Tells by the current Nic Settings whether entering MAC address is required or not
        /// </summary>
        public bool IsMacAddressEnteringRequired
        {
            get
            {
                // Only manual mode needs a typed address. The other modes take the address from
                // the router, the factory value or the computer adapter.
                bool lResult = MacAddressSettingMode == MacAddressSettingMode.Manual;
                return lResult;
            }
        }

        public bool IsManualConfiguration
        {
            get
            {
                bool lResult = ScenarioModel.EthernetWanConfiguration.IsManualConfiguration;
                return lResult;
            }
        }

        #endregion

        #region ViewModelBase

        /// <summary>
        /// Validates view model properties
        /// </summary>
        /// <param name="aPropertyName">Name of the property to be validated</param>
        /// <returns>Validation result string if validation was not passed; otherwise null</returns>
        protected override string OnValidateProperty(string aPropertyName)
        {
            string lResult = base.OnValidateProperty(aPropertyName);

            switch (aPropertyName)
            {
                case "MacAddress":
                {
                    // The address is checked only in manual mode. In every other mode the router
                    // or the computer supplies it, and only the base result applies.
                    if (MacAddressSettingMode == MacAddressSettingMode.Manual)
                    {
                        lResult = CommonValidation.ValidateMacAddress(MacAddress);
                    }
                    break;
                }
            }

            return lResult;
        }

        /// <summary>
        /// All properties read from and write to this scenario model directly. Changes take effect
        /// at once, with no separate save step.
        /// </summary>
        private InternetThroughEthernetScenarioModel ScenarioModel { get; set; }

        #endregion
    }
}
