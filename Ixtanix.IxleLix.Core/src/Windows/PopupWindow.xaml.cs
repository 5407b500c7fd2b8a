namespace Ixtanix.IxleLix.Core.Windows
{
    /// <summary>
    /// Interaction logic for PopupWindow.xaml
    /// </summary>
    public partial class PopupWindow
    {
        public PopupWindow()
        {
            // Builds the window from its markup, with the Close command binding.
            InitializeComponent();
        }
    }
}
