#region Using Directives



#endregion

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.ChangeDevicePassword
{
    /// <summary>
    /// Data relating to the ChangeDevice Password scenario.
    /// </summary>
    public class ChangeDevicePasswordScenarioModel : ConfigurationScenarioModelBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeDevicePasswordScenarioModel"/> class.
        /// </summary>
        public ChangeDevicePasswordScenarioModel()
        {
            // Confirmation is required by default. NewPassword and ConfirmNewPassword start null
            // until set.
            ConfirmNewPasswordRequired = true;
        }

        #endregion

        #region change password base

        /// <summary>
        /// Gets or sets the new password.
        /// </summary>
        /// <value>The new password.</value>
        public string NewPassword
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [confirm new password required].
        /// </summary>
        /// <value>
        /// <c>true</c> if [confirm new password required]; otherwise, <c>false</c>.
        /// </value>
        public bool ConfirmNewPasswordRequired
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the confirm new password.
        /// </summary>
        /// <value>The confirm new password.</value>
        public string ConfirmNewPassword
        {
            // This is only stored. Nothing in this class compares it with NewPassword or acts on
            // ConfirmNewPasswordRequired.
            get;
            set;
        }

        #endregion
    }
}
