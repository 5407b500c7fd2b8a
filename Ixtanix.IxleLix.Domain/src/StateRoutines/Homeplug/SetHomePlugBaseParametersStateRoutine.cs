using System;
using System.Threading;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug;
using System.Diagnostics;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Homeplug
{
    /// <summary>
    /// Выполняет изменение базовых параметров соединения HomePlug (включение и ключ домашней сети).
    /// </summary>
    [StateRoutineResults(typeof(RoutineResult))]
    public class SetHomePlugBaseParametersStateRoutine : DeviceOperationStateRoutine
    {
        #region Private variables declarations
        /// <summary>
        /// Ссылка на поток конфигурирования.
        /// </summary>
        private Thread mConfigureThread;
        /// <summary>
        /// Элемент, используемый для отображения информации о текущем выполняемом действии в интерфейсе пользователя.
        /// </summary>
        private ProgressItem _ProgressItem;
        #endregion

        #region Private properties
        /// <summary>
        /// Элемент, используемый для отображения информации о текущем выполняемом действии в интерфейсе пользователя.
        /// </summary>
        private ProgressItem ProgressItem
        {
            get { return _ProgressItem; }
            set { _ProgressItem = value; }
        }
        #endregion
        
        #region Public properties
        /// <summary>
        /// Включен ли HomePlug на устройстве.
        /// </summary>
        public bool HomePlugIsTurnedOn { get; set; }

        /// <summary>
        /// Установка NMK сети.
        /// </summary>
        public String HomePlugNMK { get; set; }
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
                Text = Localizable.UIProgressSetHomePlugBaseParameters,
                Status = ProgressItemStatusEnum.Executing
            };

            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
                Progress.Text = ProgressItem.Text;
                Progress.StartProgress();
            }

            Start();
        }
        #endregion

        #region Core logic
        // Метод конфигурирует устройство.
        private void Start()
        {
            // Connection and command work runs on its own STA thread; see the note below about the
            // COM error.
            mConfigureThread = new Thread(() => ExecuteWithExceptionNotification(new ExecuteWithExceptionNotificationDelegate(Configure)));
            // Установка STA тут обязательна.
            // Без STA ошибка System.Runtime.Interop.ComException (0x8001010E): Вызванный метод вызван из неправильного потока.
            mConfigureThread.SetApartmentState(ApartmentState.STA);
            mConfigureThread.Start();
        }

        /// <summary>
        /// Конфигурирует устройство.
        /// </summary>
        private void Configure()
        {
            TelnetCommand setHomePlugOnStatusCommand = (TelnetCommand)CommandFactory.CreateCommand("SET_HOMEPLUG_ON_STATUS");
            // Sends "TRUE" or "FALSE", the upper-cased form of bool.ToString().
            setHomePlugOnStatusCommand["STATUS_ON"] = HomePlugIsTurnedOn.ToString().ToUpper();

            // Created only when HomePlug is being turned on.
            TelnetCommand setHomePlugNMKCommand = null;
            try
            {
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }
                
                setHomePlugOnStatusCommand.TelnetClient = TelnetClient;
                // The on/off status is sent first. When switching off, it is the only command and
                // the key is left unchanged.
                setHomePlugOnStatusCommand.Execute();

                if (HomePlugIsTurnedOn)
                {
                    setHomePlugNMKCommand = (TelnetCommand)CommandFactory.CreateCommand("SET_HOMEPLUG_NMK");
                    // HomePlugNMK is not checked; a null key is passed to the command as is.
                    setHomePlugNMKCommand["NMK"] = HomePlugNMK;
                    setHomePlugNMKCommand.TelnetClient = TelnetClient;
                    setHomePlugNMKCommand.Execute();
                }
            }
            catch (TelnetClientException exc)
            {
                // Only TelnetClientException is caught here. Any other failure goes to the
                // thread's exception wrapper, and OnConfigurationFinished is not called for it.
                Trace.WriteLine("SetHomePlugBaseParametersStateRoutine Exception raised on executing restart command: " + exc.Message);
                ExceptionHandlingPolicy.LogException(exc);
                OnConfigurationFinished(RoutineResult.ErrDeviceConnectionLost);
                return;
            }

            OnConfigurationFinished(RoutineResult.Successful);
        }
        /// <summary>
        /// Вызывается после того, как конфигурирование завершилось.
        /// </summary>
        /// <param name="aResult"></param>
        private void OnConfigurationFinished(RoutineResult aResult)
        {
            // Every result except ErrDeviceConnectionLost counts as success for the progress item.
            switch (aResult)
            {
                case RoutineResult.ErrDeviceConnectionLost:
                    ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
                    NotifyCompleted(aResult);
                    break;
                default:
                    ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                    NotifyCompleted(aResult);
                    break;
            }
        }
        #endregion
    }
}
