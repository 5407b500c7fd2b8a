using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using System.Diagnostics;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Homeplug
{
    /// <summary>
    /// Выполняет изменение параметров соединения HomePlug.
    /// </summary>
    [StateRoutineResults(typeof(RoutineResult))]
    public class SetHomePlugDAKsStateRoutine : DeviceOperationStateRoutine
    {
        #region Private variables declarations
        /// <summary>
        /// Максимальное количество попыток который будет делать роутер чтобы привязать устройство в домашнюю сеть.
        /// </summary>
        private const int SET_DAK_TRIES_COUNT = 2;

        /// <summary>
        /// Интервал между попытками подключить устройство к домашней сети в миллисекундах.
        /// </summary>
        private const Int32 SET_DAK_TRIES_INTERVAL = 20000;

        /// <summary>
        /// Ссылка на поток конфигурирования.
        /// </summary>
        private Thread _configureThread;
        /// <summary>
        /// Элемент, используемый для отображения информации о текущем выполняемом действии в интерфейсе пользователя.
        /// </summary>
        private ProgressItem _ProgressItem;

        /// <summary>
        /// Both inputs must be set before BeginExecution, which throws if either is null.
        /// </summary>
        private List<DAKDevice> _DAKDevices = null;
        private String _HomePlugNMK = null;
        #endregion

        #region Public properties
        /// <summary>
        /// Устройства, которые необходимо привязать в домашнюю сеть.
        /// </summary>
        public List<DAKDevice> DAKDevices
        {
            get { return _DAKDevices; }
            set { _DAKDevices = value; }
        }
        /// <summary>
        /// Установленный сетевой ключ домашней сети.
        /// </summary>
        public String HomePlugNMK
        {
            get { return _HomePlugNMK; }
            set { _HomePlugNMK = value; }
        }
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

        #region Events declarations
        /// <summary>
        /// Результат выполнения.
        /// </summary>
        public enum RoutineResult
        {
            /// <summary>
            /// Переконфигурация HomePlug роутера завершилась неудачей, так как потеряно сетевое подключение.
            /// </summary>
            ErrDeviceConnectionLost,
            /// <summary>
            /// Переконфигурация HomePlug роутера завершилась успешно.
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
            // Checked on the calling thread, so a missing input fails synchronously instead of on
            // the worker thread.
            if (DAKDevices == null)
            {
                throw new InvalidOperationException("DAKDevices must not be null");
            }
            if (HomePlugNMK == null)
            {
                throw new InvalidOperationException("HomePlugNMK must not be null.");
            }

            ProgressItem = new ProgressItem()
            {
                Text = Localizable.UIProgressSetHomePlugDAKs,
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
            // Blocks the worker for up to SET_DAK_TRIES_COUNT sleeps per device, so it runs off
            // the calling thread.
            _configureThread = new Thread(() => ExecuteWithExceptionNotification(new ExecuteWithExceptionNotificationDelegate(Configure)));
            // Установка STA тут обязательна.
            // Без STA ошибка System.Runtime.Interop.ComException (0x8001010E): Вызванный метод вызван из неправильного потока.
            _configureThread.SetApartmentState(ApartmentState.STA);
            _configureThread.Start();
        }

        /// <summary>
        /// Конфигурирует устройство.
        /// </summary>
        private void Configure()
        {
            // One command object is reused for every device; its variables are overwritten at the
            // start of each device iteration.
            TelnetCommand addHomePlugDakCommand = (TelnetCommand)CommandFactory.CreateCommand("ADD_HOMEPLUG_DAK");
            try 
            {
                if (!TelnetClient.IsConnectionAlive)
                {
                    TelnetClient.Connect();
                }
            }
            catch (TelnetClientException exc)
            {
                Trace.WriteLine("RestartDeviceAndWaitStateRoutine Exception raised on executing restart command: " + exc.Message);
                // Only a failed connection gives ErrDeviceConnectionLost; failures for individual
                // devices do not.
                OnConfigurationFinished(RoutineResult.ErrDeviceConnectionLost);
                return;
            }

            addHomePlugDakCommand.TelnetClient = TelnetClient;

            foreach (DAKDevice dakDevice in DAKDevices)
            {
                // Перед отправкой информации в каждое устройство меняем его статус на Offline, чтобы был объект для сравнения результата.
                dakDevice.State = DAKDeviceStateEnum.Offline;
                // Задаем сетевой ключ, диапазон устройств и реузльтат выполнения действия.
                addHomePlugDakCommand["NMK"] = HomePlugNMK;
                // DAK text comes from DAKCode.ToString(), so its format depends on DAKCode's type.
                addHomePlugDakCommand["DAK"] = dakDevice.DAKCode.ToString();
                // Resets the result from the previous device, so a TRUE left over from it cannot
                // be read as success for this device.
                addHomePlugDakCommand["RESULT"] = "FALSE";

                // Each device gets up to SET_DAK_TRIES_COUNT + 1 attempts. With 2 retries and
                // 20000 ms waits, a device that never joins costs 3 attempts and 40 s of sleep.
                int tries = 0;
                while (true)
                {
                    // Выполняем цикл до успешного выполнения команд или до тех пор пока количество попыток не достигло значения SET_DAK_TRIES_COUNT.
                    try
                    {
                        // Telnet client errors are swallowed and count as a failed attempt, which
                        // leads to a retry.
                        addHomePlugDakCommand.Execute();

                    }
                    catch (TelnetClientException exTelnetClient)
                    {
                    }

                    // Если команду выполнил успешно, то записываем состояние устройства Online и выходим из цикла.
                    if (addHomePlugDakCommand["RESULT"] != null)
                    {
                        // Boolean.Parse throws on text other than true or false (any letter case).
                        // That exception is not caught here and escapes to the worker's exception
                        // wrapper.
                        if (Boolean.Parse(addHomePlugDakCommand["RESULT"]))
                        {
                            dakDevice.State = DAKDeviceStateEnum.Online;
                            break;
                        }
                    }
                    // Если попытка была неудачной, то проверяем количество попыток и если оно не достигло SET_DAK_TRIES_COUNT - баранку!
                    // Спим некоторое время, чтобы устройство обработало информацию и делаем попытку добавить его в домашнюю сеть,
                    // иначе выходим из цикла с результатом устройство в сети недоступно.
                    if (tries < SET_DAK_TRIES_COUNT)
                    {
                        System.Threading.Thread.Sleep(SET_DAK_TRIES_INTERVAL);
                        tries++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            
            // Reported as Successful even when some devices stayed Offline; each device's outcome
            // is only in its State.
            OnConfigurationFinished(RoutineResult.Successful);
        }
        /// <summary>
        /// Вызывается после того, как конфигурирование завершилось.
        /// </summary>
        /// <param name="result"></param>
        private void OnConfigurationFinished(RoutineResult result)
        {
            // Any result other than Successful marks the progress item as failed.
            ProgressItem.Status = result != RoutineResult.Successful
                ? ProgressItemStatusEnum.FailedWithError
                : ProgressItemStatusEnum.Succeeded;
            NotifyCompleted(result);
        }
        #endregion
    }
}
