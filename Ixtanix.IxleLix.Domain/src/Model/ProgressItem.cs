/*
 * Holds one progress step's id, status and text, and raises PropertyChanged with the property's
 * name after each setter stores its value, so a bound view refreshes that step. Setters raise the
 * event even when the value is unchanged.
 */
using System;
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.Model
{
    /// <summary>
    /// One step shown in the progress of a wizard operation, with its text and status.
    /// </summary>
    public class ProgressItem : INotifyPropertyChanged
    {
        private Guid mId;
        private ProgressItemStatusEnum mStatus;
        private string mText;

        public Guid Id
        {
            get { return mId; }
            set { mId = value; OnPropertyChanged("Id"); }
        }

        public ProgressItemStatusEnum Status
        {
            get { return mStatus; }
            set { mStatus = value; OnPropertyChanged("Status"); }
        }

        public string Text
        {
            get { return mText; }
            set { mText = value; OnPropertyChanged("Text"); }
        }

        private void OnPropertyChanged(string aPropertyName)
        {
            // The handler is copied first so that a subscriber leaving between the null check and
            // the call cannot make it null.
            PropertyChangedEventHandler lHandler = PropertyChanged;
            if (lHandler != null)
                lHandler(this, new PropertyChangedEventArgs(aPropertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
