using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Forms;
using System.ComponentModel;

using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Services.Extensions;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Обеспечивает реализацию базового класса команды для использования в приложениях по шаблону MVVM.
    /// </summary>
    public class RelayCommand : ICommand, INotifyPropertyChanged
    {
        #region Private fields

        private string mText;

        private string mDescription;

        private readonly Func<RelayCommand, bool> mCanExecute;

        private readonly Action<RelayCommand> mCommandExecuted;

        private bool mIsCancel, mIsDefault;
        
        #endregion Private fields

        #region Public properties

        public string Text
        {
            get { return mText; }

            set {
                // Skipping equal values avoids raising PropertyChanged, and a binding refresh, for
                // no change.
                if (mText == value) return;
                mText = value;
                OnPropertyChanged("Text");
            }
        }

        public string Description
        {
            get { return mDescription; }

            set {
                if (mDescription == value) return;
                mDescription = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Set keyborad enter 
        /// </summary>
        public bool IsDefault
        {
            get { return mIsDefault; }

            set
            {
                if (mIsDefault == value) return;
                mIsDefault = value;
                OnPropertyChanged("IsDefault");
            }
        }

        /// <summary>
        /// Set keyboard escape for window
        /// </summary>
        public bool IsCancel
        {
            get { return mIsCancel; }

            set
            {
                if (mIsCancel == value) return;
                mIsCancel = value;
                OnPropertyChanged("IsCancel");
            }
        }

        #endregion Public properties

        #region Constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="aCommandExecuted">Делегат на процедуру, которая будет выполняться при вызове Execute</param>
        public RelayCommand(Action<RelayCommand> aCommandExecuted) : this(aCommandExecuted, null) { }

        /// <summary>
        /// Конструктор
        /// </summary>
        public RelayCommand(Action<RelayCommand> aCommandExecuted, Func<RelayCommand, bool> aCanExecute)
        {
            // Rejecting a null action here makes the failure show at construction rather than on
            // the first click.
            if (aCommandExecuted == null)
            {
                throw new ArgumentNullException("aCommandExecuted");
            }
            this.mCommandExecuted = aCommandExecuted;
            this.mCanExecute = aCanExecute;
        }
        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Определяет, может ли команда выполняться в текущем состоянии
        /// </summary>
        /// <param name="aParameter">Тип данных зависит от приложения. 
        /// При использовании ICommand в коде XAML вы можете присвоить этому параметру значение, используя 
        /// атрибут CommandParameter.</param>
        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object aParameter)
        {
            // A null predicate means always executable; the predicate gets the command itself, not
            // the parameter.
            return mCanExecute == null || mCanExecute(this);
        }

        /// <summary>
        /// Возникает, когда происходит изменение, влияющее на то, следует ли выполнить данную команду.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Handlers go to CommandManager.RequerySuggested, which WPF raises on input and focus
            // changes, so CanExecute is re-queried without manual calls. With no predicate
            // CanExecute is always true, so nothing is subscribed.
            add
            {
                if (mCanExecute != null)
                {
 
                    CommandManager.RequerySuggested += value;
                }
            }

            // Uses the same test as add; mCanExecute is readonly, so a handler is removed exactly
            // when it was added.
            remove
            {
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
            // The parameter is ignored. The log is written before the action runs, so the trace
            // keeps the click even if the action throws. Null captions appear as {Null}.
            string msg =
                "Выполнена RelayCommand" + Environment.NewLine +
                "Text: " + (Text ?? "{Null}") + Environment.NewLine +
                "Description: " + (Description ?? "{Null}") + Environment.NewLine;

            msg.WriteVerboseWithCode(LoggerExtensions.EVENT_ID_UI_TRANSITIONS);

            mCommandExecuted(this);
        }

        #endregion Public methods

        #region INotifyPropertyChanged members

        /// <summary>
        /// Starts with an empty delegate so the event is never null and OnPropertyChanged needs no
        /// null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        protected void OnPropertyChanged(string aPropertyName)
        {
            PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs(aPropertyName);
            PropertyChanged(this, eventArgs);
        }

        #endregion INotifyPropertyChanged members
    }
}
