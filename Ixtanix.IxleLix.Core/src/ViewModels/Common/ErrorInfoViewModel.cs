/*
 * Turns an error record from the state machine into what an error page shows. It builds a message
 * prefixed with a numeric code when the id carries one, a localized flow document, an optional
 * help page link and an optional details view model. The constructor fills all of these once, in
 * that order, from the stored ErrorInfo. ErrorCode is the exception: it is parsed again from the
 * error id on every read. The help command and CanUserBrowseErrorDetails depend on whether a help
 * URI and a details view model were found.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    using System;
    using System.Windows.Documents;
    using System.Windows.Input;
    using Domain.Model.Infos;
    using Extensions;
    using Services;
    using StructureMap;
    using ResourcesLocalizable = Resources.Localizable;

    public class ErrorInfoViewModel : ViewModelBase,
        IHeaderFormatter
    {
        /// <summary>
        /// Turns an error id into a resource key. For example, "Err042Timeout" becomes
        /// "Err042TimeoutDocument".
        /// </summary>
        private const string cDocumentFormat = "{0}Document";
        private const string cErrToken = "Err";
        private RelayCommand mNavigateToHelpPageCommand;
        private string mMessage;
        private FlowDocument mDocument;
        private Uri mHelpPageUri;
        private ViewModelBase mErrorDetails;
        private Ixtanix.UIDrivenStateMachine.Services.ErrorInfo mErrorInfo;

        /// <summary>
        /// ErrorInfo must be assigned before the three Get helpers run, because each of them reads
        /// it.
        /// </summary>
        public ErrorInfoViewModel(Ixtanix.UIDrivenStateMachine.Services.ErrorInfo aErrorInfo)
        {
            if (aErrorInfo == null)
            {
                throw new ArgumentNullException("aErrorInfo");
            }

            ErrorInfo = aErrorInfo;

            Message = GetMessage();
            Document = GetDocument();
            HelpPageUri = GetHelpPageUri();
            // Details are built only when Parameter is an ErrorDetailsObject. Otherwise
            // ErrorDetails stays null, and CanUserBrowseErrorDetails then returns false.
            ErrorDetailsObject errorDetailsObject = aErrorInfo.Parameter as ErrorDetailsObject;

            if (errorDetailsObject == null)
            {
                return;
            }

            // With an empty or null ViewModelKey the factory picks a view model from the object
            // alone. Otherwise the key selects which view model to build.
            ErrorDetails = string.IsNullOrEmpty(errorDetailsObject.ViewModelKey) ?
                ObjectFactory.GetInstance<IViewModelFactory>().GetViewModel(errorDetailsObject.Object) :
                ObjectFactory.GetInstance<IViewModelFactory>().GetViewModel(errorDetailsObject.Object, errorDetailsObject.ViewModelKey);
        }

        public string Message
        {
            get
            {
                return mMessage;
            }

            private set
            {
                mMessage = value;
            }
        }

        /// <summary>
        /// Has no backing field, so the parse runs on each access; GetMessage also reads it once
        /// while the constructor runs.
        /// </summary>
        public int? ErrorCode
        {
            get
            {
                return ParseErrorCode();
            }
        }

        public FlowDocument Document
        {
            get
            {
                return mDocument;
            }

            private set
            {
                mDocument = value;
            }
        }

        public Uri HelpPageUri
        {
            get
            {
                return mHelpPageUri;
            }

            private set
            {
                mHelpPageUri = value;
            }
        }

        public bool HasHelpPage
        {
            get
            {
                return HelpPageUri != null;
            }
        }

        public ViewModelBase ErrorDetails
        {
            get
            {
                return mErrorDetails;
            }

            private set
            {
                mErrorDetails = value;
            }
        }

        /// <summary>
        /// True only when the application setting allows it and a details view model was actually
        /// created.
        /// </summary>
        public bool CanUserBrowseErrorDetails
        {
            get
            {
                bool canUserBrowseErrorDetails = Properties.Settings.Default.CanUserBrowseErrorDetails
                                                 && (ErrorDetails != null);
                return canUserBrowseErrorDetails;
            }
        }

        /// <summary>
        /// Created lazily on first access. It can execute only while HasHelpPage is true, so a null
        /// help URI disables it.
        /// </summary>
        public ICommand NavigateToHelpPageCommand
        {
            get
            {
                if (mNavigateToHelpPageCommand == null)
                {
                    mNavigateToHelpPageCommand = new RelayCommand(NavigateToHelpPageCommandExecuted, (aCommand) => HasHelpPage) { Text = ResourcesLocalizable.OpenHelpPage };
                }

                return mNavigateToHelpPageCommand;
            }
        }

        public string FormatHeader(string aHeader)
        {
            return aHeader;
        }

        /// <summary>
        /// Ignores its argument and always shows the built message, code prefix included.
        /// </summary>
        public string FormatSubHeader(string aSubHeader)
        {
            return Message;
        }

        /// <summary>
        /// After the base activation runs, the main window is brought to the foreground so the
        /// error page is visible.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            IViewHostManager viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.SetMainWindowAsForeground();
        }

        private Ixtanix.UIDrivenStateMachine.Services.ErrorInfo ErrorInfo
        {
            get
            {
                return mErrorInfo;
            }

            set
            {
                mErrorInfo = value;
            }
        }

        private void NavigateToHelpPageCommandExecuted(RelayCommand aCommand)
        {
            // Checks again whether the command can run before opening the page, so a call made
            // without a help URI does nothing.
            bool isCommandExecutable = aCommand.CanExecute(aCommand);
            if (!isCommandExecutable)
            {
                return;
            }

            IViewHostManager viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.OpenPageInHelpWindow(HelpPageUri);
        }

        private string GetMessage()
        {
            // When the id is not a resource key, the id itself is used as the text.
            string errorMessage = ErrorInfo.ErrorId.GetLocalizableResOrOriginalString();
            // For "Err042Timeout" the format gets 42 and the localized text. When ErrorCode is
            // null, only the text is used.
            var message = ErrorCode.HasValue
                ? string.Format(Resources.Localizable.ErrCommonTitleWithCodeStringFormat, ErrorCode, errorMessage)
                : errorMessage;
            return message;
        }

        private FlowDocument GetDocument()
        {
            string documentResourceId = string.Format(cDocumentFormat, ErrorInfo.ErrorId);

            var document = documentResourceId.GetLocalizableFlowDocument();
            return document;
        }

        /// <summary>
        /// When this returns null, HasHelpPage is false and the help command stays disabled.
        /// </summary>
        private Uri GetHelpPageUri()
        {
            IHelpManager helpManager = ObjectFactory.GetInstance<IHelpManager>();
            var helpPageUri = helpManager.GetHelpFileUriForErrorId(ErrorInfo.ErrorId);
            return helpPageUri;
        }
		
        /// <summary>
        /// ErrorId must be non-null. Ids shorter than six characters give null.
        /// "Err042Timeout" gives "042", which is 42, while "ErrTimeout" gives "Tim", which is null.
        /// </summary>
        private int? ParseErrorCode()
        {
            // Nothing checks that the id really starts with "Err". The first three characters are
            // skipped whatever they are.
            string errorCodeText = ErrorInfo.ErrorId;

            // ErrCode prefix
            if (errorCodeText.Length < cErrToken.Length + 3)
            {
                return null;
            }

            errorCodeText = errorCodeText.Substring(cErrToken.Length, 3);

            int errorCodeInt;

            // int.TryParse also accepts a sign, so an id such as "Err-12x" yields -12.
            return int.TryParse(errorCodeText, out errorCodeInt)
                       ? (int?)errorCodeInt
                       : null;
        }
    }
}
