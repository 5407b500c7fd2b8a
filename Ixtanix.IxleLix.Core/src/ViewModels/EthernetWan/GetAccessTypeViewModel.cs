using System;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;

namespace Ixtanix.IxleLix.Core.ViewModels.EthernetWan
{
    /// <summary>
    /// View model for the step where the user picks how the Ethernet WAN link reaches the provider;
    /// the five Is* flags are radio-button views over the one AccessType value.
    /// </summary>
    public sealed class GetAccessTypeViewModel : ValidSaveViewModelBase
    {
        /// <summary>
        /// 宣告mAccessType
        /// </summary>
        private AccessType mAccessType;

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="aEthernetWanConfiguration">The EthernetWANConfiguration.</param>
        public GetAccessTypeViewModel(EthernetWanConfiguration aEthernetWanConfiguration)
        {
            if (aEthernetWanConfiguration == null)
            {
                throw new ArgumentNullException("aEthernetWanConfiguration");
            }

            EthernetWanConfiguration = aEthernetWanConfiguration;
            // Runs after EthernetWanConfiguration is set because LoadFromModel reads from it.
            LoadFromModel();
        }

        /// <summary>
        /// Gets or sets the type of the access.
        /// </summary>
        /// <value>The type of the access.</value>
        public AccessType AccessType
        {
            set
            {
                // Equal values return early so bound views get no change notice and the flags are
                // not re-raised.
                if (mAccessType == value)
                {
                    return;
                }

                mAccessType = value;
                // Every Is* flag is derived from AccessType, so all of them are re-raised whenever
                // it changes.
                OnPropertyValueChanged("AccessType");
                OnPropertyValueChanged("IsFreeAccess");
                OnPropertyValueChanged("IsIeee8021x");
                OnPropertyValueChanged("IsL2tp");
                OnPropertyValueChanged("IsPptp");
                OnPropertyValueChanged("IsPppoe");
            }

            get
            {
                return mAccessType;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is free access.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is free access; otherwise, <c>false</c>.
        /// </value>
        public bool IsFreeAccess
        {
            set
            {
                // Setting a flag to the value it already reports does nothing; this also makes
                // setting false a no-op, so a radio button being cleared never changes AccessType.
                if ((AccessType == AccessType.FreeAccess) == value)
                {
                    return;
                }

                // Only a true value reaches here, and it moves AccessType to this type, which
                // clears the other flags.
                AccessType = AccessType.FreeAccess;
            }

            get
            {
                return AccessType == AccessType.FreeAccess;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is PPPoE.
        /// </summary>
        /// <value><c>true</c> if this instance is PPPoE; otherwise, <c>false</c>.</value>
        public bool IsPppoe
        {
            set
            {
                if ((AccessType == AccessType.Pppoe) == value)
                {
                    return;
                }

                AccessType = AccessType.Pppoe;
            }

            get
            {
                return AccessType == AccessType.Pppoe;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is PPTP.
        /// </summary>
        /// <value><c>true</c> if this instance is PPTP; otherwise, <c>false</c>.</value>
        public bool IsPptp
        {
            set
            {
                if ((AccessType == AccessType.Pptp) == value)
                {
                    return;
                }

                AccessType = AccessType.Pptp;
            }

            get
            {
                return AccessType == AccessType.Pptp;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is l2tp.
        /// </summary>
        /// <value><c>true</c> if this instance is l2tp; otherwise, <c>false</c>.</value>
        public bool IsL2tp
        {
            set
            {
                // This flag maps to AccessType.L2tp.
                if ((AccessType == AccessType.L2tp) == value)
                {
                    return;
                }

                AccessType = AccessType.L2tp;
            }

            get
            {
                return AccessType == AccessType.L2tp;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is IEEE_802_1x.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is IEEE_802_1x; otherwise, <c>false</c>.
        /// </value>
        public bool IsIeee8021x
        {
            set
            {
                if ((AccessType == AccessType.Ieee8021x) == value)
                {
                    return;
                }

                AccessType = AccessType.Ieee8021x;
            }

            get
            {
                return AccessType == AccessType.Ieee8021x;
            }
        }

        /// <summary>
        /// Loads from model.
        /// </summary>
        protected override void LoadFromModel()
        {
            // Goes through the property setter so the flags are raised for bound views.
            AccessType = EthernetWanConfiguration.AccessType;
        }

        /// <summary>
        /// Saves to model.
        /// </summary>
        protected override void SaveToModel()
        {
            EthernetWanConfiguration.AccessType = AccessType;
        }

        /// <summary>
        /// Gets or sets the ethernet WAN configuration.
        /// </summary>
        /// <value>The ethernet WAN configuration.</value>
        private EthernetWanConfiguration EthernetWanConfiguration { get; set; }
    }
}
