/*
 * Shows help pages in an embedded web browser inside a window owned by the main window. Back and
 * forward buttons move through the browser history, and a custom resize grip changes the window
 * size. Closing only hides the window, so the same instance can be opened again with another page.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Ixtanix.IxleLix.Core.Windows
{
  /// <summary>
  /// Interaction logic for HelpWindow.xaml
  /// </summary>
  public partial class HelpWindow
  {
    public HelpWindow()
    {
      InitializeComponent();
      // An owned window stays above the main window and is minimized with it.
      Owner = Application.Current.MainWindow;
    }

    public void OpenPage( Uri aPageUri )
    {
      // Navigation is started before the window is shown, so the page may still be loading when it
      // appears.
      WebBrowser.Navigate( aPageUri );
      Show();
    }

    private void ApplicationCommandsCloseCommandExecuted( object aSender, ExecutedRoutedEventArgs aEventArgs )
    {
      // Hidden rather than closed: a closed window could not be shown again by OpenPage.
      Hide();
    }

    private void ResizeGripDragDelta( object aSender, DragDeltaEventArgs aEventArgs )
    {
      // The drag offset is added to the current rendered size to get the new size.
      var lNewWidth  = ActualWidth  + aEventArgs.HorizontalChange;
      var lNewHeight = ActualHeight + aEventArgs.VerticalChange;
      TrySetSize( lNewWidth, lNewHeight );
    }

    private void ResizeGripMouseDown( object aSender, MouseButtonEventArgs aEventArgs )
    {
      // Capture is taken only when the left button alone is pressed.
      if ( aEventArgs.LeftButton == MouseButtonState.Pressed
        && aEventArgs.RightButton == MouseButtonState.Released
        && aEventArgs.MiddleButton == MouseButtonState.Released
         )
      {
        Mouse.Capture( ResizeGrip );
      }
    }      

    private void ResizeGripMouseUp( object aSender, MouseButtonEventArgs aEventArgs )
    {
      if ( Mouse.Captured == ResizeGrip )
      {
        Mouse.Capture( null );
      }
    }

    private void TrySetSize( double aWidth, double aHeight )
    {
      // If either dimension would fall below its minimum, the whole change is dropped. Example:
      // MinWidth 300, ActualWidth 310, drag of −20 gives 290, so neither width nor height changes.
      if ( aWidth < MinWidth || aHeight < MinHeight )
      {
        return;
      }
      Width  = aWidth;
      Height = aHeight;
    }

    private void BackButtonClick( object aSender, RoutedEventArgs aEventArgs )
    {
      if ( WebBrowser.CanGoBack )
      {
        WebBrowser.GoBack();
      }
    }

    private void ForwardButtonClick( object aSender, RoutedEventArgs aEventArgs )
    {
      if ( WebBrowser.CanGoForward )
      {
        WebBrowser.GoForward();
      }
    }

  }

}
