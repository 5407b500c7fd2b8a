/*
 * Code-behind for a themed FlowDocument style. Hyperlink clicks open only http, https and ftp
 * addresses through the shell. The mouse wheel scrolls the ScrollViewer that raised the event by
 * the wheel delta.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;


namespace Ixtanix.IxleLix.Core.Themes.Theme01
{
    public partial class FlowDocumentStyle
    {
        #region Constructors and Destructors

        public FlowDocumentStyle()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Schemes are matched case-insensitively, so "HTTP" passes while schemes such as "file" or
        /// "mailto" do not.
        /// </summary>
        static readonly string[] ALLOWED_PROTOCOLS = { "http", "https", "ftp" };


        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {

            var isAllowed = false;

            foreach (var protocol in ALLOWED_PROTOCOLS)
            {
                if (string.Compare(protocol, e.Uri.Scheme, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    isAllowed = true;
                    break;
                }
            }

            // For a rejected scheme Handled stays false, so the navigation event keeps routing.
            if (!isAllowed)
            {
                // IF URL IS NOT ALLOWED, RETURN.
                return;
            }


            var navigateUri = e.Uri.ToString();
            // Starting a process with the URL string opens it in the program registered for that
            // scheme.
            Process.Start(navigateUri);

            e.Handled = true;
        }

        void OnScrollViewerWheel(
            object aSender,
            MouseWheelEventArgs aEventArgs)
        {
            var scrollViewer = aSender as ScrollViewer;

            if (scrollViewer == null)
            {
                return;
            }

            // The raw delta is subtracted, so one upward notch (Delta 120) moves the offset up 120
            // units; marking the event handled stops parent elements from scrolling as well.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - aEventArgs.Delta);
            aEventArgs.Handled = true;
        }

        #endregion
    }

}
