using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.Model
{
    /// <summary>
    /// Progress of a wizard operation: its steps, the overall text, and whether it runs and may be
    /// cancelled.
    /// </summary>
    public class ProgressModel : INotifyPropertyChanged
    {
        private readonly ObservableCollection<ProgressItem> mProgressItems = new ObservableCollection<ProgressItem>();
        private string mText;
        private bool mActionInProgress;
        private bool mCanCancel;

        public ObservableCollection<ProgressItem> ProgressItems
        {
            get { return mProgressItems; }
        }

        public string Text
        {
            get { return mText; }
            set { mText = value; OnPropertyChanged("Text"); }
        }

        public bool ActionInProgress
        {
            get { return mActionInProgress; }
            private set { mActionInProgress = value; OnPropertyChanged("ActionInProgress"); }
        }

        public bool CanCancel
        {
            get { return mCanCancel; }
            set { mCanCancel = value; OnPropertyChanged("CanCancel"); }
        }

        /// <summary>
        /// Asks the running operation to stop; a handler that stops it sets Cancel.
        /// </summary>
        public event CancelEventHandler CancelProgress;

        public void StartProgress()
        {
            ActionInProgress = true;
        }

        public void StopProgress()
        {
            ActionInProgress = false;
        }

        private void OnPropertyChanged(string aPropertyName)
        {
            PropertyChangedEventHandler lHandler = PropertyChanged;
            if (lHandler != null)
                lHandler(this, new PropertyChangedEventArgs(aPropertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
