using System.Windows;
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for PvcUserNamePasswordView.xaml
    /// </summary>
    public partial class PvcUserNamePasswordView : UserControl
    {
        #region Public Methods
        public PvcUserNamePasswordView()
        {
            // Assigns pwdboxPassword, textPassword and chkShowPassword; they are null before this
            // call.
            InitializeComponent();
        }

        /// <summary>
        /// The PasswordBox cannot be bound, so it is filled from the bound textPassword when the
        /// view loads and whenever the password is hidden again.
        /// </summary>
        private void ViewLoaded(object aSender, RoutedEventArgs aEventArgs)
        {
            pwdboxPassword.Password = textPassword.Text;
        }

        /// <summary>
        /// Typing in the PasswordBox reaches the view model through the bound textPassword.
        /// </summary>
        private void PasswordBoxPasswordChanged(object aSender, RoutedEventArgs aEventArgs)
        {
            textPassword.Text = pwdboxPassword.Password;
        }

        #endregion
    }
}
