/*
 * Abstract base for a view model that shows a localized error message and waits until a subclass
 * ends the wait. The constructor builds the title, subtitle and document from resource names
 * formed from the error id. It then queues StartWaiting on the application dispatcher, so
 * IsWaiting turns true and OnStartWaiting runs later. A subclass calls TerminateWaiting, which
 * clears IsWaiting, runs OnTerminateWaiting and raises SendResponse with the subclass's command.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Documents;
using System.Windows.Threading;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    public abstract class ShowMessageAndWaitViewModel : ViewModelBase, IUIResponseSender
    {
        /// <summary>
        /// Each format takes ErrorInfo.ErrorId; for example, id "X" gives the resource name
        /// "XDocument".
        /// </summary>
        private const string cDocumentFormat = "{0}Document";

        private const string cSubTitleFormat = "{0}SubTitle";

        private const string cTitleFormat = "{0}Title";

        private EventHandler<UIResponseEventArgs> mSendResponse;
        private bool mIsWaiting;

        /// <summary>
        /// Command name placed in the UIResponse that TerminateWaiting sends.
        /// </summary>
        protected abstract string UICommandOnTerminateWaiting { get; }

        protected ShowMessageAndWaitViewModel(ErrorInfo aErrorInfo)
        {
            if (aErrorInfo == null)
            {
                throw new ArgumentNullException("aErrorInfo");
            }

            ErrorInfo = aErrorInfo;
            Title = GetTitle();
            SubTitle = GetSubTitle();
            Document = GetDocument();
            Parameter = aErrorInfo.Parameter;
            // BeginInvoke defers StartWaiting instead of running it here, so OnStartWaiting does
            // not run inside this base constructor, before the derived constructor body has run.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(StartWaiting), DispatcherPriority.Normal);
        }

        public string Title { get; private set; }

        public string SubTitle { get; private set; }

        public FlowDocument Document { get; private set; }

        public bool IsWaiting
        {
            get
            {
                return mIsWaiting;
            }
            private set
            {
                // Setting the same value again returns early, so no change notification is raised.
                if (mIsWaiting == value)
                {
                    return;
                }

                mIsWaiting = value;
                OnPropertyValueChanged("IsWaiting");
            }
        }

        public event EventHandler<UIResponseEventArgs> SendResponse
        {
            // Synchronized locks these accessors on the instance, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mSendResponse += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mSendResponse -= value;
            }
        }

        protected object Parameter { get; private set; }

        protected virtual void OnTerminateWaiting()
        {
        }

        protected void TerminateWaiting()
        {
            IsWaiting = false;
            OnTerminateWaiting();
            // With no subscribers, no response is built, but the flag and the hook above have
            // already run.
            if (mSendResponse != null)
            {
                var response = new UIResponse(UICommandOnTerminateWaiting);
                var eventArgs = new UIResponseEventArgs(response);
                mSendResponse(this, eventArgs);
            }
        }

        private ErrorInfo ErrorInfo { get; set; }

        private void StartWaiting()
        {
            IsWaiting = true;
            OnStartWaiting();
        }

        private string GetTitle()
        {
            var resName = string.Format(cTitleFormat, ErrorInfo.ErrorId);
            var title = resName.GetLocalizableResOrOriginalString();
            return title;
        }

        private string GetSubTitle()
        {
            var resName = string.Format(cSubTitleFormat, ErrorInfo.ErrorId);
            var subTitle = resName.GetLocalizableResOrOriginalString();
            return subTitle;
        }

        private FlowDocument GetDocument()
        {
            var resName = string.Format(cDocumentFormat, ErrorInfo.ErrorId);
            var document = resName.GetLocalizableFlowDocument();
            return document;
        }

        protected abstract void OnStartWaiting();
    }
}
