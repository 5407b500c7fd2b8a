/*
 * A WPF control that hosts a Windows Forms WebBrowserEx inside the WindowsFormsHost named in its
 * template, and keeps the Url dependency property and the browser's address in step in both
 * directions. Setting Url navigates the hosted browser, and each completed document writes the
 * browser's actual address back to Url. Every template application disposes the previous browser
 * and host before building new ones, and Dispose releases the same pair. URL actions raised by the
 * browser are answered in webBrowserEx_ProcessUrlAction.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using Ixtanix.IxleLix.Core.Controls.WebBrowsing;

namespace Ixtanix.IxleLix.Core.Controls
{
	[TemplatePart(Name = "WinFormsHost", Type = typeof(WindowsFormsHost))]
	public class CustomWebBrowser : Control, IDisposable
	{
		#region Dependency properties

		public string Url
		{
			get { return (string)GetValue(UrlProperty); }
			set { SetValue(UrlProperty, value); }
		}

		public static readonly DependencyProperty UrlProperty;

		#endregion

		#region Constructors

		[SuppressMessage("Microsoft.Usage", "CA2222:DoNotDecreaseInheritedMemberVisibility", Justification = "WPF usage")]
		static CustomWebBrowser()
		{
			// Url defaults to "about:blank" and binds two-way, so an address written back by
			// OnDocumentCompleted reaches the bound source.
			UrlProperty = DependencyProperty.Register("Url",
			                                          typeof(string),
			                                          typeof(CustomWebBrowser),
			                                          new FrameworkPropertyMetadata("about:blank",
			                                                                        FrameworkPropertyMetadataOptions.
			                                                                        	BindsTwoWayByDefault,
			                                                                        OnUrlChanged));

			// Points default style lookup at this type, so the theme template that supplies the
			// WinFormsHost part is used.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomWebBrowser), new FrameworkPropertyMetadata(typeof(CustomWebBrowser)));
		}

		#endregion

		#region Public methods

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			//Dispose old instances
			if (HostedWebBrowser != null)
			{
				// The browser goes first because DisposeHostedWebBrowser clears WinFormsHost.Child
				// and needs the old host still set.
				DisposeHostedWebBrowser();
			}
			if (WinFormsHost != null)
			{
				DisposeWindowsFormsHost();
			}

			// If the template has no element by this name, the host is null and InitWebBrowserEx
			// throws InvalidOperationException.
			WinFormsHost = (WindowsFormsHost)Template.FindName("WinFormsHost", this);

			InitWebBrowserEx();
		}

		#region Implementation of IDisposable

		/// <summary>
		/// Disposes in the same order as OnApplyTemplate for the same reason; a second call does
		/// nothing because both properties are already null.
		/// </summary>
		public void Dispose()
		{
			if (HostedWebBrowser != null) DisposeHostedWebBrowser();
			if (WinFormsHost != null) DisposeWindowsFormsHost();
		}

		#endregion

		#endregion

		#region Private properties

		private WindowsFormsHost WinFormsHost { get; set; }

		private WebBrowserEx HostedWebBrowser { get; set; }

		#endregion

		#region Private methods

		private void InitWebBrowserEx()
		{
			if(WinFormsHost == null) throw new InvalidOperationException("WinFormsHost is not initialize, can not creae WebBrowserEx");

			WebBrowserEx newWebBrowser = new WebBrowserEx {Dock = System.Windows.Forms.DockStyle.Fill};
			
			// Handlers are attached before Navigate, so the first navigation's events are seen.
			newWebBrowser.DocumentCompleted += OnDocumentCompleted;
			newWebBrowser.ProcessUrlAction += webBrowserEx_ProcessUrlAction;
			// Until the template is applied OnUrlChanged ignores changes, so whatever Url holds at
			// this point is the first page loaded.
			newWebBrowser.Navigate(Url ?? "about:blank");
			
			//Protection
			newWebBrowser.WebBrowserShortcutsEnabled = false;
			newWebBrowser.IsWebBrowserContextMenuEnabled = false;
			newWebBrowser.AllowWebBrowserDrop = false;
			newWebBrowser.ContextMenu = null;
			newWebBrowser.ContextMenuStrip = null;

			// Once this is set, OnUrlChanged stops returning early and forwards later Url changes
			// to the browser.
			HostedWebBrowser = newWebBrowser;
			WinFormsHost.Child = HostedWebBrowser;
		}

		/// <summary>
		/// Only absolute http URLs on ixtanix.ru, compared without case, are marked handled and
		/// allowed; any other URL is left unhandled so the browser's own policy applies. https and
		/// subdomains fall through as well.
		/// </summary>
		private void webBrowserEx_ProcessUrlAction(object aSender, ProcessUrlActionEventArgs aEventArgs)
		{
			Uri uri;
			if(!Uri.TryCreate(aEventArgs.Url, UriKind.Absolute, out uri)) return;
			if(uri.Scheme != Uri.UriSchemeHttp || !String.Equals(uri.Host, "ixtanix.ru", StringComparison.OrdinalIgnoreCase)) return;
			aEventArgs.Handled = true;
			aEventArgs.UrlPolicy = UrlPolicy.ALLOW;
		}

		private void OnDocumentCompleted(object aSender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs aEventArgs)
		{
			// Compares first so that writing Url back does not start another navigation.
			// OnUrlChanged then finds the two equal and skips Navigate. Url receives the browser's
			// string form of the address, which can differ from the text that was set.
			if(HostedWebBrowser.Url.ToString() != Url)
				Url = HostedWebBrowser.Url.ToString();
		}

		#region Dependency proeprty event handlers

		private static void OnUrlChanged(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs aEventArgs)
		{
			((CustomWebBrowser)aDependencyObject).OnUrlChanged(aEventArgs);
		}

		protected void OnUrlChanged(DependencyPropertyChangedEventArgs aEventArgs)
		{
			// No browser exists before the template is applied; InitWebBrowserEx picks up the
			// value then.
			if (HostedWebBrowser == null) return;
			// Navigates only when the browser has no address yet or its address differs, which
			// breaks the loop with OnDocumentCompleted.
			if(HostedWebBrowser.Url == null || Url != HostedWebBrowser.Url.ToString())
				HostedWebBrowser.Navigate(Url);
		}

		#endregion

		private void DisposeHostedWebBrowser()
		{
			if (HostedWebBrowser == null) return;
			// Detaches the control from the host before it is disposed.
			WinFormsHost.Child = null;
			// Unsubscribing keeps the disposed browser from calling back into this control.
			HostedWebBrowser.DocumentCompleted -= OnDocumentCompleted;
			HostedWebBrowser.ProcessUrlAction -= webBrowserEx_ProcessUrlAction;
			HostedWebBrowser.Dispose();
			HostedWebBrowser = null;
		}

		private void DisposeWindowsFormsHost()
		{
			if(WinFormsHost == null) return;
			WinFormsHost.Dispose();
			WinFormsHost = null;
		}

		#endregion
	}
}
