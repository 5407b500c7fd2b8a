#region

using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Core.ViewModels.Validation;
using Ixtanix.IxleLix.Core.ViewModels.Wan;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;
using Ixtanix.IxleLix.Resources;

#endregion

namespace Ixtanix.IxleLix.Core.ViewModels.EthernetWan
{
    /// <summary>
    /// Gives access to the static WAN IP settings of the Scenario.
    /// </summary>
    public sealed class StaticWanIpViewModel : ValidSaveViewModelBase
    {
        #region Fields

        /// <summary>
        /// Placeholder label text used when the access type needs no server.
        /// </summary>
        private const string cLabelNotUsedText = "<NONE>";
        private string mAuthenticationServer;
        private string mAuthenticationServerLabelText;
        private string mGatewayIp;
        private bool mIsAuthenticationServerEnabled;
        private bool mIsPhysicalWanDhcpPresent;
        private bool mIsPhysicalWanDhcpPresentEnabled;
        private bool mIsPhysicalWanDhcpPresentVisible;
        private bool mIsStaticWanIpAllowed;
        private bool mIsVpnAccessType;
        /// <summary>
        /// Starting as true means loading a dynamic configuration counts as a change, so its side
        /// effects run.
        /// </summary>
        private bool mIsWanIpStatic = true;
        private string mWanIp;
        private string mWanIpMask;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="aEthernetWanConfiguration">A reference to EthernetWanConfiguration data.</param>
        public StaticWanIpViewModel(EthernetWanConfiguration aEthernetWanConfiguration)
        {
            if (aEthernetWanConfiguration == null)
            {
                throw new ArgumentNullException("aEthernetWanConfiguration");
            }

            EthernetWanConfiguration = aEthernetWanConfiguration;
            LoadFromModel();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets and sets a value indicating whether IsWanIpStatic.
        /// </summary>
        [ViewModelValidationProperty]
        public bool IsWanIpStatic
        {
            get
            {
                return mIsWanIpStatic;
            }

            set
            {
                if (mIsWanIpStatic == value)
                {
                    return;
                }
                mIsWanIpStatic = value;
                // Changing between static and dynamic addressing changes whether the address, mask
                // and gateway are required, so those three fields are validated again. The DHCP
                // option can only be used when the address is not static.
                InvalidateIPAddresses();
                IsPhysicalWanDhcpPresentEnabled = !value;
                OnPropertyValueChanged("IsWanIpStatic");
            }
        }

        /// <summary>
        /// Gets and sets the WanIp property.
        /// </summary>
        [ViewModelValidationProperty]
        public string WanIp
        {
            get
            {
                return mWanIp;
            }
            set
            {
                if (mWanIp != value)
                {
                    mWanIp = value;
                    OnPropertyValueChanged("WanIp");
                }
            }
        }

        /// <summary>
        /// Gets and sets the WanIpMask property.
        /// </summary>
        [ViewModelValidationProperty]
        public string WanIpMask
        {
            get
            {
                return mWanIpMask;
            }
            set
            {
                if (mWanIpMask != value)
                {
                    mWanIpMask = value;
                    OnPropertyValueChanged("WanIpMask");
                }
            }
        }

        /// <summary>
        /// Gets and sets the GatewayIp property.
        /// </summary>
        [ViewModelValidationProperty]
        public string GatewayIp
        {
            get
            {
                return mGatewayIp;
            }
            set
            {
                if (mGatewayIp == value)
                {
                    return;
                }
                mGatewayIp = value;
                OnPropertyValueChanged("GatewayIp");
            }
        }

        /// <summary>
        /// Gets and sets the AuthenticationServer property.
        /// </summary>
        [ViewModelValidationProperty]
        public string AuthenticationServer
        {
            get
            {
                return mAuthenticationServer;
            }
            set
            {
                if (mAuthenticationServer == value)
                {
                    return;
                }
                mAuthenticationServer = value;
                OnPropertyValueChanged("AuthenticationServer");
            }
        }

        /// <summary>
        /// Gest and sets a value indicating whether IsPhysicalWanDhcpPresent.
        /// </summary>
        public bool IsPhysicalWanDhcpPresent
        {
            get
            {
                return mIsPhysicalWanDhcpPresent;
            }

            set
            {
                if (mIsPhysicalWanDhcpPresent == value)
                {
                    return;
                }
                mIsPhysicalWanDhcpPresent = value;
                OnPropertyValueChanged("IsPhysicalWanDhcpPresent");
            }
        }

        /// <summary>
        /// Gets and sets a value indicating whether IsPhysicalWanDhcpPresentVisible.
        /// </summary>
        public bool IsPhysicalWanDhcpPresentVisible
        {
            get
            {
                return mIsPhysicalWanDhcpPresentVisible;
            }

            set
            {
                if (mIsPhysicalWanDhcpPresentVisible == value)
                {
                    return;
                }
                mIsPhysicalWanDhcpPresentVisible = value;
                OnPropertyValueChanged("IsPhysicalWanDhcpPresentVisible");
            }
        }

        /// <summary>
        /// Gets and sets a value indicating whether IsPhysicalWanDhcpPresentEnabled
        /// </summary>
        public bool IsPhysicalWanDhcpPresentEnabled
        {
            get { return mIsPhysicalWanDhcpPresentEnabled; }
            set
            {
                if (mIsPhysicalWanDhcpPresentEnabled == value)
                {
                    return;
                }
                mIsPhysicalWanDhcpPresentEnabled = value;
                OnPropertyValueChanged("IsPhysicalWanDhcpPresentEnabled");
            }
        }

        /// <summary>
        /// Gets and sets a flag indicating whether Access Type is VPN
        /// </summary>
        public bool IsVpnAccessType
        {
            get { return mIsVpnAccessType; }
            set
            {
                if (mIsVpnAccessType == value)
                {
                    return;
                }
                mIsVpnAccessType = value;
                OnPropertyValueChanged("IsVpnAccessType");
            }
        }

        /// <summary>
        /// Indicates whether user static GateWay Ip, Subnet mask, and Ip Address.
        /// </summary>
        public bool IsStaticWanIpAllowed
        {
            get
            {
                return mIsStaticWanIpAllowed;
            }
            set
            {
                if (mIsStaticWanIpAllowed == value)
                {
                    return;
                }
                mIsStaticWanIpAllowed = value;
                OnPropertyValueChanged("IsStaticWanIpAllowed");
            }
        }

        /// <summary>
        /// Gets and sets a flag indicating whether Authentication server text box is enabled
        /// </summary>
        public bool IsAuthenticationServerEnabled
        {
            get
            {
                return mIsAuthenticationServerEnabled;
            }
            set
            {
                if (mIsAuthenticationServerEnabled == value)
                {
                    return;
                }
                mIsAuthenticationServerEnabled = value;
                OnPropertyValueChanged("IsAuthenticationServerEnabled");
            }
        }

        /// <summary>
        /// Gets and sets a string value that will be shown in authentication server text box's associated label
        /// </summary>
        public string AuthenticationServerLabelText
        {
            get { return mAuthenticationServerLabelText; }
            set
            {
                if (mAuthenticationServerLabelText == value)
                {
                    return;
                }
                mAuthenticationServerLabelText = value;
                OnPropertyValueChanged("AuthenticationServerLabelText");
            }
        }

        /// <summary>
        /// Gets collection of subnet masks that may be selected from the list box.
        /// </summary>
        public IEnumerable<SubnetMaskDescription> SubnetMasks
        {
            get
            {
                // The shared list of all subnet mask descriptions is offered for selection.
                return SubnetMaskDescription.AllDescriptions;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Loads ViewModel from the model object.
        /// </summary>
        protected override void LoadFromModel()
        {
            // Load goes through the property setters, so change notices are raised and
            // IsWanIpStatic triggers validation and updates the DHCP option. Because the flag
            // starts as true, loading a false value also enables the DHCP option.
            IsWanIpStatic = EthernetWanConfiguration.IsWanIpStatic;
            WanIp = EthernetWanConfiguration.WanIp;
            WanIpMask = EthernetWanConfiguration.WanIpMask;
            GatewayIp = EthernetWanConfiguration.GatewayIp;
            AuthenticationServer = EthernetWanConfiguration.AuthenticationServer;
            // Manual configuration is the only case that allows a static address.
            IsStaticWanIpAllowed = EthernetWanConfiguration.IsManualConfiguration;
            IsVpnAccessType = EthernetWanConfiguration.IsVpnAccessType;
            // The server field is editable only for the VPN access types.
            IsAuthenticationServerEnabled = EthernetWanConfiguration.IsVpnAccessType;
            IsPhysicalWanDhcpPresent = EthernetWanConfiguration.IsPhysicalWanDhcpPresent;
            // The DHCP option is shown only for manual configuration with IEEE 802.1x
            // access.
            IsPhysicalWanDhcpPresentVisible = EthernetWanConfiguration.IsManualConfiguration &&
                                              EthernetWanConfiguration.AccessType == AccessType.Ieee8021x;
            // The label follows the access type: a placeholder when no server is used, a service
            // name for IEEE 802.1x, and a VPN server for PPPoE or PPTP. For any other
            // value the label keeps its previous text.
            switch (EthernetWanConfiguration.AccessType)
            {
                case AccessType.FreeAccess:
                    AuthenticationServerLabelText = cLabelNotUsedText;
                    break;

                case AccessType.Ieee8021x:
                    AuthenticationServerLabelText = Localizable.ServiceNameLabel;
                    break;

                case AccessType.Pppoe:
                case AccessType.Pptp:
                    AuthenticationServerLabelText = Localizable.VpnServerLabel;
                    break;
            }
        }

        /// <summary>
        /// Saves ViewModel to the model object.
        /// </summary>
        protected override void SaveToModel()
        {
            // Only values the user can edit are written back. Access type, VPN flag and visibility
            // flags come from the configuration and stay as they are.
            EthernetWanConfiguration.IsWanIpStatic = IsWanIpStatic;
            EthernetWanConfiguration.WanIp = WanIp;
            EthernetWanConfiguration.WanIpMask = WanIpMask;
            EthernetWanConfiguration.GatewayIp = GatewayIp;
            EthernetWanConfiguration.AuthenticationServer = AuthenticationServer;
            EthernetWanConfiguration.IsPhysicalWanDhcpPresent = IsPhysicalWanDhcpPresent;
        }

        /// <summary>
        /// Validates view model properties
        /// </summary>
        /// <param name="aPropertyName">Name of the property to be validated</param>
        /// <returns>Validation result string if validation was not passed; otherwise null</returns>
        protected override string OnValidateProperty(string aPropertyName)
        {
            // Every check is done per property, so a null or empty name is refused.
            if (string.IsNullOrEmpty(aPropertyName))
            {
                throw new ArgumentNullException("aPropertyName");
            }

            // A property's own check takes precedence; the base validation runs only when that
            // check finds no error.
            return ValidateProperty(aPropertyName) ?? base.OnValidateProperty(aPropertyName);
        }

        private string CheckAuthenticationServer()
        {
            string lResult = null;
            if (string.IsNullOrEmpty(AuthenticationServer))
            {
                lResult = Localizable.AuthenticationServerIsNotSpecified;
            }
            else
            {
                string lIpCheckResult = CommonValidation.ValidateIPAddress(AuthenticationServer);
                string lDnsResult = CommonValidation.ValidateDomainName(AuthenticationServer);
                // The server passes if it is either a valid IP address or a valid domain name; it
                // fails only when both checks report an error.
                if (!string.IsNullOrEmpty(lIpCheckResult) && !string.IsNullOrEmpty(lDnsResult))
                {
                    lResult = Localizable.InvalideAuthenticationServerAddressFormat;
                }
            }
            return lResult;
        }

        private string ValidateProperty(string aPropertyName)
        {
            string lResult = null;
            switch (aPropertyName)
            {
                case "WanIp":
                    if (IsWanIpStatic)
                    {
                        // A null value gets its own "not specified" message instead of the format
                        // error. Address, mask and gateway are checked only while the address is
                        // static.
                        lResult = WanIp == null?
                                Localizable.StaticWanIpNotSpecified
                                : CommonValidation.ValidateIPAddress(WanIp);
                    }

                    break;
                case "WanIpMask":
                    if (IsWanIpStatic)
                    {
                        // The mask is checked with the same IP address rule as the address and the
                        // gateway.
                        lResult = WanIpMask == null
                                       ? Localizable.StaticWanIpMaskNotSpecified
                                       : CommonValidation.ValidateIPAddress(WanIpMask);
                    }

                    break;
                case "GatewayIp":
                    if (IsWanIpStatic)
                    {
                        lResult = GatewayIp == null
                                       ? Localizable.StaticGatewayIpNotSpecified
                                       : CommonValidation.ValidateIPAddress(GatewayIp);
                    }

                    break;
                case "AuthenticationServer":
                    // The server field means different things for each access type. PPPoE and PPTP
                    // need a server address, IEEE 802.1x needs a service name, and all
                    // other access types skip the check.
                    switch (EthernetWanConfiguration.AccessType)
                    {
                        case AccessType.Pppoe:
                        case AccessType.Pptp:
                            lResult = CheckAuthenticationServer();
                            break;
                        case AccessType.Ieee8021x:
                            lResult = CommonValidation.ValidatePPPServiceName(AuthenticationServer);
                            break;
                    }
                    break;
            }
            return lResult;
        }



        private void InvalidateIPAddresses()
        {
            InvalidateProperties("WanIp", "WanIpMask", "GatewayIp");
        }

        #endregion Methods

        #region local refs

        /// <summary>
        /// The configuration is changed only when SaveToModel runs; until then edits stay in the
        /// fields of this view model.
        /// </summary>
        private EthernetWanConfiguration EthernetWanConfiguration { get; set; }

        #endregion local refs
    }
}
