/*
 * Presents an unhandled exception to the user. The constructor keeps the UnhandledExceptionModel
 * and gets an ErrorInfoViewModel for its ErrorInfo from the factory, and that view model then
 * formats the header and subheader texts. The full error text is built once from the exception and
 * its chain of inner exceptions, then cached for display and for copying to the clipboard. The
 * settings flag CanUserBrowseErrorDetails can turn the copy off. Closing shuts the whole
 * application down.
 */
using System;
using System.Windows;
using System.Windows.Input;
using StructureMap;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.Properties;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
	public class UnhandledExceptionViewModel : ViewModelBase
	{
		public UnhandledExceptionViewModel(UnhandledExceptionModel model)
		{
			if (model == null)
				throw new ArgumentNullException("model");

			this.UnhandledExceptionObject = model;
			var viewModelFactory = ObjectFactory.GetInstance<IViewModelFactory>();
			// The factory result is cast directly, so the factory must return an
			// ErrorInfoViewModel for this key or the constructor throws InvalidCastException.
			this.mErrorInfoViewModel = (ErrorInfoViewModel)viewModelFactory.GetViewModel(model.ErrorInfo, "ErrorInfoViewModel");
		}

		#region Public Properties

		public string Header
		{
			get
			{
				string header = this.mErrorInfoViewModel.FormatHeader(this.UnhandledExceptionObject.LocalizedHeader);
				return header;
			}
		}

		public string SubHeader
		{
			get
			{
                string subHeader = this.mErrorInfoViewModel.FormatSubHeader(this.UnhandledExceptionObject.LocalizedSubHeader);
                return subHeader;
            }
		}

		public bool CanUserBrowseErrorDetails
		{
			get { return Settings.Default.CanUserBrowseErrorDetails; }
		}

		/// <summary>
		/// Built on the first read and cached in mErrorDetails, so later reads and clipboard copies
		/// all return the same string.
		/// </summary>
		public string ErrorDetails
		{
			get
			{
				if (this.mErrorDetails == null)
				{
					this.mErrorDetails = this.MakeExceptionFullDetails();
				}

				return this.mErrorDetails;
			}
		}

		public ViewModelBase ErrorInfo
		{
			get { return this.mErrorInfoViewModel; }
		}

		#endregion

		#region Commands

		public ICommand CopyDetailsToClipboardCommand
		{
			get
			{
				if (this.mCopyDetailsToClipboardCommand == null)
				{
					// Can execute only when the settings flag allows browsing details, the same
					// value CanUserBrowseErrorDetails exposes.
					this.mCopyDetailsToClipboardCommand =
						new RelayCommand(this.CopyDetailsToClipboardCommandExecuted,
						                 aCommand => this.CanUserBrowseErrorDetails)
							{
								Text = Localizable.UICopyDetailsCommandText,
								Description = Localizable.UICopyDetailsCommandDescription
							};
				}

				return this.mCopyDetailsToClipboardCommand;
			}
		}

		public ICommand CloseApplicationCommand
		{
			get
			{
				if (this.mCloseApplicationCommand == null)
				{
					this.mCloseApplicationCommand =
						new RelayCommand(this.CloseApplicationCommandExecuted, aCommand => true)
							{
								Text = Localizable.UICloseApplication,
								Description = Localizable.UICloseApplicationCommandDescription
							};
				}

				return this.mCloseApplicationCommand;
			}
		}

		public CommandCollection Commands
		{
			get
			{
				if (this.mCommands == null)
				{
					// Holds the two commands in order, copy first and then close, and is created
					// only once.
					this.mCommands = new CommandCollection
						{
							this.CopyDetailsToClipboardCommand, 
							this.CloseApplicationCommand
						};
				}

				return this.mCommands;
			}
		}

		#endregion

		#region Private helpers

		private void CloseApplicationCommandExecuted(RelayCommand aCommand)
		{
			// Shuts down the whole application with exit code 1 instead of closing only this view.
			Application.Current.Shutdown(1);
		}

		private void CopyDetailsToClipboardCommandExecuted(RelayCommand aCommand)
		{
			Clipboard.SetText(this.ErrorDetails);
		}

		/// <summary>
		/// Walks the exception and then each InnerException in turn. For each one it appends the
		/// type, message and stack trace, followed by a dashed separator line. The do-while runs at
		/// least once, so the model's Exception must be non-null. Example: an exception wrapping
		/// one inner exception gives two blocks, outer first, each ending with the separator.
		/// </summary>
		private string MakeExceptionFullDetails()
		{
			string result = String.Empty;

			Exception currentException = this.UnhandledExceptionObject.Exception;

			do
			{
				result += MakeExceptionSimpleDetails(currentException);
				result += "----------------------------" + Environment.NewLine;
				currentException = currentException.InnerException;
			}
			while (currentException != null);

			return result;
		}

		private string MakeExceptionSimpleDetails(Exception aException)
		{
			string result = aException.GetType() + Environment.NewLine;
			result += aException.Message + Environment.NewLine;
			result += aException.StackTrace + Environment.NewLine;

			return result;
		}

		#endregion

		#region Private properties

		private UnhandledExceptionModel UnhandledExceptionObject { get; set; }

		#endregion

		#region Private fields

		private RelayCommand mCloseApplicationCommand;
		private RelayCommand mCopyDetailsToClipboardCommand;
		private string mErrorDetails;
		private ErrorInfoViewModel mErrorInfoViewModel;
		private CommandCollection mCommands;

		#endregion
	}
}
