#region

using System;
using Ixtanix.IxleLix.Core.ViewModels.Validation;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;

#endregion

namespace Ixtanix.IxleLix.Core.ViewModels.EthernetWan
{
    /// <summary>
    /// Provides acces to the User Name and Password view properties.
    /// </summary>
    public sealed class UserNamePasswordViewModel : ValidSaveViewModelBase
    {
        #region Fields

        private string mPassword;
        private string mUserName;

        #endregion

        #region Constructors

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="aEthernetWanConfiguration">A reference to EthernetWanConfiguration data.</param>
        public UserNamePasswordViewModel(EthernetWanConfiguration aEthernetWanConfiguration)
        {
            // The configuration supplies the initial values and receives the saved ones, so it
            // cannot be null.
            if (aEthernetWanConfiguration == null)
            {
                throw new ArgumentNullException("aEthernetWanConfiguration");
            }

            EthernetWanConfiguration = aEthernetWanConfiguration;
            LoadFromModel();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the UserName property.
        /// </summary>
        [ViewModelValidationProperty]
        public string UserName
        {
            get
            {
                return mUserName;
            }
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

        /// <summary>
        /// Gets and sets the Password property.
        /// </summary>
        [ViewModelValidationProperty]
        public string Password
        {
            get
            {
                return mPassword;
            }
            set
            {
                // An unchanged value returns early, so no change notice is raised and no
                // validation is triggered again.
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

        /// <summary>
        /// Loads ViewModel from the model object.
        /// </summary>
        protected override void LoadFromModel()
        {
            // Loading through the setters raises change notices for both fields, so the view shows
            // the stored credentials at once.
            Password = EthernetWanConfiguration.Password;
            UserName = EthernetWanConfiguration.UserName;
        }

        /// <summary>
        /// Saves ViewModel to the model object.
        /// </summary>
        protected override void SaveToModel()
        {
            // Credentials are written to the configuration only here. Edits made before saving
            // stay in this view model.
            EthernetWanConfiguration.UserName = UserName;
            EthernetWanConfiguration.Password = Password;
        }

        /// <summary>
        /// Validates view model properties
        /// </summary>
        /// <param name="aPropertyName">Name of the property to be validated</param>
        /// <returns>Validation result string if validation was not passed; otherwise null</returns>
        protected override string OnValidateProperty(string aPropertyName)
        {
            string lResult = null;
            // The user name and password are always checked with the PPP rules, whatever the
            // access type. The base validation runs only when these rules report no error.
            switch (aPropertyName)
            {
                case "UserName":
                    lResult = CommonValidation.ValidatePPPUserName(UserName);
                    break;
                case "Password":
                    lResult = CommonValidation.ValidatePPPPassword(Password);
                    break;
            }

            return lResult ?? base.OnValidateProperty(aPropertyName);
        }

        #endregion

        #region Locals

        private EthernetWanConfiguration EthernetWanConfiguration { get; set; }

        #endregion
    }
}
