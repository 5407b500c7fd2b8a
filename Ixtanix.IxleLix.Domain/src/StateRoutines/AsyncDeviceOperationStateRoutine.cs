using System;
using Ixtanix.IxleLix.Domain.Model;
using System.Threading;

using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;

namespace Ixtanix.IxleLix.Domain.StateRoutines
{
  /// <summary>
  /// Базовый класс для асинхронных процедур работы с устройством 
  /// посредством посылки команд через telnet-клиент.
  /// </summary>
  [Serializable]
  [StateRoutineResults(typeof(StateRoutineResult))]
  public abstract class AsyncDeviceOperationStateRoutine : DeviceOperationStateRoutine
  {
    /// <summary>
    /// Результаты выполнения процедуры.
    /// </summary>
    public enum StateRoutineResult
    {
      /// <summary>
      /// Успешное выполнение.
      /// </summary>
      Success,

      /// <summary>
      /// Возникла ошибка при выполнении (исключение, некорректные
      /// ответы устройства и т.д.).
      /// </summary>
      FailedWithError,

      /// <summary>
      /// Потеряна связь с устройством по Telnet.
      /// </summary>
      TelnetClientError
    }

    private ProgressItem mProgressItem;
    private Thread mWorkingThread;

    protected abstract void PrepareProgressItems();

    /// <summary>
    /// Sealed so that every asynchronous routine prepares its progress before the worker thread
    /// starts. BeginExecution returns immediately, and completion arrives later from the worker
    /// thread.
    /// </summary>
    public sealed override void BeginExecution()
    {
      // Подготавливаем прогресс и запускаем..
      PrepareProgressItems();
      StartProgress();

      // Процедуры являются асинхронными, из-за потенциально длительных операций.
      PrepareWorkingThread();
      WorkingThread.Start();
    }

    protected abstract void DoWorkload();

    protected ProgressItem ProgressItem {
      get => mProgressItem;
      set => mProgressItem = value;
    }

    /// <summary>
    /// Метод вызывается в случае возникновения исключительной ситуации
    /// при выполнении процедуры.
    /// </summary>
    /// <param name="aException">
    /// Объект исключения.
    /// </param>
    /// <returns>
    /// Если возвращается <code>false</code>, то исключение не было обработано
    /// и обрабатывается методом базового класса.
    /// </returns>
    protected virtual bool HandleException(Exception aException)
    {
      if (aException as TelnetClientException != null)
      {
        if (ProgressItem != null)
          ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        NotifyCompleted(StateRoutineResult.TelnetClientError);
        return true;
      }

      if (ProgressItem != null)
        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
      NotifyCompleted(StateRoutineResult.FailedWithError);

      return true;
    }

    protected virtual void StartProgress()
    {
      if (Progress != null)
        Progress.StartProgress();
    }

    protected void SetProgressCompletedText(int aCompletedCount, int aOverallCount)
    {
      if (Progress == null)
        return;

      // A zero or negative total counts as fully done. For example, 3 of 8 gives 0.375, which is
      // truncated to 37 percent. The checked cast throws only if the ratio is wildly out of range.
      double lCompletedRatio = (aOverallCount > 0) ? (double)aCompletedCount / (double)aOverallCount : 1.0;
      int lCompletedPercent = checked((int)Math.Truncate(lCompletedRatio * 100.0));
      string lProgressText = string.Format(
        Localizable.UIProgressExecutingTelnetCommandsPercentCompletedProgressText,
        lCompletedPercent);
      Progress.Text = lProgressText;
    }

    private Thread WorkingThread {  
      get => mWorkingThread;
      set => mWorkingThread = value;
    }
  
    private void PrepareWorkingThread()
    {
      // The outer wrapper catches whatever escapes WorkingThreadExecute, including exceptions
      // thrown by HandleException itself. Without it, those exceptions would terminate the
      // process.
      WorkingThread = new Thread(
        () => ExecuteWithExceptionNotification(WorkingThreadExecute)
      );
      // STA apartment and background mode: the thread does not keep the application alive at exit.
      WorkingThread.SetApartmentState(ApartmentState.STA);
      WorkingThread.IsBackground = true;
      WorkingThread.Name = string.Format("Процедура {0}.", GetType().FullName);
    }

    private void WorkingThreadExecute()
    {
      //
      // IMPORTANT!
      //
      // See Also:  Unhandled exception policy
      //
      // According to MSDN:
      // "<...> However, any exceptions thrown that occur in threads
      // other than the initial thread CANNOT be caught and must 
      // be caught in those threads."
      //
      // Необработанное исключение передаётся в OnUnhandledException.
      //

      try
      {
        // Reconnects lazily; a failed Connect is routed through HandleException like any workload
        // error.
        if (!TelnetClient.IsConnectionAlive)
          TelnetClient.Connect();
        DoWorkload();
      }
      catch (Exception exception)
      {
        bool lExceptionHandled = HandleException(exception);
        if (!lExceptionHandled)
          OnUnhandledException(exception);
      }
    }
  }
}
