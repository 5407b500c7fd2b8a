using System;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Model;
using System.Threading;
using System.Runtime.CompilerServices;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Domain.StateRoutines
{
  /// <summary>
  /// Базовый класс для ожидающих процедур конечного автомата.
  /// </summary>
  [Serializable]
  public abstract class StateRoutineBase : IStateRoutine, IServiceProviderContainer
  {
    private ProgressModel mProgress;
    private string mResult;
    private IServiceProvider mServiceProvider;

    #region IStateRoutine realization

    public abstract void BeginExecution();
    
    #endregion
    #region IServiceProviderContainer realization

    public ProgressModel Progress {
      get => mProgress;
      set => mProgress = value;
    }

    public string Result {
      get => mResult;
      protected set => mResult = value;
    }

    public event EventHandler<StateRoutineCompletedEventArgs> ExecutionCompleted
    {
      // Synchronized locks on the instance, so adding and removing handlers from several threads
      // cannot lose a subscription.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { mExecutionCompleted += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { mExecutionCompleted -= value; }
    }

    public IServiceProvider ServiceProvider {
      get => mServiceProvider;
      set => mServiceProvider = value;
    }

    #endregion

    #region Notifications

    protected internal delegate void ExecuteWithExceptionNotificationDelegate();


    /// <summary>
    /// Throws on null or empty, so a routine can never complete with a blank result. Without a
    /// service provider the result is not stored in Result and no response is sent, but subscribers
    /// to ExecutionCompleted are still notified.
    /// </summary>
    protected void NotifyCompleted(string aResult)
    {
      if (string.IsNullOrEmpty(aResult))
        throw new ArgumentNullException("aResult", "Результат выполнения процедуры не задан.");

      if (ServiceProvider != null)
      {
        Result = aResult;

        var lResponseService = ServiceProvider.GetService(typeof(IStateRoutineResponseService))
          as IStateRoutineResponseService;
        if (lResponseService != null)
          lResponseService.SendResponse(this, aResult);
      }

      OnExecutionCompleted(this, new StateRoutineCompletedEventArgs(aResult));
    }

    /// <summary>
    /// Enum results are passed through here and sent as their member names, for example Successful
    /// or TelnetClientError. A null argument throws NullReferenceException before the string
    /// overload is reached.
    /// </summary>
    protected void NotifyCompleted(object aResult)
    {
      NotifyCompleted(aResult.ToString());
    }

    /// <summary>
    /// Requires Result to be set first, otherwise it throws InvalidOperationException.
    /// </summary>
    protected void NotifyCompleted()
    {
      if (string.IsNullOrEmpty(Result))
        throw new InvalidOperationException("Значение свойства Result должно быть задано.");
      
      NotifyCompleted(Result);
    }

    /// <summary>
    /// Оповещает об исключении, возникшем в рамках процедуры.
    /// </summary>
    /// <param name="aException"></param>
    protected virtual void OnUnhandledException(Exception aException)
    {
      if (ServiceProvider == null)
        return;

      var lResponseService = ServiceProvider.GetService(typeof(IStateRoutineResponseService))
        as IStateRoutineResponseService;
      if (lResponseService != null)
        lResponseService.NotifyStateRoutineUnhandledException(this, aException);
    }

    /// <summary>
    /// Выполняет делегат и перехватывает ошибки выполнения, если таковы возникли.
    /// </summary>
    /// <param name="aNotificationDelegate">
    /// Делегат для выполнения.
    /// </param>
    /// <remarks>
    /// При перехвате исключения метод <see cref="OnUnhandledException"/> 
    /// будет вызван с параметром типа <see cref="Exception"/> равному
    /// исключению, что было поймано.
    /// </remarks>
    protected internal void ExecuteWithExceptionNotification(ExecuteWithExceptionNotificationDelegate aNotificationDelegate)
    {
      if (aNotificationDelegate == null)
        throw new ArgumentNullException("aNotificationDelegate");

      try
      {
        aNotificationDelegate();
      }
      // Исключения, вызванные abort-ом потока, не перехватываем
      catch (ThreadAbortException) { }
      catch (Exception exception)
      {
        OnUnhandledException(exception);
      }
    }

    /// <summary>
    /// Starting with an empty handler lets OnExecutionCompleted invoke mExecutionCompleted without a null check,
    /// even when no one has subscribed.
    /// </summary>
    private EventHandler<StateRoutineCompletedEventArgs> mExecutionCompleted =
      (sender, args) => { };

    private void OnExecutionCompleted(object aSender, StateRoutineCompletedEventArgs aEventArgs)
    {
      mExecutionCompleted(aSender, aEventArgs);
    }

    #endregion

    protected StateRoutineBase() { }
  }
}
