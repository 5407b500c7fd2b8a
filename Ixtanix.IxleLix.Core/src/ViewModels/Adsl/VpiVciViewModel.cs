/*
 * Edits the VPI and VCI numbers of one PVC configuration. Each number is checked against a fixed
 * inclusive range, and both are written back on save.
 */
using System;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
    public class VpiVciViewModel : ValidSaveViewModelBase, IHeaderFormatter
    {
        #region Fields

        private int mVpi;

        private int mVci;

        private PvcConfiguration PvcConfiguration { get; set; }
        #endregion
        #region Constructor
        public VpiVciViewModel(PvcConfiguration aPvcConfiguration)
        {
            if (aPvcConfiguration == null)
            {
                throw new ArgumentNullException("aPvcConfiguration");
            }
            PvcConfiguration = aPvcConfiguration;
            // The fields are assigned directly, so no change notification is raised during
            // construction.
            mVpi = aPvcConfiguration.Vpi;
            mVci = aPvcConfiguration.Vci;
        }
        #endregion
        #region Properties
        [ViewModelValidationProperty]
        public int Vpi
        {
            get => mVpi;
            set
            {
                if (mVpi == value)
                {
                    return;
                }
                mVpi = value;
                OnPropertyValueChanged("Vpi");
            }
        }

        [ViewModelValidationProperty]
        public int Vci
        {
            get => mVci;
            set
            {
                if (mVci == value)
                {
                    return;
                }
                mVci = value;
                OnPropertyValueChanged("Vci");
            }
        }
        #endregion
        #region Methods
        public string FormatHeader(string aHeader) => aHeader;

        public string FormatSubHeader(string aSubHeader) => string.Format(aSubHeader, EnumerationDescription<ServiceType>.GetName(PvcConfiguration.ServiceType));

        protected override void LoadFromModel()
        {
            // Like the constructor, this writes the fields directly and raises no change
            // notification for Vpi or Vci.
            mVpi = PvcConfiguration.Vpi;
            mVci = PvcConfiguration.Vci;
        }

        protected override void SaveToModel()
        {
            PvcConfiguration.Vpi = mVpi;
            PvcConfiguration.Vci = mVci;
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            string lMessage = null;
            switch (aPropertyName)
            {
                case "Vpi":
                    // Both bounds are inclusive: 0 and 240 pass, while -1 and 241 give the error.
                    if (Vpi < 0 || Vpi > 240) //VPI value range 0-240
                    {
                        lMessage = Localizable.UIVpiValueError;
                    }
                    break;
                case "Vci":
                    // For example, 31 is rejected, while 32 and 65500 both pass.
                    if (Vci < 32 || Vci > 65500) //VCI value range 32-65500
                    {
                        lMessage = Localizable.UIVciValueError;
                    }
                    break;
            }
            return lMessage ?? base.OnValidateProperty(aPropertyName);
        }
        #endregion
    }
}
