/*
 * Shows the DataContext's DescriptionHTML string in a WebBrowser. When the DataContext changes,
 * the view stops listening to the old object's PropertyChanged, subscribes to the new one and
 * loads its HTML at once. Later changes to that property load the new text. Any navigation that
 * carries a Uri is cancelled, so the browser keeps showing only the content loaded by
 * NavigateToString.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for UpdateDetailsView.xaml
    /// </summary>
    public partial class UpdateDetailsView : UserControl
    {
        #region Fields

        private const string cHtmlSourceProperty = "DescriptionHTML";

        #endregion

        #region c'Tor

        public UpdateDetailsView()
        {
            InitializeComponent();
            DataContextChanged += UpdateDetailsView_DataContextChanged;
            webBrowser.Navigating += OnNavigating;
        }

        #endregion

        #region Event Handlers

        private void UpdateDetailsView_DataContextChanged(object aSender, DependencyPropertyChangedEventArgs aEventArgs)
        {
            if (aEventArgs.Property.Name == FrameworkElement.DataContextProperty.Name)
            {
                INotifyPropertyChanged oldNotifier = aEventArgs.OldValue as INotifyPropertyChanged;
                // Unsubscribing keeps a replaced view model from still driving this browser.
                if (oldNotifier != null) { oldNotifier.PropertyChanged -= OnPropertyChanged; }

                INotifyPropertyChanged notifier = aEventArgs.NewValue as INotifyPropertyChanged;
                if (notifier != null) { notifier.PropertyChanged += OnPropertyChanged; }
                
                // A DataContext that does not implement INotifyPropertyChanged loads nothing, so
                // the previous content stays.
                if (notifier != null)
                {
                    NavigateToDescriptionHtmlString(notifier);
                }
            }
        }

        private void OnPropertyChanged(object aSender, PropertyChangedEventArgs aEventArgs)
        {
            if(aEventArgs.PropertyName == cHtmlSourceProperty)
            {
                NavigateToDescriptionHtmlString(aSender);
            }
        }

        #endregion

        #region NavigateToMessage

        private void NavigateToDescriptionHtmlString(object aViewModel)
        {
            // Read by reflection, so any type with a public DescriptionHTML property works; a type
            // without one leaves the browser unchanged.
            PropertyInfo htmlPropertyInfo = aViewModel.GetType().GetProperty(cHtmlSourceProperty);
            if (htmlPropertyInfo != null)
            {
                string htmlString = htmlPropertyInfo.GetValue(aViewModel, null) as string;
                // A null, empty or non-string value shows a blank page, clearing any earlier
                // description.
                if (string.IsNullOrEmpty(htmlString)) { htmlString = "<html></html>"; }
                webBrowser.NavigateToString(htmlString);
            }
        }

        private void OnNavigating(object aSender, NavigatingCancelEventArgs aEventArgs)
        {
            if (aEventArgs.Uri != null)
            {
                aEventArgs.Cancel = true;
            }
        }

        #endregion
    }
}
