using System;
using Ixtanix.IxleLix.Core.ViewModels;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Shows view models in the windows of each kind (modal / modeless).
    /// </summary>
    public interface IViewHostManager
    {
        /// <summary>
        /// Opens the view model in a popup window (modal when aDoShowAsDialog is true).
        /// </summary>
        void OpenViewModelInPopupWindow(ViewModelBase aViewModel, bool aDoShowAsDialog);

        /// <summary>
        /// Opens the view model in a popup window with the view template of key aViewKey.
        /// </summary>
        void OpenViewModelInPopupWindow(ViewModelBase aViewModel, bool aDoShowAsDialog, string aViewKey);

        /// <summary>
        /// Opens a help page.
        /// </summary>
        void OpenPageInHelpWindow(Uri aPageUri);

        /// <summary>
        /// Closes the popup window that shows the view model.
        /// </summary>
        void CloseViewModelPopupWindow(ViewModelBase aViewModel);

        /// <summary>
        /// Opens the view model in the main window.
        /// </summary>
        void OpenViewModelInMainWindow(ViewModelBase aViewModel);

        /// <summary>
        /// Gets the view model shown in the main window.
        /// </summary>
        ViewModelBase GetCurrentViewModelInMainWindow();

        /// <summary>
        /// Brings the main window to the foreground.
        /// </summary>
        void SetMainWindowAsForeground();
    }
}
