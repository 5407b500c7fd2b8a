using System.Net;
using System.Windows.Input;
using Ixtanix.IxleLix.Resources;
using StructureMap;
using Ixtanix.IxleLix.Core.Services;

using CommandCollection = Ixtanix.IxleLix.Core.Services.CommandCollection;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection {

    /// <summary>
    /// View model of the add device by IP address view.
    /// </summary>
    public class AddDeviceByIPAddressViewModel : ViewModelBase {

        #region Instance variables ------------------------------------------------

        #region DisplayName

        public override string DisplayName
        {
            get
            {
                return Localizable.UIAddDeviceByIPAddressDisplayName;
            }
        }

        #endregion DisplayName

        #region IPAddress

        IPAddress mIPAddress;

        /// <summary>
        /// The IP address of the device to add.
        /// </summary>
        [ViewModelValidationProperty]
        public IPAddress IPAddress {
            get {
                return mIPAddress;
            }
            set {
                // IPAddress has no == overload, so this compares references and any new instance
                // counts as a change.
                if (mIPAddress == value) return;
                mIPAddress = value;
                OnPropertyValueChanged("IPAddress");
            }
        }

        #endregion IPAddress

        #region Commands

        CommandCollection mCommands;

        public CommandCollection Commands
        {
            get
            {
                if (mCommands == null)
                {
                    mCommands = new CommandCollection();
                    GetCommands(mCommands);
                }
                return mCommands;
            }
        }

        #endregion Commands

        #region Result

        bool mResult;

        /// <summary>
        /// A value of true indicates a IP address has been specified
        /// and the Add device command has been invoked.
        /// </summary>
        public bool Result
        {
            get
            {
                return mResult;
            }
            private set
            {
                mResult = value;
            }
        }

        #endregion Result

        #endregion Instance variables ----------------------------------------------


        #region Public interface --------------------------------------------------

        #region AddDeviceCommand

        ICommand mAddDeviceCommand;

        /// <summary>
        /// Add device command. Corresponding view makes it the default command.
        /// </summary>
        public ICommand AddDeviceCommand {
            get {
                if (mAddDeviceCommand == null) {
                    // Add is enabled only while the whole view model is valid, so every validated
                    // property must pass.
                    mAddDeviceCommand = new RelayCommand(
                                                AddDeviceCommandExecuted,
                                                aCommand => this.IsValid
                                                ) 
                    {
                        Text = Localizable.UIAdd,
                        Description = Localizable.UIAddDeviceByIPAddressAddDeviceCommandDescription,
                        IsDefault = true
                    };
                }
                return mAddDeviceCommand;
            }
        }

        #endregion AddDeviceCommand

        #region CancelCommand

        ICommand mCancelCommand;

        public ICommand CancelCommand {
            get {
                if (mCancelCommand == null) {
                    mCancelCommand = new RelayCommand(CancelCommandExecuted, aCommand => true) {
                        Text = Localizable.UICancel,
                        Description = Localizable.UIAddDeviceByIPAddressCancelCommandDescription,
                        
						IsCancel = true
                    };
                }
                return mCancelCommand;
            }
        }

        #endregion CancelCommand

        #endregion Public interface


        #region Validation --------------------------------------------------------

        /// <summary>
        /// Starts from the attribute-based base check. For IPAddress, the rules below replace its
        /// message.
        /// </summary>
        protected override string OnValidateProperty(string aPropertyName) {

            // Use base functionality that uses the ViewModelValidationPropertyAttribute
            // (to check if a text is typed in the IP address TextBox)
            string message = base.OnValidateProperty(aPropertyName);

            // Specific rules

            // Perform specific validation if expression was not specified
            // Expression is not specified -- (you neve typed anything into IP address TextBox) --
            //      - we need additionaly check for not specified IP address.
            


            if (aPropertyName == "IPAddress") 
            {
                // A null address shows the not-specified error even when text was typed, since the
                // parsed value is what counts.
                if (IPAddress == null) 
                {
                    // Always show "not specified error", no matter what user typed.
                    message = Localizable.UIAddDeviceByIPAddressNotSpecifiedError;
                } 
                else 
                {
                    // Both IPv4 127.x.x.x and IPv6 ::1 are rejected, because a loopback address
                    // never reaches a device.
                    if (System.Net.IPAddress.IsLoopback(IPAddress)) 
                    {
                        message = Localizable.UIAddDeviceByIPAddressLoopbackError;
                    }
                }
            }
            return message;
        }

        #endregion Validation

        #region Helper methods -----------------------------------------------------

        void GetCommands(System.Collections.Generic.ICollection<ICommand> aCommands) {
            aCommands.Add(this.AddDeviceCommand);
            aCommands.Add(this.CancelCommand);
        }

        #endregion

        #region AddDeviceCommand

        /// <summary>
        /// Executed when the user clicks Add.
        /// Sets the Result to true indicating the command has been invoked.
        /// </summary>
        /// <param name="aCommand"></param>
        void AddDeviceCommandExecuted(RelayCommand aCommand) {
            // Result stays false unless Add was invoked, so closing by any other way reads as
            // cancelled.
            this.Result = true;
            IViewHostManager mgr = ObjectFactory.GetInstance<IViewHostManager>();
            mgr.CloseViewModelPopupWindow(this);
        }

        #endregion AddDeviceCommand

        #region CancelCommand

        void CancelCommandExecuted(RelayCommand aCommand) {
            this.Result = false;
            IViewHostManager mgr = ObjectFactory.GetInstance<IViewHostManager>();
            mgr.CloseViewModelPopupWindow(this);
        }

        #endregion CancelCommand
    }
}
