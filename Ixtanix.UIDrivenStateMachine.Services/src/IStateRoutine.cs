namespace Ixtanix.UIDrivenStateMachine.Services
{
    /// <summary>
    /// Интерфейс подпрограммы, вызываемой из конечного автомата.
    /// </summary>
    public interface IStateRoutine
    {
        /// <summary>
        /// Запускает выполнение подпрограммы.
        /// </summary>
        void BeginExecution();
    }
}
