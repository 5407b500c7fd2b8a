using System;

namespace Ixtanix.IxleLix.Core.Controls.WebBrowsing
{
	/// <summary>
	/// ProcessUrlActionEventArgs
	/// EventArgs class for the event where a Url will be set to. It is used by view logic to handle
	/// how a Url should be processed when it will be set.
	/// </summary>
	public class ProcessUrlActionEventArgs : EventArgs
	{
		private bool handled;
		private bool hasContext;
		private string url;
		private ProcessUrlAction processUrlAction;
		private UrlPolicy urlPolicy;
		private Guid context;
		private ProcessUrlActionFlags urlActionFlags;

		/// <summary>
		/// ProcessUrlActionEventArgs
		/// </summary>
		/// <param name="url">The url to be processed</param>
		/// <param name="policy">The <see cref="UrlPolicy"/> to use when this Url is processed.</param>
		/// <param name="context">If an url is created by a webbrowser context window, this Guid refers to that window</param>
		/// <param name="puaf">The <see cref="ProcessUrlActionFlags"/>.</param>
		public ProcessUrlActionEventArgs(string url, ProcessUrlAction action, UrlPolicy policy, Guid context,
		                                 ProcessUrlActionFlags puaf, bool hascontext)
		{
			// Starts false, and a handler sets it to mark the URL as dealt with.
			Handled = false;
			Url = url;
			ProcessUrlAction = action;
			UrlPolicy = policy;
			Context = context;
			UrlActionFlags = puaf;
			// Context is a Guid and cannot be null, so HasContext tells whether Context refers to
			// a creating window.
			HasContext = hascontext;
		}

		/// <summary>
		/// Gets or sets whether this event was handled or not.
		/// </summary>
		public bool Handled
		{
			get { return handled; }
			set { handled = value; }
		}

		/// <summary>
		/// Gets if this Url has a context in which is was created.
		/// </summary>
		public bool HasContext
		{
			get { return hasContext; }
			private set { hasContext = value; }
		}

		public string Url
		{
			get { return url; }
			private set { url = value; }
		}

		public ProcessUrlAction ProcessUrlAction
		{
			get { return processUrlAction; }
			private set { processUrlAction = value; }
		}

		/// <summary>
		/// Apart from Handled, this is the only value a handler can change, so a handler can
		/// replace the policy applied to this URL.
		/// </summary>
		public UrlPolicy UrlPolicy
		{
			get { return urlPolicy; }
			set { urlPolicy = value; }
		}

		public Guid Context
		{
			get { return context; }
			private set { context = value; }
		}

		public ProcessUrlActionFlags UrlActionFlags
		{
			get { return urlActionFlags; }
			private set { urlActionFlags = value; }
		}
	}
}
