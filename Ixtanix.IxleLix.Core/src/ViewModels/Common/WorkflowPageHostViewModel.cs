using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using StructureMap;

using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.Windows;

using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Extensions;

using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    /// <summary>
    /// Класс ViewModel для представления,
    /// которое хостит содержимое, отображаемое в процессе 
    /// выполнения workflow, ожидая действия пользователя или
    /// ответ от Network Device.
    /// </summary>
    public class WorkflowPageHostViewModel : ViewModelBase
    {
        #region Constructors
 
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="aUIRequest">Информация об 
        /// UI запросе от workflow-процесса.</param>
        public WorkflowPageHostViewModel(UIRequest aUIRequest)
        {
            // The request supplies the queue name and workflow instance id that every later
            // response is sent to, so it is required.
            if (aUIRequest == null)
            {
                throw new ArgumentNullException("aUIRequest");
            }

            ResponseQueueName = aUIRequest.ResponseQueueName;
            WorkflowInstanceId = aUIRequest.WorkflowInstanceId;

            // resolve the viewmodel associated with this details children view
            var aViewModelFactory = ObjectFactory.GetInstance<IViewModelFactory>();

            // The child view model is chosen by the request's key for its model object.
            var aWorkflowViewModel = aViewModelFactory.GetViewModel(aUIRequest.ModelObject, aUIRequest.ViewModelKey);

            WorkflowViewModel = aWorkflowViewModel;
            // The header fields hold resource keys. An empty key gives a null header without a
            // lookup.
            Header = !String.IsNullOrEmpty(aUIRequest.HeaderResourceId) ?
                 Ixtanix.IxleLix.Resources.Localizable.ResourceManager.GetString(aUIRequest.HeaderResourceId) : null;
            SubHeader = !String.IsNullOrEmpty(aUIRequest.SubHeaderResourceId) ?
                Ixtanix.IxleLix.Resources.Localizable.ResourceManager.GetString(aUIRequest.SubHeaderResourceId) : null;

            // The child may rewrite the looked-up headers, so this runs after the resource lookup.
            var aHeaderFormatter = aWorkflowViewModel as IHeaderFormatter;
            if (aHeaderFormatter != null)
            {
                Header = aHeaderFormatter.FormatHeader(Header);
                SubHeader = aHeaderFormatter.FormatSubHeader(SubHeader);
            }

            var aResponseSender = aWorkflowViewModel as IUIResponseSender;
            
            if (aResponseSender != null)
            {
                // Responses the child produces itself, including error responses, pass through the
                // same SendResponse gate as button commands.
                aResponseSender.SendResponse += OnSendResponseFromContainingViewModel;
            }
            
            var aMainWindow = ObjectFactory.GetInstance<MainWindow>();

            if (!String.IsNullOrEmpty(aUIRequest.DataTemplateKey))
            {
                // FindResource throws when the key is not found, and a resource that is not a
                // DataTemplate gives null.
                var aContentTemplate = aMainWindow.FindResource(aUIRequest.DataTemplateKey) as DataTemplate;
                ContentTemplate = aContentTemplate;
            }

            // This must run after WorkflowViewModel is set, because each command's visibility and
            // text are asked of the child.
            UICommands = ConvertUICommands(aUIRequest.EnabledCommands);

            // Commands are enabled before Activate, so a response the child sends during
            // activation is not dropped by the gate in SendResponse. The child must implement
            // IActivate, or the cast throws.
            AreUICommandsEnabled = true;
            ((IActivate)aWorkflowViewModel).Activate();
        } // аConstructor
    
        #endregion // Constructors

        #region Public Bindable Properties
 
        /// <summary>
        /// Заголовок отображаемый в UI.
        /// </summary>
        public string Header
        {
            get
            {
                return mHeader;
            }

            set
            {
                if (mHeader == value)
                {
                    return;
                }

                mHeader = value;
                OnPropertyValueChanged("Header");
            }
        }
    
        /// <summary>
        /// Workflow ViewModel для текущего запроса workflow.
        /// </summary>
        public ViewModelBase WorkflowViewModel
        {
            get
            {
                return mWorkflowViewModel;
            }

            set
            {
                if (mWorkflowViewModel == value)
                {
                    return;
                }

                mWorkflowViewModel = value;
                OnPropertyValueChanged("WorkflowViewModel");
            }
        }  // аProperty WorkflowViewModel

        /// <summary>
        /// Заголовок отображаемый в UI.
        /// </summary>
        public string SubHeader
        {
            get
            {
                return mSubHeader;
            }

            set
            {
                if (mSubHeader == value)
                {
                    return;
                }

                mSubHeader = value;
                OnPropertyValueChanged("SubHeader");
            }
        }
        
        /// <summary>
        /// DataTemplate, который будет использоваться для отображения содержимого,
        /// предоставляемого контейнером в процессе выполнения workflow.
        /// </summary>
        public DataTemplate ContentTemplate
        {
            get
            {
                return mContentTemplate;
            }

            set
            {
                if (mContentTemplate == value)
                {
                    return;
                }

                mContentTemplate = value;
                OnPropertyValueChanged("ContentTemplate");
            }
        }

        /// <summary>
        /// Указывает, что команда в нижнем каталоге контейнера процесса
        /// выполнения workflow или нет.
        /// <value>True - команды активны, False - команды неактивны.</value>
        /// </summary>
        public bool AreUICommandsEnabled
        {
            get
            {
                return mAreUICommandsEnabled;
            }
            set
            {
                if (mAreUICommandsEnabled == value)
                {
                    return;
                }

                mAreUICommandsEnabled = value;
                OnPropertyValueChanged("AreUICommandsEnabled");
            }
        } // аProperty AreUICommandsEnabled

        /// <summary>
        /// Bindable коллекция ICommand предоставляемая через View с помощью
        /// контейнера.
        /// </summary>
        public CommandCollection UICommands
        {
            get
            {
                return mUICommands;
            }

            set
            {
                if (mUICommands == value)
                {
                    return;
                }

                mUICommands = value;
                OnPropertyValueChanged("UICommands");
            }
        } // аProperty UICommands

        #endregion // Public Bindable Properties

        #region ViewModelBase

        /// <summary>
        /// Возвращает локализованное отображаемое имя UI-команды.
        /// </summary>
        /// <param name="aUICommand">UI-команда, для которой возвращается
        /// локализованное отображаемое имя.</param>
        /// <returns>Локализованная строка.</returns>
        protected internal override string GetLocalizedCommandText(string aUICommand)
        {
            string aCommandText;

            // A non-empty text from the child wins. Otherwise the standard names are matched in
            // invariant upper case, and any other name gets the UINone text.
            var aCommandUpper = aUICommand.ToUpperInvariant();

            if (WorkflowViewModel != null)
            {
                aCommandText = WorkflowViewModel.GetLocalizedCommandText(aUICommand);

                if (!string.IsNullOrEmpty(aCommandText))
                {
                    return aCommandText;
                }
            }

            switch (aCommandUpper)
            {
                case "NEXT":
                    aCommandText = Ixtanix.IxleLix.Resources.Localizable.UINext;
                    break;
                case "BACK":
                    aCommandText = Ixtanix.IxleLix.Resources.Localizable.UIBack;
                    break;
                case "CANCEL":
                    aCommandText = Ixtanix.IxleLix.Resources.Localizable.UICancel;
                    break;
                case "FINISH":
                    aCommandText = Ixtanix.IxleLix.Resources.Localizable.UIFinish;
                    break;
                case "RETRY":
                    aCommandText = Ixtanix.IxleLix.Resources.Localizable.UIRetry;
                    break;
                default:
                    aCommandText = Ixtanix.IxleLix.Resources.Localizable.UINone;
                    break;
            }

            return aCommandText;
        }

        #endregion // ViewModelBase
       
        #region Private Properties
 
        /// <summary>
        /// Очередь очередности для ответа от workflow.
        /// </summary>
        private string ResponseQueueName { get; set; }

        /// <summary>
        /// Уникальный идентификатор workflow, который инициировал отображение
        /// текущего представления.
        /// </summary>
        private Guid WorkflowInstanceId { get; set; }
        
        #endregion // Private Properties

        #region Private Methods
        
        /// <summary>
        /// Метод вызывается для отправки UI-ответа от
        /// WorkflowPageHostViewModel к WorkflowInstance.
        /// Фактическое ответное действие будет получено от UI
        /// ViewModel, который размещается в контейнете через
        /// событие SendResponse.
        /// </summary>
        /// <param name="aSender">Источник события OnSendResponseFromContainingViewModel
        /// метода.</param>
        /// <param name="aEventArgs">Event Args for this event with the response.</param>
        /// <exception cref="System.ArgumentNullException">Input event запросил
        /// not ссылается на экземпляр UIResponseEventArgs.</exception>
        private void OnSendResponseFromContainingViewModel(object aSender, UIResponseEventArgs aEventArgs)
        {
            if (aEventArgs == null)
            {
                throw new ArgumentNullException("aEventArgs");
            }

            var aUIResponse = aEventArgs.UIResponse;

            SendResponse(aUIResponse);
        } // аMethod OnSendResponseFromContainingViewModel

        /// <summary>
        /// Метод вызывается для отправки UI-команды в качестве ответа от
        /// WorkflowPageHostViewModel к WorkflowInstance.
        /// </summary>
        /// <param name="aCommand">UI-команда, отправляемая в качестве ответа.</param>
        private void SendCommandAsResponse(string aCommand)
        {
            var aUIResponse = new UIResponse(aCommand);
            SendResponse(aUIResponse);
        }

        /// <summary>
        /// Метод, вызывается для отправления UI-ответа от
        /// WorkflowPageHostViewModel под рабочим процессом.
        /// </summary>
        /// <param name="aUIResponse">Ответ отправить в работу.</param>
        private void SendResponse(UIResponse aUIResponse)
        {
            // This is a one-shot gate: the first response disables every command, and later clicks
            // or child responses are dropped. This class sets the flag to true only in the
            // constructor.
            if (!AreUICommandsEnabled)
            {
                return;
            }

            AreUICommandsEnabled = false;

            var aEmptyOrErrorResponseMessage =
                "Отправка ответа для перехода по Workflow: " + Environment.NewLine +
                "Command: " + (aUIResponse.Command ?? "{Null}") + Environment.NewLine +
                "IsError: " + aUIResponse.IsError + Environment.NewLine;

            if (aUIResponse.IsError && aUIResponse.ErrorInfo != null)
            {
                aEmptyOrErrorResponseMessage += "ErrorInfo.ErrorId:" + (aUIResponse.ErrorInfo.ErrorId ?? "{Null}") +
                                                "ErrorInfo.Parameter:" +
                                                (aUIResponse.ErrorInfo.Parameter ?? "{Null}");
            }

            LoggerExtensions.WriteVerboseWithCode(aEmptyOrErrorResponseMessage, LoggerExtensions.EVENT_ID_UI_TRANSITIONS);

            var aWorkflowInstanceManager = ObjectFactory.GetInstance<IWorkflowInstanceManager>();

            var aWorkflow = aWorkflowInstanceManager.GetWorkflow(WorkflowInstanceId);

            // The response is queued to the instance and queue named in the original request.
            aWorkflow.EnqueueItem(ResponseQueueName, aUIResponse, null, null);
            
            // The child is notified only after the response is queued, and never for error
            // responses. A failure in the child's handling therefore cannot hold back the
            // transition.
            if (!aUIResponse.IsError)
            {
                NotifyViewModelAboutUICommand(aUIResponse.Command);
            }
        }

        /// <summary>
        /// Метод, вызывается для преобразования и упорядочения коллекции разрешенных
        /// команд в соответствующем порядке отображения и в Nedfinitions ICommand.
        /// </summary>
        /// <param name="aEnabledCommands">Коллекция строк, для которых
        /// команды позволяют обрабатывать в представлении.</param>
        /// <returns>Упорядоченная коллекция определения команд.</returns>
        private CommandCollection ConvertUICommands(IEnumerable<string> aEnabledCommands)
        {
            // Buttons come out in a fixed order (FINISH, NEXT, BACK, CANCEL, RETRY), whatever
            // order the request lists them in. Other names are dropped, and each name appears at
            // most once.
            var aConvertedCommands = new CommandCollection();

            // Порядок следовательности для нижних команд.
            TryAddRelayUICommand("FINISH", aEnabledCommands, aConvertedCommands);
            TryAddRelayUICommand("NEXT", aEnabledCommands, aConvertedCommands);
            TryAddRelayUICommand("BACK", aEnabledCommands, aConvertedCommands);
            TryAddRelayUICommand("CANCEL", aEnabledCommands, aConvertedCommands);
            TryAddRelayUICommand("RETRY", aEnabledCommands, aConvertedCommands);

            return aConvertedCommands;
        } // аMethod ConvertUICommands

        private void TryAddRelayUICommand(
            string aCommand,
            IEnumerable<string> aEnabledCommands,
            ICollection<ICommand> aCommands)
        {
            // Names are matched case-insensitively. The request's own spelling is kept as the
            // command name sent back to the workflow.
            var aFoundCommand = aEnabledCommands.FirstOrDefault(aUICommand => 
                aUICommand.Equals(aCommand, StringComparison.InvariantCultureIgnoreCase));

            if (String.IsNullOrEmpty(aFoundCommand))
            {
                return;
            }

            // The child can hide a command that the workflow enabled.
            if (!WorkflowViewModel.IsCommandVisible(aFoundCommand))
            {
                return;
            }

            var aUICommand = new RelayUICommand(
                    UICommandExecuted,
                    CanUICommandBeExecuted)
            {
                Text = GetLocalizedCommandText(aFoundCommand),
                UICommand = aFoundCommand,
                Dock = Dock.Right
            };

            aCommands.Add(aUICommand);
        }

        /// <summary>
        /// Метод вызывается для определения видимости команды по умолчанию.
        /// </summary>
        /// <param name="relayCommand">The RelayCommand to check if the containing
        /// view model can execute.</param>
        /// <returns>True or False if the command should be enabled or not.</returns>
        private bool CanUICommandBeExecuted(RelayUICommand relayCommand)
        {
            // NEXT also requires the child to be valid. CheckUICommandCanExecute receives the name
            // in upper case.
            if (!AreUICommandsEnabled)
            {
                return false;
            }

            var aCheckUICommand = WorkflowViewModel as ICheckUICommandCanExecute;
            var aCommand = relayCommand.UICommand.ToUpperInvariant();

            switch (aCommand)
            {
                case "NEXT":
                    return (WorkflowViewModel == null || WorkflowViewModel.IsValid) &&
                        (aCheckUICommand == null || aCheckUICommand.CheckUICommandCanExecute(aCommand));

                default:
                    return aCheckUICommand == null || aCheckUICommand.CheckUICommandCanExecute(aCommand);
            }
        } // аMethod CanUICommandBeExecuted

        /// <summary>
        /// Метод вызывается для обработки UI-команды.
        /// </summary>
        /// <param name="aRelayCommand">The RelayCommand to invoke.</param>
        private void UICommandExecuted(RelayUICommand aRelayCommand)
        {
            // The check is repeated because Execute can be invoked without a prior CanExecute
            // query.
            if (!CanUICommandBeExecuted(aRelayCommand))
            {
                return;
            }

            try
            {
                // Если выбрана команда "FINISH", то просто закриваем приложение 
                if ("FINISH".Equals(aRelayCommand.UICommand, StringComparison.InvariantCultureIgnoreCase))
                {
                    // FINISH closes the application without sending anything to the workflow.
                    Application.Current.Shutdown();
                }
                else
                {
                    SendCommandAsResponse(aRelayCommand.UICommand);
                }
            }

            // We catch every possible exception.
            catch (Exception aException)
            {
                // Every exception, including the IxleLixException raised by the notification
                // step, goes to the core-layer handler here.
                ExceptionHandlingPolicy.HandleCoreLayerException(aException);
            }
        }

        /// <summary>
        /// Метод вызывается для уведомления модели представления о выполнении UI-команды.
        /// </summary>
        private void NotifyViewModelAboutUICommand(string aUICommand)
        {
            var aNotifyUICommandExecuted = WorkflowViewModel as INotifyUICommandExecuted;
            
            if (aNotifyUICommandExecuted == null)
            {
                return;
            }

            try
            {
                // Only InvalidOperationException is wrapped into a IxleLixException with a
                // user-facing message. Other exceptions pass through unchanged.
                aNotifyUICommandExecuted.NotifyUICommandExecuted(aUICommand);
            }
            catch (InvalidOperationException aException)
            {
                // Преобразуем поймаемое исключние типа InvalidOperationException
                // в исключение типа IxleLixException для последующего
                // отображения в UI для конечного пользователя
                throw new IxleLixException(Ixtanix.IxleLix.Resources.Localizable.WorkflowPageHostViewModelUICommandNotificationError, aException);
            }
        }

        #endregion // Private Methods       
       
        /// <summary>
        /// Указывает, что команда UI-команда активна или нет.
        /// <value>True - команда активна, False - команда неактивна.</value>
        /// </summary>
        private bool mAreUICommandsEnabled;

        /// <summary>
        /// DataTemplate для представить контент с помощью
        /// контейнера.
        /// </summary>
        private DataTemplate mContentTemplate;

        private string mHeader;

        private string mSubHeader;
        
        /// <summary>
        /// Bindable коллекции переданных UI-команд от контейнера
        /// </summary>
        private CommandCollection mUICommands;
        
        /// <summary>
        /// WorkflowViewModel, представляет ViewModel для представить в
        /// workflow.
        /// </summary>
        private ViewModelBase mWorkflowViewModel;
    }
}
