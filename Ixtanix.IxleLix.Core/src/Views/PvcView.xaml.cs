using System.Windows;
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for PvcView.xaml
    /// </summary>
    public partial class PvcView : UserControl
    {
        #region Public Methods
        public PvcView()
        {
            // Assigns txtUserName, pwdboxPassword, textPassword and chkShowPassword, which stay
            // null before this call.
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
