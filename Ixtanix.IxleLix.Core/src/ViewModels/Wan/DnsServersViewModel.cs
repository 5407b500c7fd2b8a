using System;
using System.Linq;
using Ixtanix.IxleLix.Core.ViewModels.Validation;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;

namespace Ixtanix.IxleLix.Core.ViewModels.Wan
{
    /// <summary>
    /// Edits three DNS server addresses of a WAN configuration; only the first is required, the
    /// second and third may stay empty.
    /// </summary>
    public sealed class DnsServersViewModel : ValidSaveViewModelBase
    {
        #region Fields
        private string mDns1IpAddress;

        private string mDns2IpAddress;

        private string mDns3IpAddress;

        private WanConfiguration WanConfiguration { get; set; }
        #endregion
        #region Consturctor
        public DnsServersViewModel(WanConfiguration aWanConfiguration)
        {
            WanConfiguration = aWanConfiguration;
            // Runs before any caller can attach to property changes, so loading here raises change
            // notifications with no listeners.
            LoadFromModel();
        }
        #endregion
        #region Properties
        [ViewModelValidationProperty]
        public string Dns1IpAddress
        {
            get => mDns1IpAddress;
            set
            {
                if (mDns1IpAddress == value)
                {
                    return;
                }
                mDns1IpAddress = value;
                OnPropertyValueChanged("Dns1IpAddress");
            }
        }

        [ViewModelValidationProperty]
        public string Dns2IpAddress
        {
            get => mDns2IpAddress;
            set
            {
                if (mDns2IpAddress == value)
                {
                    return;
                }
                mDns2IpAddress = value;
                OnPropertyValueChanged("Dns2IpAddress");
            }
        }

        [ViewModelValidationProperty]
        public string Dns3IpAddress
        {
            get => mDns3IpAddress;
            set
            {
                if (mDns3IpAddress == value)
                {
                    return;
                }
                mDns3IpAddress = value;
                OnPropertyValueChanged("Dns3IpAddress");
            }
        }
        #endregion
        #region Methods
        protected override void LoadFromModel()
        {
            Dns1IpAddress = GetDnsServerAtIndex(0);
            Dns2IpAddress = GetDnsServerAtIndex(1);
            Dns3IpAddress = GetDnsServerAtIndex(2);
        }

        protected override void SaveToModel()
        {
            WanConfiguration.DnsServers.Clear();
            SetDnsServerAtIndex(0, Dns1IpAddress);
            SetDnsServerAtIndex(1, Dns2IpAddress);
            SetDnsServerAtIndex(2, Dns3IpAddress);
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            var lMessage=string.Empty;
            switch (aPropertyName)
            {
                case "Dns1IpAddress":
                    lMessage = CommonValidation.ValidateIPAddress(Dns1IpAddress);
                    break;
                case "Dns2IpAddress":
                    // An empty second or third server is accepted; only a non-empty entry has to
                    // be a valid IP address.
                    if (!string.IsNullOrEmpty(Dns2IpAddress))
                    {
                        lMessage = CommonValidation.ValidateIPAddress(Dns2IpAddress);
                    }
                    break;
                case "Dns3IpAddress":
                    if (!string.IsNullOrEmpty(Dns3IpAddress))
                    {
                        lMessage = CommonValidation.ValidateIPAddress(Dns3IpAddress);
                    }
                    break;
            }
            // A message from this class wins; the base check only runs when no message was
            // produced here.
            lMessage = string.IsNullOrEmpty(lMessage) ? base.OnValidateProperty(aPropertyName) : lMessage;
            return lMessage;
        }

        /// <summary>
        /// Inserts at the index, or at the end when the list is shorter; the list is cleared
        /// before saving, so entries are rebuilt in field order.
        /// </summary>
        private void SetDnsServerAtIndex(int aIndex, string aServer)
        {
            // Empty entries are skipped, so clearing a field in the view removes that server
            // from the configuration.
            if (string.IsNullOrEmpty(aServer))
            {
                return;
            }
            // An address already present anywhere in the list is not added again, so the same
            // address in two fields is stored once.
            if (WanConfiguration.DnsServers.Any(aConfiguration => aConfiguration.IpAddress == aServer))
            {
                return;
            }
            // The index is limited to the list length, for example when the second field was
            // left empty and the third is filled.
            WanConfiguration.DnsServers.Insert(Math.Min(aIndex, WanConfiguration.DnsServers.Count), new DnsServerConfiguration(aServer));
        }

        private string GetDnsServerAtIndex(int aIndex)
        {
            // A missing entry yields null, so a configuration with one server loads the second and
            // third fields as null.
            var lDnsServerConfiguration = WanConfiguration.DnsServers.ElementAtOrDefault(aIndex);
            var lResult = lDnsServerConfiguration != null ? lDnsServerConfiguration.IpAddress : null;
            return lResult;
        }
        #endregion
    }
}
