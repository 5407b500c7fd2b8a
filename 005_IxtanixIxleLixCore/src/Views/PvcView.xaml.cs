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

        #endregion
    }
}
