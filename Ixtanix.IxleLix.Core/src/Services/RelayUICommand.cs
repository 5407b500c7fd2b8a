using System;
using System.Windows.Input;
using System.Windows.Controls;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Services.Extensions;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Стандартная команда реализуемая в UI
    /// </summary>
    public class RelayUICommand : ICommand
    {
        #region Private fields

        private readonly Func<RelayUICommand, bool> mCanExecute;

        private readonly Action<RelayUICommand> mCommandExecuted;
        #endregion Private fields

        #region Properties

        /// <summary>
        /// Название команды 
        /// </summary>
        public string UICommand { get; set; }

        /// <summary>
        /// Положение закреплённых объектов в элементах управления "Левый, Правый, Верхний, Нижний,"
        /// </summary>
        public Dock Dock { get; set; }

        /// <summary>
        /// Текст для кнопки
        /// </summary>
        public string Text { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Without a predicate the command is always enabled.
        /// </summary>
        public RelayUICommand(Action<RelayUICommand> aCommandExecuted) : this(aCommandExecuted, null) { }

        public RelayUICommand(Action<RelayUICommand> aCommandExecuted, Func<RelayUICommand, bool> aCanExecute)
        {
            mCommandExecuted = aCommandExecuted;
            mCanExecute = aCanExecute;
        }
        #endregion Constructors

        #region Implementation of ICommand

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object aParameter)
        {
            // A null predicate means always enabled; the predicate receives this command, so it
            // can inspect UICommand or Text.
            return mCanExecute == null || mCanExecute(this);
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Subscribes to CommandManager.RequerySuggested only when a predicate exists;
                // without one CanExecute is always true and never needs re-querying.
                if (mCanExecute != null)
                {
                    CommandManager.RequerySuggested += value;
                }
            }

            remove
            {
                // Same test as add; mCanExecute is readonly, so removal matches the earlier
                // subscription.
                if (mCanExecute != null)
                {
                    CommandManager.RequerySuggested -= value;
                }
            }
        }

        /// <summary>
        /// Вызов делигата mCommandExecuted 
        /// Определяет метод, вызываемый при вызове команды.
        /// </summary>
        /// <param name="aParameter">Тип данных зависит от приложения. 
        /// При использовании ICommand в коде XAML вы можете присвоить этому параметру значение, используя атрибут CommandParameter.</param>
        public void Execute(object aParameter)
        {
            // Logged before the action runs, so the trace records the click even if the action
            // throws; the parameter is ignored.
            string msg =
                "Выполнена RelayUICommand" + Environment.NewLine +
                "UICommand: " + (UICommand ?? "{Null}") + Environment.NewLine +
                "Text: " + (Text ?? "{Null}") + Environment.NewLine;

            msg.WriteVerboseWithCode(LoggerExtensions.EVENT_ID_UI_TRANSITIONS);

            mCommandExecuted(this);
        }
        #endregion Implementation of ICommand
    }
}
