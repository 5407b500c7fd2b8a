using System;
using Ixtanix.IxleLix.Core.ViewModels;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Менеджер view model'ей для окон разного типа (модальных / немодальных).
    /// </summary>
    public interface IViewHostManager
    {
        /// <summary>
        /// Открыть view model во всплывающем окне (модально, если subscribeViewModelEvents равен true).
        /// </summary>
        void OpenViewModelInPopupWindow(ViewModelBase aViewModel, bool subscribeViewModelEvents);

        /// <summary>
        /// Открыть view model во всплывающем окне с шаблоном представления по ключу aViewKey.
        /// </summary>
        void OpenViewModelInPopupWindow(ViewModelBase aViewModel, bool aDoShowAsDialog, string aViewKey);

        /// <summary>
        /// Открыть страницу справки.
        /// </summary>
        void OpenPageInHelpWindow(Uri aPageUri);

        /// <summary>
        /// Закрыть всплывающее окно, в котором была открыта view model.
        /// </summary>
        void CloseViewModelPopupWindow(ViewModelBase aViewModel);

        /// <summary>
        /// Открыть view model в главном окне.
        /// </summary>
        void OpenViewModelInMainWindow(ViewModelBase aViewModel);

        /// <summary>
        /// Получить текущую view model в главном окне.
        /// </summary>
        ViewModelBase GetCurrentViewModelInMainWindow();

        /// <summary>
        /// Вывести главное окно на переднюю панель.
        /// </summary>
        void SetMainWindowAsForeground();
    }
}
