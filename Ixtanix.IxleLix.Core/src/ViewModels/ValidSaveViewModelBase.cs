/*
 * This is an abstract base for view models that copy their edits into the model with SaveToModel
 * and restore them with LoadFromModel. The host reports UI commands through
 * NotifyUICommandExecuted, which picks the step by command name.
 */
using System;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels {
    
    public abstract class ValidSaveViewModelBase : ViewModelBase, INotifyUICommandExecuted {

        #region MustImplementInDerivedClass ---------------------------------------

        protected abstract void LoadFromModel();
        protected abstract void SaveToModel();

        #endregion MustImplementInDerivedClass

        #region INotifyUICommandExecuted Members

        public void NotifyUICommandExecuted(string aUICommand) {
            // Matching is case-insensitive. A null command throws before the switch, and names
            // other than the three cases do nothing.
            string uiCommand = aUICommand.ToUpperInvariant();
            switch (uiCommand) {
                case "NEXT":
                    // Next requires a valid state; an invalid one throws and nothing is saved.
                    if (this.IsValid) {
                        this.SaveToModel();
                    } else {
                        throw new InvalidOperationException(Localizable.UIValidSaveViewModelBaseInvalidViewModelState);
                    }
                    break;
                case "CANCEL":
                    // Cancel reloads from the model, which discards unsaved edits.
                    this.LoadFromModel();
                    break;
                case "BACK":
                    // Back saves only valid edits. Invalid ones are skipped without an error, so
                    // navigation is not blocked.
                    if (this.IsValid) {
                        this.SaveToModel();
                    }
                    break;
                    
            }
        }

        #endregion INotifyUICommandExecuted Members
    }
}
