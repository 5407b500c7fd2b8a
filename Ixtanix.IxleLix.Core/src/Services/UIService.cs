/*
 * Lets workflow code show a page in the main window. ShowPage checks the request on the calling
 * thread and then hands it to the WPF dispatcher, which runs ShowPageInternal on the UI thread.
 * There the view model factory builds a view model, the request's keys are logged, and
 * IViewHostManager places the view model in the main window.
 */
using Ixtanix.IxleLix.Domain.Services.Extensions;
using Ixtanix.IxleLix.Core.ViewModels;
using StructureMap;
using System;
using System.Windows;
using System.Windows.Threading;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Сервис, позволяющий отображать страницы пользовательского интерфейса из исполняемых процессов (Workflow).
    /// </summary>
    public class UIService : IUIService
    {
        #region Public methods (interface IUIService)

        /// <summary>
        /// Показать страницу.
        /// </summary>
        /// <param name="aUIRequest">Запрос отображения страницы.</param>
        public void ShowPage(UIRequest aUIRequest)
        {
            // Each check throws before anything is dispatched. A null request gives
            // ArgumentNullException. A missing model object, a null or empty command list, an
            // empty response queue name or an empty workflow id each gives ArgumentException.
            if (aUIRequest == null)
            {
                throw new ArgumentNullException("aUIRequest");
            }
            if (aUIRequest.ModelObject == null)
            {
                throw new ArgumentException("aUIRequest.ModelObject", "aUIRequest");
            }
            if (aUIRequest.EnabledCommands == null)
            {
                throw new ArgumentException("aUIRequest.EnabledCommands", "aUIRequest");
            }
            if (aUIRequest.EnabledCommands.Count == 0)
            {
                throw new ArgumentException("aUIRequest.EnabledCommands", "aUIRequest");
            }
            if (String.IsNullOrEmpty(aUIRequest.ResponseQueueName))
            {
                throw new ArgumentException("aUIRequest.ResponseQueueName", "aUIRequest");
            }
            if (aUIRequest.WorkflowInstanceId == Guid.Empty)
            {
                throw new ArgumentException("aUIRequest.WorkflowInstanceId", "aUIRequest");
            }

            // Without a WPF Application, the method returns without showing anything or throwing.
            if (Application.Current != null)
            {
                Dispatcher dispatcher = Application.Current.Dispatcher;
                // Invoke is synchronous, so the workflow thread waits until the page has been
                // opened.
                dispatcher.Invoke(new Action<UIRequest>(ShowPageInternal), System.Windows.Threading.DispatcherPriority.Normal, aUIRequest);
            }
        }

        #endregion // Public methods (interface IUIService)

        #region Private methods

        /// <summary>
        /// Показать страницу.
        /// </summary>
        /// <param name="aUIRequest">Запрос отображения страницы.</param>
        private void ShowPageInternal(UIRequest aUIRequest)
        {
            // Создание view model (выполняется сконфигурированными фабриками)
            var viewModelFactory = ObjectFactory.GetInstance<IViewModelFactory>();
            ViewModelBase viewModel;
            // The whole request, not just its ModelObject, is passed to the factory.
            viewModel = viewModelFactory.GetViewModel(aUIRequest);

            // Получение менеджера окон
            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();

            string logString =
              $"Запрос на отображение страницы: {Environment.NewLine}" +
              $"ViewModelKey: {aUIRequest.ViewModelKey ?? "{Null}"}{Environment.NewLine}" +
              $"DataTemplateKey: {aUIRequest.DataTemplateKey ?? "{Null}"}{Environment.NewLine}" +
              $"HeaderResourceId: {aUIRequest.HeaderResourceId ?? "{Null}"}{Environment.NewLine}" +
              $"SubHeaderResourceId: {aUIRequest.SubHeaderResourceId ?? "{Null}"}{Environment.NewLine}";
            logString.WriteVerboseWithCode(LoggerExtensions.EVENT_ID_UI_TRANSITIONS);
            // This call already runs on the UI thread, so the host manager sets the main window's
            // data context directly instead of dispatching again.
            viewHostManager.OpenViewModelInMainWindow(viewModel);
        }

        #endregion // Private methods
    }
}
