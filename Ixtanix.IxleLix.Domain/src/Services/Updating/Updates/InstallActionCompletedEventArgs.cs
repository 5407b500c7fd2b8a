/*
 * Carries the outcome of an update install to completion-event handlers, reusing
 * AsyncCompletedEventArgs for the error, cancellation and user state. The constructor marks the
 * base as cancelled only for a Canceled result, stores the Update as the base user state, and
 * requires an error exactly when the result is Error. The new UserState property casts that state
 * back to Update.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;


namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Описывает аргументы события, возникающего при завершении операции установки обновления.
    /// </summary>
    public class InstallActionCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor through the private setter, so handlers see a fixed result.
        /// </summary>
        private InstallActionResult _installActionResult;

        #endregion


        #region .ctors

        /// <summary>
        /// Инициализирует новый экземпляр класса InstallActionCompletedEventArgs.
        /// </summary>
        /// <param name="aResult">Результат установки обновления.</param>
        /// <param name="aUpdate">Установленное обновление.</param>
        /// <param name="aError">Ошибка.</param>
        public InstallActionCompletedEventArgs(InstallActionResult aResult, Update aUpdate, Exception aError)
            : base(aError, aResult == InstallActionResult.Canceled, aUpdate)
        {
            // The base constructor has already run by now, so this check rejects a missing update
            // only after the base has stored it.
            if (aUpdate == null)
            {
                throw new ArgumentNullException("aUpdate", "Обновление не задано.");
            }

            // An Error result with a null error throws, and any other result with a non-null error
            // throws.
            if (aResult == InstallActionResult.Error)
            {
                if (aError == null)
                {
                    throw new ArgumentException("Ошибка не может быть не задана, если результат установки InstallError", "aError");
                }
            }
            else
            {
                if (aError != null)
                {
                    throw new ArgumentException("Ошибка не должна быть задана, если установка завершилась без ошибок.", "aError");
                }
            }

            this.InstallActionResult = aResult;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets the user state (<see cref="System.ComponentModel.AsyncCompletedEventArgs.UserState"/>).
        /// </summary>
        public new Update UserState
        {
            [DebuggerStepThrough()]
            get
            {
                // The base state is the Update passed to the constructor, so this cast matches its
                // type.
                return (Update)base.UserState;
            }
        }

        /// <summary>
        /// Gets the action result (<see cref="InstallActionResult"/>).
        /// </summary>
        public InstallActionResult InstallActionResult
        {
            [DebuggerStepThrough()]
            get
            {
                return _installActionResult;
            }
            [DebuggerStepThrough()]
            private set
            {
                _installActionResult = value;
            }
        }

        #endregion
    }
}
