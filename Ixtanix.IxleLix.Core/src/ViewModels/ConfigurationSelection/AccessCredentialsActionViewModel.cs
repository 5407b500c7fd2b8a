using System.Windows.Input;
using Ixtanix.IxleLix.Resources;
using StructureMap;
using Ixtanix.IxleLix.Core.Services;

using CommandCollection = Ixtanix.IxleLix.Core.Services.CommandCollection;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection 
{
    /// <summary>
    /// View model of the access credentials view.
    /// </summary>
    public class AccessCredentialsActionViewModel : ViewModelBase {

        #region Constants ---------------------------------------------------------

        /// <summary>
        /// Login value that IsDefaultLogin forces and that turns IsDefaultLogin on when typed in.
        /// </summary>
        const string cDefaultLogin = "admin";

        #endregion Constants


        #region Instance variables ------------------------------------------------

        #region DisplayName

        public override string DisplayName
        {
            get
            {
                return Localizable.UIAccessCredentialsActionDisplayName;
            }
        }

        #endregion DisplayName

        #region Login

        string mLogin;

        /// <summary>
        /// The login for the device.
        /// </summary>
        [ViewModelValidationProperty]
        public string Login {
            get {
                return mLogin;
            }
            set {
                // Returning early on an equal value stops the Login and IsDefaultLogin setters
                // from calling each other without end.
                if (mLogin == value) return;
                mLogin = value;
                OnPropertyValueChanged("Login");

                // Set IsDefaultLogin to true if Login is the default.
                this.IsDefaultLogin = (this.Login == cDefaultLogin);
            }
        }

        #endregion Login

        #region Password

        string mPassword;

        /// <summary>
        /// The password for the device.
        /// </summary>
        [ViewModelValidationProperty]
        public string Password {
            get {
                return mPassword;
            }
            set {
                if (mPassword == value) return;
                mPassword = value;
                OnPropertyValueChanged("Password");
            }
        }

        #endregion Password

        #region IsDefaultLogin

        bool mIsDefaultLogin;

        /// <summary>
        /// True when the login is a default login.
        /// </summary>
        /// <remarks>
        ///     When true, it is not possible for the user to change the login
        ///     to differ from the default login.
        ///     When true, setting the Login property will have no effect.
        ///     However, the IsDefaultLogin property can be set to false.
        ///     
        ///     Default for IsDefaultLogin is false; the user can change the
        ///     login to specify a login different from the default login.
        /// </remarks>
        public bool IsDefaultLogin {
            get {
                return mIsDefaultLogin;
            }
            set {
                if (mIsDefaultLogin == value) return;
                mIsDefaultLogin = value;
                OnPropertyValueChanged("IsDefaultLogin");
                // Turning the flag on replaces any other login with the default. Turning it off
                // leaves the login as it is.
                if (value && (Login != cDefaultLogin)) {
                    Login = cDefaultLogin;
                }
            }
        }

        #endregion IsDefaultLogin

        #region Commands

        /// <summary>
        /// Built on first access so that the three commands exist before they are added in Save,
        /// Remove, Cancel order.
        /// </summary>
        CommandCollection mCommands;

        public CommandCollection Commands {
            get {
                if (mCommands == null) {
                    mCommands = new CommandCollection();
                    GetCommands(mCommands);
                }
                return mCommands;
            }
        }

        #endregion Commands

        #endregion Instance variables


        #region Public interface --------------------------------------------------

        #region Action

        AccessCredentialsAction mAction;

        /// <summary>
        /// Specifies which button the user chose. 
        /// </summary>
        /// <remarks>
        /// Typically, this property is set to a new value when the
        /// Save or Cancel button is pressed.
        /// </remarks>
        public AccessCredentialsAction Action {
            get {
                return mAction;
            }
            set {
                if (mAction == value) return;
                mAction = value;
                OnPropertyValueChanged("Action");
            }
        }

        #endregion Action


        #region SaveCommand

        RelayCommand mSaveCommand;

        /// <summary>
        /// Save is enabled only while both login and password are non-empty.
        /// </summary>
        public ICommand SaveCommand {
            get {
                if (mSaveCommand == null) {
                    mSaveCommand = new RelayCommand(SaveCommandExecuted, CanBeExecutedIfCredentialsValid) {
                        Text=Localizable.UIChange,
                        Description = Localizable.UIAccessCredentialsActionSaveCommandDescription,
                        IsDefault = true
                    };
                }
                return mSaveCommand;
            }
        }

        /// <summary>
        /// Executed when the user clicks the Save button.
        /// Sets Action property.
        /// </summary>
        /// <param name="aCommand"></param>
        void SaveCommandExecuted(RelayCommand aCommand) {
            // Action must be set before the popup closes so that the caller reads the user's
            // choice after the window is gone.
            this.Action = AccessCredentialsAction.Change;
            IViewHostManager mgr = ObjectFactory.GetInstance<IViewHostManager>();
            mgr.CloseViewModelPopupWindow(this);
        }

        #endregion SaveCommand


        #region CancelCommand

        RelayCommand mCancelCommand;

        /// <summary>
        /// Used to cancel the dialog.
        /// </summary>
        public ICommand CancelCommand {
            get {
                if (mCancelCommand == null) {
                    mCancelCommand = new RelayCommand(CancelCommandExecuted, aCommand => true) {
                        Text = Localizable.UICancel,
                        Description = Localizable.UIAccessCredentialsActionCancelCommandDescription,
                        IsCancel = true
                    };
                }
                return mCancelCommand;
            }
        }
        #endregion CancelCommand


        #region RemoveCommand

        RelayCommand mRemoveCommand;

        /// <summary>
        /// Used to instruct the client that the current access credentials should be removed.
        /// Sets Action property.
        /// </summary>
        public ICommand RemoveCommand {
            get {
                if (mRemoveCommand == null) {
                    mRemoveCommand = new RelayCommand(RemoveCommandExecuted, aCommand => true) {
                        Text = Localizable.UIDelete,
                        Description = Localizable.UIAccessCredentialsActionRemoveCommandDescription
                    };
                }
                return mRemoveCommand;
            }
        }

        #endregion RemoveCommand


        #endregion Public interface


        #region Validation --------------------------------------------------------

        /// <summary>
        /// Null means valid. Only Login and Password are checked, and an empty string fails the
        /// same as null.
        /// </summary>
        protected override string OnValidateProperty(string aPropertyName) {
            string errorMessage = null;
            switch (aPropertyName) {
                case "Login":
                    if (string.IsNullOrEmpty(this.Login)) {
                        errorMessage = Localizable.UIAccessCredentialsActionLoginMustBeSpecifiedError;
                    }
                    break;
                case "Password":
                    if (string.IsNullOrEmpty(this.Password)) {
                        errorMessage = Localizable.UIAccessCredentialsActionPasswordMustBeSpecifiedError;
                    }
                    break;
            }
            return errorMessage;
        }


        /// <summary>
        /// Returns true if the currently specified access credentials 
        /// are valid.
        /// </summary>
        /// <param name="aCommand"></param>
        /// <returns></returns>
        bool CanBeExecutedIfCredentialsValid(RelayCommand aCommand) {
            // The validation rules are reused here so that the Save button and the field errors
            // cannot disagree.
            string loginErrorMessage = this.OnValidateProperty("Login");
            string passwordErrorMessage = this.OnValidateProperty("Password");
            bool credentialsValid = string.IsNullOrEmpty(loginErrorMessage) && string.IsNullOrEmpty(passwordErrorMessage);
            return credentialsValid;
        }

        #endregion Validation


        #region Helper methods -----------------------------------------------------

        /// <summary>
        /// The order of adding decides the order in which the commands are listed.
        /// </summary>
        void GetCommands(System.Collections.Generic.ICollection<ICommand> aCommands) {
            aCommands.Add(this.SaveCommand);
            aCommands.Add(this.RemoveCommand);
            aCommands.Add(this.CancelCommand);
        }

        #endregion Helper methods

        #region CancelCommand

        /// <summary>
        /// Executed when the user clicks the Cancel button.
        /// Sets Action property.
        /// </summary>
        /// <param name="aCommand"></param>
        void CancelCommandExecuted(RelayCommand aCommand) {
            // None marks the dialog as dismissed, whether by Cancel or by the cancel key.
            this.Action = AccessCredentialsAction.None;
            IViewHostManager mgr = ObjectFactory.GetInstance<IViewHostManager>();
            mgr.CloseViewModelPopupWindow(this);
        }

        #endregion CancelCommand


        #region RemoveCommand

        /// <summary>
        /// Executed when the user clicks the Remove button.
        /// Sets Action property.
        /// </summary>
        /// <param name="aCommand"></param>
        void RemoveCommandExecuted(RelayCommand aCommand) {
            // Remove only records the choice; the caller is left to delete the credentials.
            this.Action = AccessCredentialsAction.Remove;
            IViewHostManager mgr = ObjectFactory.GetInstance<IViewHostManager>();
            mgr.CloseViewModelPopupWindow(this);
        }

    }

        #endregion RemoveCommand
}
