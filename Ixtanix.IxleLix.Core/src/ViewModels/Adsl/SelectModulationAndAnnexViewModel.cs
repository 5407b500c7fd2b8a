/*
 * Lets the user choose an ADSL modulation and an annex for an ADSL configuration. The choices
 * offered come from the device part. The constructor needs this order: first decide whether an
 * annex can be chosen, then fill the modulation list from the part's supported types, then copy in
 * the stored choices. The two annex booleans are radio-button views over the single
 * SelectedAnnexType value. Validation rejects the Unknown modulation. It also rejects an annex
 * that is neither A nor B when both annexes are offered. SaveToModel writes both choices back.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Ixtanix.IxleLix.Core.ViewModels.Validation;
using Ixtanix.IxleLix.Domain.InfoBase.Common;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
    public sealed class SelectModulationAndAnnexViewModel:ValidSaveViewModelBase
    {
        #region Fields
        #region Private Fields

        private AdslConfiguration AdslConfiguration { get; set; }

        /// <summary>
        /// The device part supplies the supported modulation and annex types; it is read only in
        /// the constructor.
        /// </summary>
        private IAdslPart AdslPart { get; set; }

        private ObservableCollection<EnumerationDescription<ModulationType>> mModulationTypes;

        private ModulationType mSelectedModulationType;

        private bool mCanSelectAnnexType;

        private AnnexType mSelectedAnnexType;
        #endregion
        #endregion
        #region Constructor
        public SelectModulationAndAnnexViewModel(AdslConfiguration aAdslConfiguration, IAdslPart aAdslPart)
        {
            if (aAdslConfiguration == null)
            {
                throw new ArgumentNullException("aAdslConfiguration");
            }
            if (aAdslPart == null)
            {
                throw new ArgumentNullException("aAdslPart");
            }
            AdslConfiguration = aAdslConfiguration;
            AdslPart = aAdslPart;
            SetAnnexSelectionAvailability();
            LoadModulationTypes();
            LoadFromModel();
        } 
        #endregion
        #region Methods
        #region Properties

        /// <summary>
        /// The collection is created on first read, so LoadModulationTypes can add to it without
        /// creating it first.
        /// </summary>
        public ObservableCollection<EnumerationDescription<ModulationType>> ModulationTypes
        {
            get
            {
                if (mModulationTypes == null)
                {
                    mModulationTypes = new ObservableCollection<EnumerationDescription<ModulationType>>();
                }
                return mModulationTypes;
            }
        }

        [ViewModelValidationProperty]
        public ModulationType SelectedModulationType
        {
            get => mSelectedModulationType;
            set
            {
                if (mSelectedModulationType == value)
                {
                    return;
                }
                mSelectedModulationType = value;
                OnPropertyValueChanged("SelectedModulationType");
                // SelectedModulationTypeName is derived from this value, so it must be notified
                // too or a bound label would keep showing the old name.
                OnPropertyValueChanged("SelectedModulationTypeName");
            }
        }

        public string SelectedModulationTypeName
        {
            get
            {
                string lResult = EnumerationDescription<ModulationType>.GetName(SelectedModulationType);
                return lResult;
            }
        }

        public bool CanSelectAnnexType
        {
            get => mCanSelectAnnexType;
            set
            {
                if (mCanSelectAnnexType == value)
                {
                    return;
                }
                mCanSelectAnnexType = value;
                OnPropertyValueChanged("CanSelectAnnexType");
            }
        }

        public AnnexType SelectedAnnexType
        {
            get => mSelectedAnnexType;
            set
            {
                if (mSelectedAnnexType == value)
                {
                    return;
                }
                mSelectedAnnexType = value;
                OnPropertyValueChanged("SelectedAnnexType");
                // The two booleans are computed from SelectedAnnexType, so both must be notified
                // whenever it changes.
                OnPropertyValueChanged("IsAnnexASelected");
                OnPropertyValueChanged("IsAnnexBSelected");
            }
        }

        [ViewModelValidationProperty]
        public bool IsAnnexASelected
        {
            get => SelectedAnnexType == AnnexType.AnnexA;
            set
            {
                if (IsAnnexASelected == value)
                {
                    return;
                }
                if (value)
                {
                    // Only a change to true is acted on, and the guard above means the current
                    // annex is not AnnexA here, so the ternary always picks AnnexA. Example: with
                    // AnnexB selected, setting this to true selects AnnexA, and IsAnnexBSelected
                    // then reads false. Setting it to false is ignored, because a radio pair is
                    // cleared by choosing the other option.
                    SelectedAnnexType = SelectedAnnexType == AnnexType.AnnexA ? AnnexType.AnnexB : AnnexType.AnnexA;
                }
            }
        }

        [ViewModelValidationProperty]
        public bool IsAnnexBSelected
        {
            get => SelectedAnnexType == AnnexType.AnnexB;
            set
            {
                if (IsAnnexBSelected == value)
                {
                    return;
                }
                if (value)
                {
                    // This mirrors IsAnnexASelected: a change to true always selects AnnexB, and a
                    // change to false does nothing.
                    SelectedAnnexType = SelectedAnnexType == AnnexType.AnnexB ? AnnexType.AnnexA : AnnexType.AnnexB;
                }
            }
        }
        #endregion
        protected override void LoadFromModel()
        {
            SelectedAnnexType = AdslConfiguration.AnnexType;
            SelectedModulationType = AdslConfiguration.ModulationType;
        }

        protected override void SaveToModel()
        {
            AdslConfiguration.AnnexType = SelectedAnnexType;
            AdslConfiguration.ModulationType = SelectedModulationType;
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            switch (aPropertyName)
            {
                case "SelectedModulationType":
                    // Unknown is the value meaning the user has not picked a modulation yet,
                    // and it blocks saving.
                    if (SelectedModulationType == ModulationType.Unknown)
                    {
                        return Localizable.UIAdslModulationTypeNotSelectedError;
                    }
                    break;
                case "IsAnnexASelected":
                case "IsAnnexBSelected":
                    // If the part supports fewer than both annexes, an annex that is neither A nor
                    // B passes without error. For example, a part listing only AnnexA never
                    // triggers this message.
                    if (CanSelectAnnexType && !IsAnnexASelected && !IsAnnexBSelected)
                    {
                        return Localizable.UIAnnexTypeNotSelectedError;
                    }
                    break;
            }
            return base.OnValidateProperty(aPropertyName);
        }

        private void LoadModulationTypes()
        {
            EnumerationDescription<ModulationType> lModulationTypeDescription;
            // Each supported type is appended in the order the part lists it. The list is not
            // cleared first.
            foreach (var lModulationType in AdslPart.ModulationTypes)
            {
                lModulationTypeDescription = new EnumerationDescription<ModulationType>(lModulationType);
                ModulationTypes.Add(lModulationTypeDescription);
            }
        }

        private void SetAnnexSelectionAvailability()
        {
            // With no annex types at all, the block is skipped and CanSelectAnnexType keeps its
            // default of false.
            if (AdslPart.AnnexTypes.Count() > 0) 
            {
                var lAnnexAEnabled = false;
                var lAnnexBEnabled = false;

                foreach (var lAnnexType in AdslPart.AnnexTypes)
                {
                    switch (lAnnexType)
                    {
                        case AnnexType.AnnexA:
                            lAnnexAEnabled = true;
                            break;
                        case AnnexType.AnnexB:
                            lAnnexBEnabled = true;
                            break;
                    }
                }
                // Selection is possible only when both A and B appear; values other than A and B
                // in the list are ignored. For example, {AnnexA, AnnexB} gives true, while
                // {AnnexB} gives false.
                CanSelectAnnexType = (lAnnexAEnabled && lAnnexBEnabled);
            }
        }
        #endregion
    }
}
