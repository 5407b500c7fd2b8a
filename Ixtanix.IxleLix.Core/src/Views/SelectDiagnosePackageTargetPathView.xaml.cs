/*
 * Code-behind for a WPF user control that lets the user pick a folder: its click handler opens a
 * BrowseForFolderDialog and writes the chosen path into the txtFolderPath text box.
 */
using System.Windows;
using System.Windows.Controls;
using Ixtanix.IxleLix.Core.Controls;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for SelectDiagnosePackageTargetPathView.xaml
    /// </summary>
    public partial class SelectDiagnosePackageTargetPathView : UserControl
    {
        public SelectDiagnosePackageTargetPathView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text box changes only when the dialog is confirmed, so cancelling keeps the earlier
        /// path.
        /// </summary>
        private void ChooseFolderButtonClick(object aSender, RoutedEventArgs aEventArgs)
        {
            var folderBrowserDialog = new BrowseForFolderDialog();

            // When the box is empty the dialog keeps its default start; otherwise the current path
            // is passed in as both the initial and expanded folder.
            if (!string.IsNullOrEmpty(txtFolderPath.Text))
            {
                folderBrowserDialog.InitialFolder = txtFolderPath.Text;
                folderBrowserDialog.InitialExpandedFolder = folderBrowserDialog.InitialFolder;
            }
            
            // The dialog is owned by the main window when one exists, and is shown without an
            // owner otherwise.
            var result = Application.Current.MainWindow != null ? folderBrowserDialog.ShowDialog(Application.Current.MainWindow) : folderBrowserDialog.ShowDialog();
            
            if (result != null && (bool) result)
            {
                txtFolderPath.Text = folderBrowserDialog.SelectedFolder;
            }
        }
    }
}
