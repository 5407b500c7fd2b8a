/*
 * Reads from the device over Telnet whether HomePlug is switched on and what network key (NMK) it
 * uses, and publishes them as OutHomePlugIsTurnedOn and OutHomePlugNMK. BeginExecution registers
 * an Executing progress item with Progress. Start then runs Configure on a new STA thread wrapped
 * in ExecuteWithExceptionNotification. Configure connects if needed, runs the status command and
 * then the NMK command on the shared TelnetClient, and normalises their variables into the two
 * output properties. Success and a TelnetClientException both end in OnConfigurationFinished,
 * which sets the final progress status and calls NotifyCompleted with a RoutineResult.
 */
using System;
using System.Threading;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug;
using System.Diagnostics;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Homeplug
{
    /// <summary>
    /// Выполняет полчуние базовых параметров соединения HomePlug (включение и ключ домашней сети).
    /// </summary>
    [StateRoutineResults(typeof(RoutineResult))]
    public class GetHomePlugBaseParametersStateRoutine : DeviceOperationStateRoutine
    {
        #region Private variables declarations
        /// <summary>
        /// Ссылка на поток конфигурирования.
        /// </summary>
        private Thread _configureThread;
        /// <summary>
        /// Элемент, используемый для отображения информации о текущем выполняемом действии в интерфейсе пользователя.
        /// </summary>
        private ProgressItem _ProgressItem;
        #endregion

        #region Events declarations
        /// <summary>
        /// Результат выполнения.
        /// </summary>
        public enum RoutineResult
        {
            /// <summary>
            /// Конфигурирование завершилась неудачей, так как потеряно сетевое подключение.
            /// </summary>
            ErrDeviceConnectionLost,
            /// <summary>
            /// Переконфигурация HomePlug успешно завершилась.
            /// </summary>
            Successful
        }
        #endregion
        
        #region AsyncDeviceOperationStateRoutine Members
        /// <summary>
        /// <para><seealso cref="AsyncDeviceOperationStateRoutine.BeginExecution" /></para>
        /// </summary>
        public override void BeginExecution()
        {
            ProgressItem = new ProgressItem()
            {
                Text = Localizable.UIProgressGetHomePlugBaseParameters,
                Status = ProgressItemStatusEnum.Executing
            };

            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = ProgressItem.Text;
                Progress.StartProgress();
            }

            // The progress item is built before the worker starts, so OnConfigurationFinished on
            // that thread always finds it when writing the final status.
            Start();
        }
        #endregion

        #region Core logic
        // Метод конфигурирует устройство.
        private void Start()
        {
            // Exceptions that Configure does not catch itself propagate into
            // ExecuteWithExceptionNotification, which this lambda wraps around it.
            _configureThread = new Thread(() =>
            {
                ExecuteWithExceptionNotification(new ExecuteWithExceptionNotificationDelegate(Configure));
            });
            // Установка STA тут обязательна.
            // Без STA ошибка System.Runtime.Interop.ComException (0x8001010E): Вызванный метод вызван из неправильного потока.
            _configureThread.SetApartmentState(ApartmentState.STA);
            // Start returns at once, and completion is signalled later from this thread through
            // NotifyCompleted, not by BeginExecution.
            _configureThread.Start();
        }

        /// <summary>
        /// Конфигурирует устройство.
        /// </summary>
        private void Configure()
        {
            // Both commands are created outside the try, so a failure in CreateCommand is not
            // turned into ErrDeviceConnectionLost.
            TelnetCommand getHomePlugStatusCommand = (TelnetCommand)CommandFactory.CreateCommand("GET_HOMEPLUG_ON_STATUS");
            TelnetCommand getHomePlugNmkCommand = (TelnetCommand)CommandFactory.CreateCommand("GET_HOMEPLUG_NMK");
            try 
            {
                // The connection is opened only when it is not already alive, so an existing
                // session on the shared TelnetClient is reused.
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }

                getHomePlugStatusCommand.TelnetClient = TelnetClient;
                getHomePlugNmkCommand.TelnetClient = TelnetClient;

                // The status command runs before the NMK command; if the first throws, the second
                // never runs and neither output property changes.
                getHomePlugStatusCommand.Execute();
                getHomePlugNmkCommand.Execute();

                String homePlugStatus = getHomePlugStatusCommand.Variables["STATUS_ON"].Value;
                String homePlugNmk = getHomePlugNmkCommand.Variables["NMK"].Value;
                if (String.IsNullOrEmpty(homePlugStatus))
                {
                    // An empty status is replaced by "OFF", which bool.TryParse rejects, so a
                    // missing value reads as turned off.
                    homePlugStatus = "OFF";
                }
                Boolean isOn;
                // bool.TryParse accepts only true or false in any letter case, so "TRUE" gives
                // true, while "ON" or "1" fails and falls to false.
                if (bool.TryParse(homePlugStatus, out isOn))
                {
                    if (isOn)
                    {
                        OutHomePlugIsTurnedOn = true;
                    }
                    else
                    {
                        OutHomePlugIsTurnedOn = false;
                    }
                }
                else
                {
                    OutHomePlugIsTurnedOn = false;
                }
                // A null or empty NMK is stored as String.Empty, so after success OutHomePlugNMK
                // is never null.
                if (!String.IsNullOrEmpty(homePlugNmk))
                {
                    OutHomePlugNMK = homePlugNmk;
                }
                else
                {
                    OutHomePlugNMK = String.Empty;
                }

                // Reached only after both commands ran and both outputs were set.
                OnConfigurationFinished(RoutineResult.Successful);
            }
            catch (TelnetClientException exc)
            {
                Trace.WriteLine("RestartDeviceAndWaitStateRoutine Exception raised on executing restart command: " + exc.Message);
                // The exception is logged and reported as a lost connection instead of propagating
                // to ExecuteWithExceptionNotification.
                ExceptionHandlingPolicy.LogException(exc);
                OnConfigurationFinished(RoutineResult.ErrDeviceConnectionLost);
            }
        }

        /// <summary>
        /// Включен ли HomePlug на устройстве.
        /// </summary>
        public bool OutHomePlugIsTurnedOn { get; private set; }
        /// <summary>
        /// Установка NMK сети.
        /// </summary>
        public String OutHomePlugNMK { get; private set; }

        /// <summary>
        /// Элемент, используемый для отображения информации о текущем выполняемом действии в интерфейсе пользователя.
        /// </summary>
        private ProgressItem ProgressItem
        {
            get { return _ProgressItem; }
            set { _ProgressItem = value; }
        }

        /// <summary>
        /// Every result other than ErrDeviceConnectionLost, Successful included, marks the item
        /// Succeeded. NotifyCompleted follows the status update, so listeners see the final status.
        /// </summary>
        private void OnConfigurationFinished(RoutineResult result)
        {
            switch (result)
            {
                case RoutineResult.ErrDeviceConnectionLost:
                    ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
                    break;
                default:
                    ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                    break;
            }
            NotifyCompleted(result);
        }
        #endregion
    }

}
