/*
 * Edits the PPP user name and password of one PVC configuration. The constructor copies both
 * values in, and SaveToModel writes them back. Both fields are always validated, whatever the
 * encapsulation type.
 */
using System;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Validation;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;

namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
    public class PvcUserNamePasswordViewModel:ValidSaveViewModelBase,IHeaderFormatter
    {
        #region Fields

        private string mPassword;

        private string mUserName;

        private PvcConfiguration PvcConfiguration { get; set; }
        #endregion
        #region Constructor
        public PvcUserNamePasswordViewModel(PvcConfiguration aPvcConfiguration)
        {
            if (aPvcConfiguration == null)
            {
                throw new ArgumentNullException("aPvcConfiguration");
            }
            PvcConfiguration = aPvcConfiguration;
            // Assigning through the properties raises the same change notifications as
            // LoadFromModel, which reads the same two values.
            Password = aPvcConfiguration.Password;
            UserName = aPvcConfiguration.UserName;
        }
        #endregion
        #region Properties
        [ViewModelValidationProperty]
        public string UserName
        {
            get => mUserName;
            set
            {
                if (mUserName == value)
                {
                    return;
                }
                mUserName = value;
                OnPropertyValueChanged("UserName");
            }
        }

        [ViewModelValidationProperty]
        public string Password
        {
            get => mPassword;
            set
            {
                if (mPassword == value)
                {
                    return;
                }
                mPassword = value;
                OnPropertyValueChanged("Password");
            }
        }
        #endregion
        #region Methods

        public string FormatHeader(string aHeader) => aHeader;

        /// <summary>
        /// aSubHeader is used as a format string, and its {0} is the service type's display name.
        /// </summary>
        public string FormatSubHeader(string aSubHeader) => string.Format(aSubHeader, EnumerationDescription<ServiceType>.GetName(PvcConfiguration.ServiceType));

        protected override void LoadFromModel()
        {
            Password = PvcConfiguration.Password;
            UserName = PvcConfiguration.UserName;
        }

        protected override void SaveToModel()
        {
            // The values are written without any check here; validity depends on the base class
            // gating the save on OnValidateProperty.
            PvcConfiguration.UserName = UserName;
            PvcConfiguration.Password = Password;
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            string lMessage = null;
            switch (aPropertyName)
            {
                case "UserName":
                    // The result of the CommonValidation call is used as given; a null result
                    // falls through to the base validation.
                    lMessage = CommonValidation.ValidatePPPUserName(UserName);
                    break;
                case "Password":
                    lMessage = CommonValidation.ValidatePPPPassword(Password);
                    break;
            }
            return lMessage ?? base.OnValidateProperty(aPropertyName);
        }
        #endregion
    }
}
