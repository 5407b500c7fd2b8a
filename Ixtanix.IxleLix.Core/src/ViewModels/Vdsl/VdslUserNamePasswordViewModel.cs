/*
 * Edits the user name and password of a VDSL configuration. LoadFromModel copies both values in,
 * and each setter raises a change notification. OnValidateProperty checks each value with the PPP
 * rules in CommonValidation, and SaveToModel writes both back.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.Vdsl
{

    using System;
    using Ixtanix.IxleLix.Core.ViewModels.Validation;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl;
    public class VdslUserNamePasswordViewModel : ValidSaveViewModelBase
    {
        public VdslUserNamePasswordViewModel(VdslConfiguration configuration)
        {
            // A null configuration would make the later load and save steps fail, so it is
            // rejected here at construction.
            if (configuration == null) { throw new ArgumentNullException("configuration"); }
            this.VdslConfiguration = configuration;
        }

        [ViewModelValidationProperty]
        public string UserName 
        {
            get
            {
                return this._userName;
            }

            set
            {
                // Assigning the same value again returns early, so no change notification is
                // raised.
                if (this._userName == value) { return; }

                this._userName = value;
                this.OnPropertyValueChanged("UserName");
            }
        }

        [ViewModelValidationProperty]
        public string Password 
        {
            get
            {
                return this._password;
            }

            set
            {
                if (this._password == value) { return; }

                this._password = value;
                this.OnPropertyValueChanged("Password");
            }
        }

        protected override void LoadFromModel()
        {
            this.Password = this.VdslConfiguration.Password;
            this.UserName = this.VdslConfiguration.UserName;
        }

        protected override void SaveToModel()
        {
            // Copies the edited values back onto the configuration object given to the
            // constructor.
            this.VdslConfiguration.UserName = this.UserName;
            this.VdslConfiguration.Password = this.Password;
        }

        protected override string OnValidateProperty(string propertyName)
        {
            string rValue = null;

            switch (propertyName)
            {
                case "UserName":
                    rValue = CommonValidation.ValidatePPPUserName(this.UserName);
                    break;

                case "Password":
                    rValue = CommonValidation.ValidatePPPPassword(this.Password);
                    break;
            }

            // A property-specific error wins. Only when it is null, including for any name other
            // than these two, does the base class validation run.
            return rValue ?? base.OnValidateProperty(propertyName);
        }

        string _password;
        string _userName;


        private VdslConfiguration VdslConfiguration { get; set; }
    }
}
