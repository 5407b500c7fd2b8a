/*
 * Enterprise Library exception handler that shows the exception to the user on the UI thread and
 * passes it on unchanged. HandleException moves the work to the application's UI dispatcher.
 * DisplayException then builds an unhandled-exception view model through the factory and opens it
 * in the main window.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
using StructureMap;
using System;
using System.Windows.Threading;
using Ixtanix.IxleLix.Core.ViewModels;

namespace Ixtanix.IxleLix.Core.Services
{
  /// <summary>
  /// Lets Enterprise Library configuration name this type as a custom handler.
  /// </summary>
  [ConfigurationElementType( typeof( CustomHandlerData ) )]
  public class IxleLixExceptionHandler : IExceptionHandler
  {
    public Exception HandleException( Exception aException, Guid aHandlingInstanceId )
    {
      // A null exception is returned as is, and nothing is displayed.
      if( aException != null )
      {
        // The dispatcher comes from the StructureMap container, so IxleLixApplication must be
        // registered before any exception is handled.
        Dispatcher dispatcher = ObjectFactory.GetInstance<IxleLixApplication>().UIDispatcher;

        if( dispatcher.CheckAccess() )
        {
          DisplayException( aException );
        }
        else
        {
          // Invoke blocks the calling thread until the view has been opened, because WPF windows
          // and their view models belong to the UI thread.
          dispatcher.Invoke( DispatcherPriority.Normal, new Action<Exception>( DisplayException ), aException );
        }
      }

      // Returning the same instance lets the policy continue with the original exception.
      return aException;
    }

    private void DisplayException( Exception aException )
    {
      IViewHostManager viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
      IViewModelFactory viewModelFactory = ObjectFactory.GetInstance<IViewModelFactory>();
      // The factory entry for this key builds its view model over an UnhandledExceptionModel.
      var unhandledExceptionModel = new UnhandledExceptionModel
      {
        Exception = aException,
        ErrorInfo = new Domain.Model.Infos.CommonErrorMessages().Err900UnknownError
      };
      ViewModelBase unhandledExceptionViewModel = viewModelFactory.GetViewModel( unhandledExceptionModel, "UnhandledExceptionViewModel" );
      viewHostManager.OpenViewModelInMainWindow( unhandledExceptionViewModel );
    }
  }
}
