namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;

    /// <summary>
    /// Сервис для уведомления конечного автомата об успешном завершении выполнения подпрограммы.
    /// </summary>
    public interface IStateRoutineResponseService
    {
        /// <summary>
        /// aCommand is the command the state machine receives as the routine's result.
        /// </summary>
        void SendResponse(IStateRoutine aSender, string aCommand);

        /// <summary>
        /// Уведомляет конечный автомат о непредвиденном исключении, возникшем при выполнении подпрограммы.
        /// </summary>
        /// <param name="aSender">
        /// Ссылка на объект текущего экземпляра подпрограммы.
        /// </param>
        /// <param name="aException">
        /// Необработанное непредвиденное исключение, возникшее при выполнении подпрограммы.
        /// </param>
        void NotifyStateRoutineUnhandledException(IStateRoutine aSender, Exception aException);
    }
}
