/*
 * Edits the WAN addressing of one PVC configuration: whether the address is dynamic, plus the
 * static IP, mask and gateway. The constructor first sets the editability flags from the
 * encapsulation type, and then copies the stored values in through the properties. The
 * encapsulation type decides which static fields are editable. Validation only checks fields that
 * are editable, and only while the address is static. SaveToModel writes all four values back,
 * whatever the flags say.
 */
using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Validation;
using Ixtanix.IxleLix.Core.ViewModels.Wan;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
    public sealed class PvcStaticWanIpViewModel: ValidSaveViewModelBase,IHeaderFormatter
    {
        #region Fields

        /// <summary>
        /// Set to true in the constructor and never changed afterwards, so the WanIp check in
        /// OnValidateProperty depends only on the static/dynamic choice.
        /// </summary>
        private bool mCanSetWanIp;

        private bool mCanSetWanIpMask;

        private bool mIsDynamicWanIpEnabled;

        /// <summary>
        /// Starts as true, so a view model for an Rfc1483 PVC sees a real change when
        /// UpdateWanIPAddressConditionalParameters sets the address to static.
        /// </summary>
        private bool mWanIpFromDhcp=true;

        private string mWanIp;

        private string mWanIpMask;

        private string mEnetEncapGateIp;

        /// <summary>
        /// The shared configuration object is read in LoadFromModel and written in SaveToModel; it
        /// is also read for the sub-header and the encapsulation type.
        /// </summary>
        private PvcConfiguration PvcConfiguration { get; set; }

        private bool mCanSetWanIpGate;
        #endregion
        #region Constructor
        public PvcStaticWanIpViewModel(PvcConfiguration aPvcConfiguration)
        {
            if (aPvcConfiguration == null)
            {
                throw new ArgumentNullException("aPvcConfiguration");
            }

            PvcConfiguration = aPvcConfiguration;
            // Sets which fields are editable before loading; for Rfc1483 it also forces a
            // static address, although the load that follows overwrites that with the stored
            // value.
            UpdateWanIPAddressConditionalParameters();
            // Set after the encapsulation switch; no encapsulation case changes it.
            CanSetWanIp = true;
            LoadFromModel();
        }
        #endregion
        #region Methods

        #region Properties

        [ViewModelValidationProperty]
        public string WanIp
        {
            get => mWanIp;
            set
            {
                if (mWanIp == value)
                {
                    return;
                }
                mWanIp = value;
                OnPropertyValueChanged("WanIp");
            }
        }

        [ViewModelValidationProperty]
        public string WanIpMask
        {
            get => mWanIpMask;
            set
            {
                if (mWanIpMask == value)
                {
                    return;
                }
                mWanIpMask = value;
                OnPropertyValueChanged("WanIpMask");
            }
        }

        /// <summary>
        /// The setter reuses mWanIpFromDhcp, so true means dynamic and false means the static
        /// fields apply.
        /// </summary>
        [ViewModelValidationProperty]
        public bool IsWanIpDynamic
        {
            get => mWanIpFromDhcp;
            set
            {
                if (mWanIpFromDhcp == value)
                {
                    return;
                }
                mWanIpFromDhcp = value;
                // The three address fields are validated only when the address is static, so
                // switching mode must make their earlier validation results stale.
                InvalidateIPAddresses();
                OnPropertyValueChanged("IsWanIpDynamic");
            }
        }

        [ViewModelValidationProperty]
        public string EnetEncapGateIp
        {
            get => mEnetEncapGateIp;
            set
            {
                if (mEnetEncapGateIp == value)
                {
                    return;
                }
                mEnetEncapGateIp = value;
                OnPropertyValueChanged("EnetEncapGateIp");
            }
        }

        public bool CanSetWanIpMask
        {
            get => mCanSetWanIpMask;
            set
            {
                if (mCanSetWanIpMask == value)
                {
                    return;
                }
                mCanSetWanIpMask = value;
                OnPropertyValueChanged("CanSetWanIpMask");
            }
        }

        public bool CanSetWanIp
        {
            get => mCanSetWanIp;
            set
            {
                if (mCanSetWanIp == value)
                {
                    return;
                }
                mCanSetWanIp = value;
                OnPropertyValueChanged("CanSetWanIp");
            }
        }

        public bool CanSetWanIpGate
        {
            get => mCanSetWanIpGate;
            set
            {
                if (mCanSetWanIpGate == value)
                {
                    return;
                }
                mCanSetWanIpGate = value;
                OnPropertyValueChanged("CanSetWanIpGate");
            }
        }

        public bool IsDynamicWanIpEnabled
        {
            get => mIsDynamicWanIpEnabled;
            set
            {
                if (mIsDynamicWanIpEnabled == value)
                {
                    return;
                }
                mIsDynamicWanIpEnabled = value;
                OnPropertyValueChanged("IsDynamicWanIpEnabled");
            }
        }

        /// <summary>
        /// Returns the shared list from SubnetMaskDescription on every read; the view model keeps
        /// no copy.
        /// </summary>
        public IEnumerable<SubnetMaskDescription> SubnetMasks
        {
            get
            {
                return SubnetMaskDescription.AllDescriptions;
            }
        }
        #endregion
        /// <summary>
        /// The header is returned unchanged; only the sub-header is formatted.
        /// </summary>
        public string FormatHeader(string aHeader) => aHeader;

        /// <summary>
        /// aSubHeader is a format string, and its {0} receives the display name of the PVC's
        /// service type.
        /// </summary>
        public string FormatSubHeader(string aSubHeader) => string.Format(aSubHeader,EnumerationDescription<ServiceType>.GetName(PvcConfiguration.ServiceType));

        protected override void LoadFromModel()
        {
            // Set before the address fields, so the invalidation raised by a mode change runs
            // before the stored addresses are assigned.
            IsWanIpDynamic = PvcConfiguration.IsWanIpDynamic;
            WanIp = PvcConfiguration.WanIp;
            WanIpMask = PvcConfiguration.WanIpMask;
            EnetEncapGateIp = PvcConfiguration.EnetEncapGateIp;
            // Dynamic addressing is offered when the encapsulation type allows it, and also when
            // the stored configuration is dynamic.
            IsDynamicWanIpEnabled = IsDynamicWanIpEnabled || PvcConfiguration.IsWanIpDynamic;
        }

        /// <summary>
        /// The values are written back even when a field is not editable, so any value loaded for a
        /// hidden field goes back unchanged.
        /// </summary>
        protected override void SaveToModel()
        {
            PvcConfiguration.IsWanIpDynamic = IsWanIpDynamic;
            PvcConfiguration.WanIp = WanIp;
            PvcConfiguration.WanIpMask = WanIpMask;
            PvcConfiguration.EnetEncapGateIp = EnetEncapGateIp;
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            string lMessage = null;
            // While the address is dynamic, no static field is checked and every property falls
            // through to the base validation.
            if (!IsWanIpDynamic)
            {
                switch (aPropertyName)
                {
                    case "WanIp":
                        if (CanSetWanIp)
                        {
                            // A null address gives the "not specified" message. Any other value,
                            // including an empty string, goes to
                            // CommonValidation.ValidateIPAddress.
                            lMessage = WanIp != null ? CommonValidation.ValidateIPAddress(WanIp) : Localizable.StaticWanIpNotSpecified;
                        }
                        break;
                    case "WanIpMask":
                        // Under PPP or Rfc1483 encapsulation this flag is false, so the mask is
                        // never validated and only WanIp can block the save.
                        if (CanSetWanIpMask)
                        {
                            lMessage = WanIpMask != null ? CommonValidation.ValidateIPAddress(WanIpMask) : Localizable.StaticWanIpMaskNotSpecified;
                        }
                        break;
                    case "EnetEncapGateIp":
                        if (CanSetWanIpGate)
                        {
                            lMessage = EnetEncapGateIp != null ? CommonValidation.ValidateIPAddress(EnetEncapGateIp) : Localizable.StaticGatewayIpNotSpecified;
                        }
                        break;
                }
            }

            // An empty string from CommonValidation is not null, so it is returned as is rather
            // than replaced by the base result.
            return lMessage ?? base.OnValidateProperty(aPropertyName);
        }

        /// <summary>
        /// An encapsulation type not listed here changes nothing, so all flags keep their field
        /// defaults of false. For example, a PVC using Pppoa offers dynamic addressing but no
        /// editable mask or gateway.
        /// </summary>
        private void UpdateWanIPAddressConditionalParameters()
        {
            switch (PvcConfiguration.EncapsulationType)
            {
                case EncapsulationType.Pppoe:
                case EncapsulationType.Pppoa:
                    IsDynamicWanIpEnabled = true;
                    CanSetWanIpMask = false;
                    CanSetWanIpGate = false;
                    break;
                case EncapsulationType.Rfc1483:
                    IsDynamicWanIpEnabled = false;
                    CanSetWanIpMask = false;
                    CanSetWanIpGate = false;
                    // Goes through the property setter, so the address fields are invalidated as
                    // in a user change.
                    IsWanIpDynamic = false;
                    break;
                case EncapsulationType.EnetEncap:
                    IsDynamicWanIpEnabled = true;
                    CanSetWanIpMask = true;
                    CanSetWanIpGate = true;
                    break;
            }
        }

        private void InvalidateIPAddresses()
        {
            InvalidateProperties("WanIp","WanIpMask","EnetEncapGateIp");
        }
        #endregion
    }
}
