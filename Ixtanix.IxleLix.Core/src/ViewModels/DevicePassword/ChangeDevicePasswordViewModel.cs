/*
 * View-model state for changing a device password: it holds a new password, its confirmation and
 * whether confirmation is required, and copies them to and from a
 * ChangeDevicePasswordScenarioModel. Validation of ConfirmNewPassword fails while confirmation is
 * required and the two strings differ. SaveToModel throws unless the view model is valid.
 */
using System;
using System.Windows;

using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.ChangeDevicePassword;

using ResourcesLocalizable = Ixtanix.IxleLix.Resources.Localizable;

namespace Ixtanix.IxleLix.Core.ViewModels.DevicePassword
{
	public class ChangeDevicePasswordViewModel : ValidSaveViewModelBase
	{
        private string mConfirmNewPassword;
		private string mNewPassword;
		private ChangeDevicePasswordScenarioModel mModel;

        /// <summary>
        /// Confirmation starts out required, so the match check applies until ConfirmationRequired
        /// is switched off.
        /// </summary>
        private bool mConfirmationRequired = true;
		
		public ChangeDevicePasswordViewModel(ChangeDevicePasswordScenarioModel aDevicePasswordScenarioModel)
		{
			Model = aDevicePasswordScenarioModel;
		}

		#region Public Methods and Properties

		[ViewModelValidationProperty]
		public string NewPassword
		{
			get
			{
				return mNewPassword;
			}
			set
			{
				if (mNewPassword == value)
					return;

				mNewPassword = value;
				OnPropertyValueChanged("NewPassword");

				// The confirmation's match check depends on this value, so it is invalidated too.
				InvalidateProperties("ConfirmNewPassword");
			}
		}

		[ViewModelValidationProperty]
        public string ConfirmNewPassword
        {
            get
            {
                return mConfirmNewPassword;
            }
            set
            {
                if (mConfirmNewPassword == value)
                    return;

                mConfirmNewPassword = value;
                OnPropertyValueChanged("ConfirmNewPassword");
            }
        }

        public bool ConfirmationRequired
        {
            get
            {
                return mConfirmationRequired;
            }
            set
            {
                if (mConfirmationRequired == value)
                    return;

                mConfirmationRequired = value;
                // Switching confirmation on copies the new password, so the check passes at once;
                // switching it off clears the confirmation to empty.
                ConfirmNewPassword = mConfirmationRequired ? NewPassword : string.Empty;
                InvalidateProperties("ConfirmNewPassword");
            }
        }

		#endregion
		
		#region ViewModelBase-Overrides

		protected override void SaveToModel()
		{
			// Saving invalid input is refused, with the current Error text as the message.
			if (!IsValid)
				throw new InvalidOperationException(Error);

			Model.NewPassword = NewPassword;
			Model.ConfirmNewPassword = ConfirmNewPassword;
            Model.ConfirmNewPasswordRequired = ConfirmationRequired;
		}

		protected override string OnValidateProperty(string aPropertyName)
		{
			String lError = base.OnValidateProperty(aPropertyName);
            // Without confirmation any confirmation value passes this check; a mismatch replaces
            // whatever error the base returned.
            if (mConfirmationRequired && aPropertyName == "ConfirmNewPassword")
            {
                if (mConfirmNewPassword != mNewPassword)
                    lError = ResourcesLocalizable.UIPasswordAndConfirmationNotIdenticalError;
            }

			return lError;
		}

		protected override void LoadFromModel()
		{
            NewPassword = Model.NewPassword;
            ConfirmNewPassword = Model.ConfirmNewPassword;
            // Set last: if the model's flag differs from the current one, the setter overwrites
            // the confirmation just loaded, with NewPassword or empty.
            ConfirmationRequired = Model.ConfirmNewPasswordRequired;
		}

		#endregion

		#region Private Properties


		private ChangeDevicePasswordScenarioModel Model
		{
			get { return mModel; }
			set { mModel = value; }
		}
		#endregion
	}
}
