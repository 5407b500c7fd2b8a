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

        #endregion
    }
}
