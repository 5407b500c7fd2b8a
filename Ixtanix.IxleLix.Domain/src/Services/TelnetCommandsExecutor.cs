using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.Services
{
    /// <summary>
    /// Задает тип обратного вызова, который вызывается, когда закончено выполнение команды.
    /// </summary>
    /// <param name="aResult">Экземпляр <see cref="TelnetCommandExecutorAsyncResult"/>, который содержит данные 
    /// о событии, которое произошло до или во время выполнения одной команды в коллекции.</param>
    public delegate void TelnetCommandsExecutorAsyncCallback(TelnetCommandExecutorAsyncResult aResult);

    /// <summary>
    /// Обеспечивает последовательное выполнение коллекции данных команд.
    /// </summary>
    public sealed class TelnetCommandsExecutor
    {
        private readonly object mSyncRoot = new object();
        private readonly AutoResetEvent mWaitHandle = new AutoResetEvent(false);

        private List<ITelnetCommand> mCommands;
        private int mRetryCount;
        private bool mIsRunning;
        private bool mDoAbortThread;
        private Thread mExecutionThread;

        /// <summary>
        /// Возвращает или задаёт количество возможных попыток в случае возникновения исключения при выполнении команды.
        /// </summary>
        public int RetryCount
        {
            get { return mRetryCount; }
            set { mRetryCount = value; }
        }
        
        /// <summary>
        /// Возвращает значение, показывающее состояние выполнения команды.
        /// </summary>
        public bool IsRunning
        {
            get { return mIsRunning; }
            set { mIsRunning = value; }
        }

        /// <summary>
        /// Возвращает коллекцию команд.
        /// </summary>
        public List<ITelnetCommand> Commands
        {
            get { return mCommands ?? (mCommands = new List<ITelnetCommand>()); }
        }
        
        /// <summary>
        /// Запускает выполнение группы команд.
        /// </summary>
        /// <param name="aCallback">Ссылка на метод обратного вызова, выполняющийся после выполнения команды.</param>
        /// <param name="aAsyncState">Пользовательские данные, которые могут использоваться для определения коллекции команд
        /// в обратном вызове.</param>
        public void BeginCommandsExecution(TelnetCommandsExecutorAsyncCallback aCallback, object aAsyncState)
        {
            lock (mSyncRoot)
            {
                if (IsRunning) throw new InvalidOperationException("TelnetCommandsExecutor is already running");
                if (0 == Commands.Count) throw new InvalidOperationException("There are no commands to execute");
                IsRunning = true;
            }

            mDoAbortThread = false;
            mExecutionThread = new Thread(ExecutorThread) {Name = "TelnetCommandExecutor ExecutorThread"};
            mExecutionThread.SetApartmentState(ApartmentState.STA);
            mExecutionThread.Start(new[] { aCallback, aAsyncState });
        }

        /// <summary>
        /// Прерывает выполнение всех команд в коллекции.
        /// </summary>
        public bool AbortExecution()
        {
            mDoAbortThread = true;
            if (!mWaitHandle.WaitOne(1000))
            {
                // Пробуем прервать поток "жестко" в том случае, если он по какой-либо причине "завис"
                // или же выполняется в течение долгого времени. 

                var tThread = mExecutionThread;
                if (tThread == null)
                {
                    return true;
                }
                tThread.Abort("AbortExecution");
                if (!mWaitHandle.WaitOne(500))
                {
                    return false;
                }
            }
            return true;
        }

        // Выполняет группу команд. Метод выполняется в отдельном потоке.
        private void ExecutorThread(object aArguments)
        {
            mWaitHandle.Reset();
            try
            {
                var tArguments = (Object[])aArguments;
                var tCallback = (TelnetCommandsExecutorAsyncCallback)tArguments[0];
                var tAsyncState = tArguments[1];

                var tCommandsNumber = Commands.Count;
                var tExecutionComplete = false;
                for (int i = 0; i < tCommandsNumber; ++i)
                {
                    // Проверяем, не была ли получена команда на прерывания выполнения потока извне
                    if (mDoAbortThread)
                    {
                        //Очистку коллекции команд делать не нужно, т.к. выполнение прервано принудительно 
                        //и состояние выполнения команд может быть не определено.

                        return;
                    }
                    var tCommand = Commands[i];

                    //Выполняем очередную команду
                    var tSuccess = false;
                    var tRetryCounter = 0;
                    Exception tCaughtException = null;
                    string tCommandResult = null;
                    //Пытаемся выполнить команду RetryCount раз
                    do
                    {
                        tSuccess = false;
                        tCaughtException = null;
                        tCommandResult = null;
                        try
                        {
                            tCommand.Execute();
                            tSuccess = true;
                        }
                        // Обрабатываем исключение, сгенерированное классом TelnetCommand как результат ожидания вывода из  
                        // потока Telnet
                        catch (TelnetLineCommandTimeOutException e)
                        {
                            tCaughtException = e;
                        }
                        catch (TelnetClientException e)
                        {
                            tCaughtException = e;
                        }
                        catch (DeviceCommandingException e)
                        {
                            tCaughtException = e;
                        }
                        
                        tRetryCounter++;
                    } while (!tSuccess && (tRetryCounter < RetryCount));

                    if ((i == tCommandsNumber - 1) || (tCaughtException != null))
                    {
                        tExecutionComplete = true;
                    }

                    TelnetCommandExecutorAsyncResult tResult = new TelnetCommandExecutorAsyncResult(this, tAsyncState,
                        tExecutionComplete, tCommand, tSuccess, tCaughtException, tCommandResult, i, tCommandsNumber);

                    tCallback(tResult);

                    //Прерываем дальнейшее выполнение коллекции команд в случае ошибки
                    //(исключения) выполнения одной из них
                    if (tCaughtException != null)
                    {
                        break;
                    }
                }
            }
            catch (ThreadAbortException e)
            {
                Trace.WriteLine("TelnetCommandsExecutor going to abort. ThreadAbortException has been catch: " + e.Message);
                ExceptionHandlingPolicy.LogException(e);
                if ((e.ExceptionState as string) != "AbortExecution")
                {
                    throw;
                }
            }
            finally
            {
                mExecutionThread = null;
                IsRunning = false;
                mWaitHandle.Set();
            }
        }

        /// <summary>
        /// Получает или устанавливает признак того, должно ли быть прервано выполнение потока.
        /// </summary>
        private bool DoAbortThread
        {
            get { return mDoAbortThread; }
            set { mDoAbortThread = value; }
        }

        /// <summary>
        /// Получает или задает объект Thread, в рамках которого выполняются команды.
        /// </summary>
        private Thread ExecutionThread
        {
            get { return mExecutionThread; }
            set { mExecutionThread = value; }
        }
    }
}
