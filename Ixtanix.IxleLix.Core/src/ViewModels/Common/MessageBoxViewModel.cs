/*
 * Backs a popup message box that needs a message and takes an optional caption, which also serves
 * as its display name. The command list is built on first read and holds just the close command,
 * itself created on first read with localized text and always executable. Running that command
 * resolves the view host manager from the StructureMap container and asks it to close the popup
 * hosting this view model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using StructureMap;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    public class MessageBoxViewModel : ViewModelBase
    {
        #region Data Members
        RelayCommand mCloseCommand;
        CommandCollection mCommands;
        #endregion

        #region Constructors
        public MessageBoxViewModel(string aMessage)
            : this(aMessage, null)
        {
        }

        public MessageBoxViewModel(string aMessage, string aCaption)
        {
            // A null or an empty message both throw ArgumentNullException, so the box is never
            // built without text.
            if (string.IsNullOrEmpty(aMessage))
            {
                throw new ArgumentNullException("aMessage");
            }
            Message = aMessage;
            // A missing caption becomes a single space instead of empty, so passing null gives the
            // caption " ".
            Caption = string.IsNullOrEmpty(aCaption) ? " " : aCaption;
        }
        #endregion

        #region Properties
        public override string DisplayName
        {
            get
            {
                return Caption;
            }
        }
        public string Message { get; private set; }
        public string Caption { get; private set; }

        // Commands
        public ICommand CloseCommand
        {
            get
            {
                if (null == mCloseCommand)
                {
                    mCloseCommand = new RelayCommand(CloseCommandExecuted, aCommand => true) { Text = Localizable.UIClose };
                }
                return mCloseCommand;
            }
        }
        #endregion

        #region command collections
        public CommandCollection Commands
        {
            get
            {
                if (null == mCommands)
                {
                    mCommands = new CommandCollection();
                    // Filled only on first access, so later reads return the same collection,
                    // including anything callers added to it.
                    GetCommands(mCommands);
                }
                return mCommands;
            }
        }
        #endregion

        #region Event Handlers

        private void CloseCommandExecuted(RelayCommand aCommand)
        {
            // The manager is looked up from the static container each time the command runs, not
            // held as a field.
            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.CloseViewModelPopupWindow(this);
        }
        #endregion

        private void GetCommands(ICollection<ICommand> aCommands)
        {
            aCommands.Add(CloseCommand);
        }
    }
}
