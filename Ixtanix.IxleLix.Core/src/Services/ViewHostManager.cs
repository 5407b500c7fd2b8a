using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Services.Extensions;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Core.ViewModels;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Core.Windows;
using StructureMap;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Менеджер view model'ей для окон разного типа (модальных / немодальных).
    /// </summary>
    public class ViewHostManager : IViewHostManager
    {
        #region Public methods (IViewHostManager interface implementation)

        /// <summary>
        /// Открыть view model во всплывающем окне.
        /// </summary>
        /// <param name="aViewModel">Открываемая view model.</param>
        /// <param name="aDoShowAsDialog">Флаг, указывающий, нужно ли показывать окно в режиме диалога.</param>
        public void OpenViewModelInPopupWindow(ViewModelBase aViewModel, bool aDoShowAsDialog)
        {
            // Delegates with no template key, so the popup falls back to the default template
            // chosen for the view model's type.
            OpenViewModelInPopupWindow(aViewModel, aDoShowAsDialog, null);
        }

        /// <summary>
        /// Открыть view model во всплывающем окне.
        /// </summary>
        /// <param name="aViewModel">Открываемая view model.</param>
        /// <param name="aDoShowAsDialog">Флаг, указывающий, нужно ли показывать окно в режиме диалога.</param>
        /// <param name="aViewKey">Ключ ресурса шаблона данных (DataTemplate) для представления.</param>
        public void OpenViewModelInPopupWindow(ViewModelBase aViewModel, bool aDoShowAsDialog, string aViewKey)
        {
            // Window objects may only be touched on the UI thread. From any other thread the call
            // is re-run there through the dispatcher, and Invoke blocks the caller until it
            // finishes.
            var dispatcher = Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                // The call re-enters this same overload, so the null check and everything below
                // always run on the UI thread.
                dispatcher.Invoke(new Action<ViewModelBase, bool, string>(OpenViewModelInPopupWindow), DispatcherPriority.Normal, aViewModel, aDoShowAsDialog, aViewKey);
                return;
            }

            // Проверяем, что view model не равна null
            if (aViewModel == null)
            {
                throw new ArgumentNullException("aViewModel");
            }

            // Создаем объект окна, отображаемого во всплывающем окне
            PopupWindow popupWindow = new PopupWindow();
            // The owner keeps the popup above the main window. The container registers MainWindow
            // as a singleton, so this is the same instance the MainWindow property returns.
            popupWindow.Owner = ObjectFactory.GetInstance<MainWindow>();
            popupWindow.Content = aViewModel;
            // Наследуем датаконтекст
            popupWindow.DataContext = aViewModel;
            // Задаем заголовок окна
            popupWindow.Title = aViewModel.DisplayName;
            // Если задан ключ представления-шаблона во всплывающем окне, отобразим окно в нем.
            // В противном случае будет автоматически использован шаблон по-умолчанию
            if (!String.IsNullOrEmpty(aViewKey))
            {
                // The "as" cast yields null when the resource under this key is not a
                // DataTemplate, and then the default template is used.
                popupWindow.ContentTemplate = Application.Current.FindResource(aViewKey) as DataTemplate;
            }

            // The entry must be added before ShowDialog, because ShowDialog blocks until the
            // window closes. CloseViewModelPopupWindow finds the window through this entry.
            // Dictionary.Add throws if the same view model is already open in a popup.
            OpenedPopupWindows.Add(aViewModel, popupWindow);
            // However the window is closed, its entry is dropped and a modal popup re-enables the main window.
            popupWindow.Closed += (aSender, aArgs) =>
            {
                OpenedPopupWindows.Remove(aViewModel);
                if (aDoShowAsDialog)
                {
                    MainWindow.IsEnabled = true;
                }
            };

            // Запись в лог
            string logString =
              $"Во всплывающем окне открыта страница:{Environment.NewLine}" +
              $"DisplayName: {aViewModel.DisplayName ?? "{Null}"}{Environment.NewLine}";
            // Header and SubHeader exist only on workflow pages, so they are logged only for
            // WorkflowPageHostViewModel.
            if (aViewModel is WorkflowPageHostViewModel)
            {
                var workflowPageViewModel = (WorkflowPageHostViewModel) aViewModel;
                logString +=
                  $"Header: {workflowPageViewModel.Header ?? "{Null}"}{Environment.NewLine}" +
                  $"SubHeader: {workflowPageViewModel.SubHeader ?? "{Null}"}{Environment.NewLine}";
            }
            logString.WriteVerboseWithCode(LoggerExtensions.EVENT_ID_UI_TRANSITIONS);

            // The main window is disabled for the lifetime of a modal popup. Closing the
            // popup re-enables it.
            if (aDoShowAsDialog)
            {
                // Открываем всплывающее окно в модальном режиме
                MainWindow.IsEnabled = false;
                // Blocks here, on the UI thread, until the popup is closed.
                popupWindow.ShowDialog();
            }
            else
            {
                // Открываем всплывающее окно в немодальном режиме
                popupWindow.Show();
            }
        }

        /// <summary>
        /// Открыть страницу справки.
        /// </summary>
        /// <param name="aPageUri">URI страницы, которую требуется открыть.</param>
        public void OpenPageInHelpWindow(Uri aPageUri)
        {
            // Unlike the other methods, this one does not marshal to the UI thread, so it must be
            // called from it.
            if (aPageUri == null)
            {
                throw new ArgumentNullException("aPageUri");
            }
            // Every call reuses the single HelpWindow instance, created the first time it is
            // needed.
            HelpWindow.OpenPage(aPageUri);
        }

        /// <summary>
        /// Закрыть всплывающее окно, в котором была открыта view model.
        /// </summary>
        /// <param name="aViewModel">View model, которая была открыта во всплывающем окне.</param>
        public void CloseViewModelPopupWindow(ViewModelBase aViewModel)
        {
            // Marshals to the UI thread for the same reason as the open methods.
            var dispatcher = Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                dispatcher.Invoke(new Action<ViewModelBase>(CloseViewModelPopupWindow), DispatcherPriority.Normal, aViewModel);
                return;
            }

            // Проверяем, что view model не равна null
            if (aViewModel == null)
            {
                throw new ArgumentNullException("aViewModel");
            }

            // Получаем окно, в котором открыта view model
            PopupWindow popupWindow;
            // TryGetValue leaves popupWindow null for a view model that was never opened here.
            // That makes the call a no-op.
            OpenedPopupWindows.TryGetValue(aViewModel, out popupWindow);
            // Проверяем, есть ли окно во всплывающих окнах, открытых во ViewHostManager'е
            if (popupWindow == null)
                return;

            // The entry is removed before closing, so a repeated call for the same view model
            // returns early.
            OpenedPopupWindows.Remove(aViewModel);
            // Закрываем окно
            popupWindow.Close();
            // Восстанавливаем доступность главного окна
            MainWindow.IsEnabled = true;
        }

        /// <summary>
        /// Открыть view model в главном окне.
        /// </summary>
        /// <param name="aViewModel">Открываемая view model.</param>
        public void OpenViewModelInMainWindow(ViewModelBase aViewModel)
        {
            var dispatcher = Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                // Marshalled because DataContext may only be set on the UI thread.
                dispatcher.Invoke(new Action<ViewModelBase>(OpenViewModelInMainWindow), DispatcherPriority.Normal, aViewModel);
                return;
            }

            // Проверяем, что view model не равна null
            if (aViewModel == null)
            {
                throw new ArgumentNullException("aViewModel");
            }

            // Запись в лог
            string logString = "В главном окне открыта страница:" + Environment.NewLine +
              "DisplayName: " + (aViewModel.DisplayName ?? "{Null}") + Environment.NewLine;
            if (aViewModel is WorkflowPageHostViewModel)
            {
                var workflowPageViewModel = (WorkflowPageHostViewModel) aViewModel;
                logString +=
                  "Header: " + (workflowPageViewModel.Header ?? "{Null}") + Environment.NewLine +
                  "SubHeader: " + (workflowPageViewModel.SubHeader ?? "{Null}") + Environment.NewLine;
            }
            logString.WriteVerboseWithCode(LoggerExtensions.EVENT_ID_UI_TRANSITIONS);

            // Открываем view model в главном окне
            MainWindow.DataContext = aViewModel;
        }

        /// <summary>
        /// Получить текущую view model в главном окне. Возвращает null, если в главном окне не открыта ни одна view model.
        /// </summary>
        /// <returns>Текущая view model в главном окне.</returns>
        public ViewModelBase GetCurrentViewModelInMainWindow()
        {
            var dispatcher = Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                // Runs this method again on the UI thread, passing the instance through the
                // callback argument. Invoke returns object, so the result is cast back.
                return dispatcher.Invoke(new DispatcherOperationCallback(aObject => ((ViewHostManager) aObject).GetCurrentViewModelInMainWindow()), this) as ViewModelBase;
            }

            return MainWindow.DataContext as ViewModelBase;
        }

        /// <summary>
        /// Вывести главное окно на переднюю панель.
        /// </summary>
        public void SetMainWindowAsForeground()
        {
            // Activate brings the window to the front. Setting Normal also restores it if it was
            // minimized.
            Action setMainWindowAsForegroundAction = () =>
              {
                  MainWindow.Activate();
                  MainWindow.WindowState = WindowState.Normal;
              };

            var dispatcher = Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                // Queued at DataBind priority, which is below Normal. Pending Normal-priority work
                // on the UI thread runs first.
                dispatcher.Invoke(setMainWindowAsForegroundAction, DispatcherPriority.DataBind);
                return;
            }

            setMainWindowAsForegroundAction();
        }

        #endregion // Public methods (IViewHostManager interface implementation)

        #region Properties

        /// <summary>
        /// Главное окно.
        /// </summary>
        private MainWindow MainWindow
        {
            get
            {
                // Resolved lazily from the container rather than in a constructor. This returns
                // the same singleton that is used as the popup owner.
                if (mMainWindow == null)
                {
                    mMainWindow = ObjectFactory.GetInstance<MainWindow>();
                }
                return mMainWindow;
            }
        }

        /// <summary>
        /// Справочное окно.
        /// </summary>
        private HelpWindow HelpWindow
        {
            get
            {
                if (mHelpWindow == null)
                {
                    mHelpWindow = new HelpWindow();
                }
                return mHelpWindow;
            }
        }

        /// <summary>
        /// Окна, открытые во всплывающем формате.
        /// </summary>
        private Dictionary<ViewModelBase, PopupWindow> OpenedPopupWindows
        {
            get
            {
                // Keys are view model instances. Each view model can occupy at most one popup at a
                // time.
                if (mOpenedPopupWindows == null)
                {
                    mOpenedPopupWindows = new Dictionary<ViewModelBase, PopupWindow>();
                }
                return mOpenedPopupWindows;
            }
        }

        #endregion // Properties

        #region Fields

        /// <summary>
        /// Главное окно.
        /// </summary>
        private MainWindow mMainWindow;
        /// <summary>
        /// Справочное окно.
        /// </summary>
        private HelpWindow mHelpWindow;
        /// <summary>
        /// Окна, открытые во всплывающем формате.
        /// </summary>
        private Dictionary<ViewModelBase, PopupWindow> mOpenedPopupWindows;

        #endregion // Fields
    }
}
