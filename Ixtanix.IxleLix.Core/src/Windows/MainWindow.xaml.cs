/*
 * Code-behind of the main window. It sets the title from the assembly version, asks for
 * confirmation on close when the setting requires it, and handles the minimize and help commands.
 * Ctrl+Alt+click passes the text under the pointer to the localizer notifier.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using StructureMap;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.Model.Infos;

namespace Ixtanix.IxleLix.Core.Windows
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow
  {
    public MainWindow()
    {
      InitializeComponent();
      var lVersion = Assembly.GetExecutingAssembly().GetName().Version;
      Title = "IxtaNix IxleLix " + lVersion.Major + "." + lVersion.Minor + "." + lVersion.Build;
    }
    
    protected override void OnPreviewMouseDown(MouseButtonEventArgs aEventArgs)
    {
      base.OnPreviewMouseDown( aEventArgs );

      // The modifiers must be exactly Alt and Ctrl; with Shift also held, the click passes through
      // unchanged.
      if ( Keyboard.Modifiers != ( ModifierKeys.Alt | ModifierKeys.Control ) )
      {
        return;
      }
      Point uiElementPoint = aEventArgs.GetPosition( this );
      IInputElement inputElement = InputHitTest( uiElementPoint );

      var textBlock  = inputElement as TextBlock;
      // Only a TextBlock hit yields text; any other element sends null to FindString.
      var errorText  = textBlock != null ? textBlock.Text : null;
      var localizerNotifier = ObjectFactory.GetInstance<ILocalizerNotifier>();
      localizerNotifier.FindString( errorText );

      // Marking the preview event handled stops the click from reaching the control under the
      // pointer.
      aEventArgs.Handled = true;
    }

    private void ApplicationCommandsCloseCommandExecuted( object aSender, ExecutedRoutedEventArgs aEventArgs )
    {
      // Without the confirmation setting the window closes at once. Yes is the default button, and
      // only an explicit No cancels.
      if ( Properties.Settings.Default.ShouldConfirmCloseApplication )
      {
        var lResult = MessageBox.Show( IxleLix.Resources.Localizable.UIAreYouSureYouWantToCloseApplication, 
          IxleLix.Resources.Localizable.UIConfirmation, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes );
        if ( lResult == MessageBoxResult.No )
        {
          return;
        }
      }
      
      Close();
    }

    private void MinimizeWindowCommandExecuted( object aSender, ExecutedRoutedEventArgs aEventArgs )
    {
      WindowState = WindowState.Minimized;
    }

    private void MinimizeWindowCommandCanExecute( object aSender, CanExecuteRoutedEventArgs aEventArgs )
    {
      // Minimizing is always allowed.
      aEventArgs.CanExecute = true;
    }

    /// <summary>
    /// The introduction page of the program's help file is shown in the shared help window through
    /// the view host manager.
    /// </summary>
    private void HelpCommandExecuted( object aSender, ExecutedRoutedEventArgs aEventArgs )
    {
      var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
      viewHostManager.OpenPageInHelpWindow( ObjectFactory.GetInstance<IHelpManager>().GetHelpFileUriForErrorId( ErrorInfos.Common.IntroductionMessage ) );
    }

    private void HelpCommandCanExecute( object aSender, CanExecuteRoutedEventArgs aEventArgs )
    {
      // Help is always available.
      aEventArgs.CanExecute = true;
    }

  }
}
