using System;
using System.Windows;
using System.Windows.Interop;
using WinForms = System.Windows.Forms;

namespace Ixtanix.IxleLix.Core.Controls
{
    /// <summary>
    /// Folder selection dialog for WPF windows, shown through the Windows Forms folder browser.
    /// </summary>
    public class BrowseForFolderDialog
    {
        /// <summary>
        /// Folder selected when the dialog opens.
        /// </summary>
        public string InitialFolder { get; set; }

        /// <summary>
        /// Folder expanded when the dialog opens; the folder browser expands the selected folder,
        /// so this one wins over InitialFolder when both are set.
        /// </summary>
        public string InitialExpandedFolder { get; set; }

        /// <summary>
        /// Folder the user chose; set only when the dialog was closed with OK.
        /// </summary>
        public string SelectedFolder { get; private set; }

        public bool? ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>
        /// Shows the dialog modal to aOwner (unowned when null); true when the user chose a folder.
        /// </summary>
        public bool? ShowDialog(Window aOwner)
        {
            using (var lDialog = new WinForms.FolderBrowserDialog())
            {
                lDialog.SelectedPath = InitialExpandedFolder ?? InitialFolder ?? String.Empty;
                var lResult = aOwner == null
                    ? lDialog.ShowDialog()
                    : lDialog.ShowDialog(new OwnerWindow(new WindowInteropHelper(aOwner).Handle));
                if (lResult != WinForms.DialogResult.OK)
                {
                    return false;
                }
                SelectedFolder = lDialog.SelectedPath;
                return true;
            }
        }

        /// <summary>
        /// Hands the WPF window's handle to Windows Forms as the dialog owner.
        /// </summary>
        private sealed class OwnerWindow : WinForms.IWin32Window
        {
            public OwnerWindow(IntPtr aHandle)
            {
                Handle = aHandle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
