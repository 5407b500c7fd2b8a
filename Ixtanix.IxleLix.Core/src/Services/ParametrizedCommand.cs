/*
 * Wraps delegates as a WPF ICommand that also carries display text, a description and
 * default/cancel flags for UI binding. Execute and CanExecute pass the command itself and the
 * parameter on to the supplied delegates. Without a can-execute delegate the command always
 * reports itself executable and ignores change subscriptions. With one, CanExecuteChanged relays
 * CommandManager.RequerySuggested so bound controls re-query it.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace Ixtanix.IxleLix.Core.Services
{
    internal class ParametrizedCommand : ICommand
    {
        /// <summary>
        /// Optional predicate; when null, CanExecute returns true and CanExecuteChanged
        /// subscriptions are ignored.
        /// </summary>
        private readonly Func<ParametrizedCommand, object, bool> mCanExecuteHandler;
        /// <summary>
        /// Required action, guaranteed non-null by the constructor check.
        /// </summary>
        private readonly Action<ParametrizedCommand, object> mCommandExecuteHandler;
        private string mText;
        private string mDescription;
        private bool mIsDefault;
        private bool mIsCancel;

        public ParametrizedCommand(Action<ParametrizedCommand, object> aCommandExecutedHandler)
            : this(aCommandExecutedHandler, null)
        {            
        }

        public ParametrizedCommand(Action<ParametrizedCommand, object> aCommandExecutedHandler, Func<ParametrizedCommand, object, bool> aCanExecuteHandler)
        {
            // Rejecting null here lets Execute invoke the action with no null check.
            if (aCommandExecutedHandler == null)
            {
                throw new ArgumentNullException("aCommandExecutedHandler");
            }

            mCommandExecuteHandler = aCommandExecutedHandler;
            mCanExecuteHandler = aCanExecuteHandler;
        }

        public string Text
        {
            get
            {
                return mText;
            }

            set
            {
                mText = value;
            }
        }

        public string Description
        {
            get
            {
                return mDescription;
            }

            set
            {
                mDescription = value;
            }
        }

        public bool IsDefault
        {
            get
            {
                return mIsDefault;
            }

            set
            {
                mIsDefault = value;
            }
        }

        public bool IsCancel
        {
            get
            {
                return mIsCancel;
            }

            set
            {
                mIsCancel = value;
            }
        }

        #region ICommand Members

        [DebuggerStepThrough]
        public bool CanExecute(object aParameter)
        {
            // Defaults to true so a command built without a predicate is always enabled.
            var lResult = true;

            if (mCanExecuteHandler != null)
            {
                lResult = mCanExecuteHandler(this, aParameter);
            }

            return lResult;
        }

        /// <summary>
        /// Handlers go to the static CommandManager.RequerySuggested event. With no predicate the
        /// answer can never change, so add and remove do nothing.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (mCanExecuteHandler != null)
                {
                    CommandManager.RequerySuggested += value;
                }
            }

            remove
            {
                if (mCanExecuteHandler != null)
                {
                    CommandManager.RequerySuggested -= value;
                }
            }
        }

        /// <summary>
        /// Does not consult CanExecute first; the action runs even if the predicate would return
        /// false.
        /// </summary>
        public void Execute(object aParameter)
        {
            mCommandExecuteHandler.Invoke(this, aParameter);                
        }

        #endregion
    }
}
