/*
 * On startup it first makes sure no other IxleLix copy is running, then adds the workflow runtime
 * services from the StructureMap container and starts the core application workflow. Unhandled
 * exceptions from the dispatcher, the app domain and the workflow runtime services go to two
 * handlers. Each handler logs the exception and opens an error view model in the main window
 * through the view host manager. The workflow-service path falls back to the generic handler
 * whenever its own view cannot be built or shown. A DeviceSearcher rollback is begun both at
 * startup and at exit.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Markup;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using StructureMap;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Core.Properties;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.DeviceSearch;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Extensions;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Ixtanix.IxleLix.Core
{
  public partial class IxleLixApplication
  {
    private const string ApplicationDomainStartArguments = "StartArguments";
    /// <summary>
    /// Key looked up in the workflow registry by StartCoreWorkflow to find the type of the core
    /// workflow.
    /// </summary>
    private const string ApplicationWorkflowKey = "ApplicationWorkflow";
    private const string ClearUpdatesCacheStartArgument = "clearupdatesdata";

    /// <summary>
    /// Runs once, before the first instance is created. The override on FrameworkElement applies to
    /// it and all derived types that set no value of their own, so a tooltip stays open for
    /// Int32.MaxValue milliseconds, about 24.8 days, which in practice means until the pointer
    /// leaves.
    /// </summary>
    static IxleLixApplication()
    {
      //Changing ShowDuration globally
      ToolTipService.ShowDurationProperty.OverrideMetadata( typeof( FrameworkElement ), new FrameworkPropertyMetadata( Int32.MaxValue ) );
    }

    public IxleLixApplication()
    {
      // Captured from the thread that constructs the application, which is the UI thread.
      UIDispatcher = Dispatcher.CurrentDispatcher;
      // Both handlers are attached in the constructor so they are active before OnStartup runs;
      // the dispatcher handler covers the UI thread, the app domain handler exceptions from other
      // threads.
      DispatcherUnhandledException += ApplicationUnhandledException;
      AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;
      IxleLix.Resources.Localizable.Culture = Thread.CurrentThread.CurrentCulture;
    }

    public Dispatcher UIDispatcher { get; private set; }

    protected override void OnStartup( StartupEventArgs aEventArgs )
    {
      // The early return skips the workflow start and base.OnStartup, so Startup event handlers
      // never run in a copy that is shutting down.
      if ( CheckOtherIxleLixCopies() )
        return;
      // The services must be on the runtime before the core workflow instance is created and
      // started.
      InitializeWorkflowRuntime();
      StartCoreWorkflow();
      // A new DeviceSearcher is created here and again in OnExit; no instance is kept between the
      // two calls.
      var deviceSearcher = new DeviceSearcher();
      deviceSearcher.BeginRollBack();
      
      base.OnStartup( aEventArgs );
    }

    protected override void OnExit( ExitEventArgs aEventArgs )
    {
      // Exit event handlers raised by the base call run before the rollback is begun.
      base.OnExit( aEventArgs );
      var deviceSearcher = new DeviceSearcher();
      deviceSearcher.BeginRollBack();
    }

    private Domain.Model.Infos.CommonErrorMessages mCommonErrorMessages;
    private Domain.Model.Infos.CommonErrorMessages CommonErrorMessages
    {
      get
      {
        // Created on first access and reused afterwards.
        return mCommonErrorMessages ?? ( mCommonErrorMessages = new Domain.Model.Infos.CommonErrorMessages() );
      }
    }

    /// <summary>
    /// Two checks are made. An edition whose main file version has major part 1 blocks startup with
    /// a message. Any other running IxleLix process is brought forward before this one shuts
    /// down. Returns true when this copy shuts down.
    /// </summary>
    private bool CheckOtherIxleLixCopies()
    {
      if ( IsIxleLix1Launched() )
      {
        // MainWindow can still be null this early in startup, so it is closed only if it already
        // exists.
        if ( MainWindow != null )
          MainWindow.Close();
        MessageBox.Show( IxleLix.Resources.Localizable.CannotLaunchBecauseOfIxleLix1, IxleLix.Resources.Localizable.UIError, MessageBoxButton.OK, MessageBoxImage.Asterisk );
        Trace.WriteLine( "Приложение завершено, так как уже запущен IxleLix 1." );
        // After Shutdown, true makes OnStartup return before any workflow is started.
        Shutdown();
        return true;
      }

      Process ixleLix2WithOtherProcessID = FindAnotherIxleLixProcess();
      if ( ixleLix2WithOtherProcessID != null )
      {
        //Отображаем существующее окно если оно свернуто обнуляя состояние и возвращая этой обратно ( определил аналогично старой IxleLix1 )
        ShowWindowAsync( ixleLix2WithOtherProcessID.MainWindowHandle, (int)ShowWindowConstants.SW_SHOWMINIMIZED );
        // ShowWindowAsync posts each command without waiting for the other process. Restoring
        // after minimizing leaves the window in its normal state whatever state it had before.
        ShowWindowAsync( ixleLix2WithOtherProcessID.MainWindowHandle, (int)ShowWindowConstants.SW_RESTORE );
        Trace.WriteLine( "Приложение завершено, так как уже запущен другой IxleLix 2." );
        Shutdown();
        return true;
      }
      return false;
    }

    private bool IsIxleLix1Launched()
    {
      // Every process named IxleLix is matched, including this one. A process whose
      // MainModule cannot be read is not counted.
      Process[] processes = Process.GetProcessesByName("IxleLix");
      // Any stops at the first process that matches.
      bool isIxleLix1Launched = processes.Where( aProcess => IsIxleLix1Process( aProcess ) ).Any();
      return isIxleLix1Launched;
    }

    private static bool IsIxleLix1Process( Process aProcess )
    {
      try
      {
        return aProcess.MainModule.FileVersionInfo.FileMajorPart == 1;
      }
      catch ( System.ComponentModel.Win32Exception )
      {
        return false;
      }
      catch ( InvalidOperationException )
      {
        return false;
      }
    }

    private Process FindAnotherIxleLixProcess()
    {
      Process[] processes = Process.GetProcessesByName("IxleLix");
      // Used to leave the current process out, since GetProcessesByName also returns it.
      var lThisProcessId = Process.GetCurrentProcess().Id;
      // Returns the first IxleLix process other than the current one, or null when there is
      // none.
      var process = processes.Where(aProcess => aProcess.Id != lThisProcessId).FirstOrDefault();
      return process;
    }

    /// <summary>
    /// Values are the Win32 ShowWindow command codes; aliases such as SW_NORMAL and SW_SHOWNORMAL
    /// share a value.
    /// </summary>
    private enum ShowWindowConstants
    {
      SW_HIDE = 0,
      SW_SHOWNORMAL = 1,
      SW_NORMAL = 1,
      SW_SHOWMINIMIZED = 2,
      SW_SHOWMAXIMIZED = 3,
      SW_MAXIMIZE = 3,
      SW_SHOWNOACTIVATE = 4,
      SW_SHOW = 5,
      SW_MINIMIZE = 6,
      SW_SHOWMINNOACTIVE = 7,
      SW_SHOWNA = 8,
      SW_RESTORE = 9,
      SW_SHOWDEFAULT = 10,
      SW_FORCEMINIMIZE = 11,
      SW_MAX = 11,
    }

    [DllImport( "User32.dll" )]
    static extern int ShowWindowAsync( IntPtr windowHandler, int showWindowCommand );

    private void InitializeWorkflowRuntime()
    {
      var workflowRuntime = ObjectFactory.GetInstance<System.Workflow.Runtime.WorkflowRuntime>();
      // Each service is added only when the runtime has none of that type yet, so a service
      // already present is not added a second time.
      if ( workflowRuntime.GetService<IWorkflowInstanceManager>() == null )
        workflowRuntime.AddService( ObjectFactory.GetInstance<IWorkflowInstanceManager>() );
      if ( workflowRuntime.GetService<IWorkflowCompletedNotifier>() == null )
        workflowRuntime.AddService( ObjectFactory.GetInstance<IWorkflowCompletedNotifier>() );
      if ( workflowRuntime.GetService<IUIService>() == null )
        workflowRuntime.AddService( ObjectFactory.GetInstance<IUIService>() );
      if ( workflowRuntime.GetService<IStateRoutineRequestService>() == null )
        workflowRuntime.AddService( ObjectFactory.GetInstance<IStateRoutineRequestService>() );
      if ( workflowRuntime.GetService<IStateRoutineResponseService>() == null )
        workflowRuntime.AddService( ObjectFactory.GetInstance<IStateRoutineResponseService>() );
      // Exceptions from runtime services go to HandleExceptionBeforeWorkflowTermination with error
      // 902 and the failing instance id.
      workflowRuntime.ServicesExceptionNotHandled += WorkflowRuntimeServicesUnhandledException;
    }

    private void StartCoreWorkflow()
    {
      var workflowInstanceManager = ObjectFactory.GetInstance<IWorkflowInstanceManager>();
      var workflowRegistry = ObjectFactory.GetInstance<IWorkflowRegistry>();
      // The registry maps the key to a workflow type; the instance manager creates the instance,
      // which is then started.
      var workflowType = workflowRegistry.GetWorkflowType( ApplicationWorkflowKey );
      var coreWorkflowInstance = workflowInstanceManager.CreateWorkflow( workflowType );
      coreWorkflowInstance.Start();
    }

    private void AppDomainUnhandledException( object aSender, UnhandledExceptionEventArgs aEventArgs )
    {
      // ExceptionObject is typed as object; a thrown value that is not an Exception becomes null
      // here, and the handler then only writes a verbose log line.
      var lException = aEventArgs.ExceptionObject as Exception;
      HandleUnhandledException( lException );
    }

    private void ApplicationUnhandledException( object aSender, DispatcherUnhandledExceptionEventArgs aEventArgs )
    {
      var lException = aEventArgs.Exception;
      HandleUnhandledException( lException );
      // Marking the exception handled keeps the dispatcher and the application running instead of
      // terminating. It is reached only if the handler itself did not throw.
      aEventArgs.Handled = true;
    }

    private void WorkflowRuntimeServicesUnhandledException( object aSender, System.Workflow.Runtime.ServicesExceptionNotHandledEventArgs aEventArgs )
    {
      var lException = aEventArgs.Exception;
      HandleExceptionBeforeWorkflowTermination( lException, aEventArgs.WorkflowInstanceId, CommonErrorMessages.Err902StateRoutineExceptionBeforeWorkflowTermination );
    }

    private void HandleUnhandledException( Exception aException )
    {
      LoggerExtensions.WriteVerbose("HandleUnhandledException.IxleLixApplication() begin");
      if ( aException == null )
      {
        LoggerExtensions.WriteVerbose("HandleUnhandledException.IxleLixApplication() end: exception is null");
        return;
      }

      aException.LogException();
      var viewHostManager    = ObjectFactory.GetInstance<IViewHostManager>();
      // Null whenever the main window currently shows anything other than a workflow page.
      var workflowPageHostViewModel = viewHostManager.GetCurrentViewModelInMainWindow() as WorkflowPageHostViewModel;
      var lUnhandledExceptionModel = new UnhandledExceptionModel
      {
        Exception = aException,
        ErrorInfo = new Domain.Model.Infos.CommonErrorMessages().Err900UnknownError
      };
      // With a workflow page shown, the error view keeps that page's header and subheader.
      // Otherwise it gets the localized text for the error 900 id and an empty subheader.
      if ( workflowPageHostViewModel != null )
      {
        lUnhandledExceptionModel.LocalizedHeader = workflowPageHostViewModel.Header;
        lUnhandledExceptionModel.LocalizedSubHeader = workflowPageHostViewModel.SubHeader;
      }
      else
      {
        lUnhandledExceptionModel.LocalizedHeader    = CommonErrorMessages.Err900UnknownError.ErrorId.GetLocalizableResOrOriginalString();
        lUnhandledExceptionModel.LocalizedSubHeader = string.Empty;
      }
      var lViewModelFactory = ObjectFactory.GetInstance<IViewModelFactory>();
      var lUnhandledExceptionViewModel =
        lViewModelFactory.GetViewModel( lUnhandledExceptionModel, "UnhandledExceptionViewModel" );
      viewHostManager.OpenViewModelInMainWindow( lUnhandledExceptionViewModel );
      LoggerExtensions.WriteVerbose("HandleUnhandledException.IxleLixApplication() end");
    }

    private void HandleExceptionBeforeWorkflowTermination( Exception aException, Guid aWorkflowInstanceId, Ixtanix.UIDrivenStateMachine.Services.ErrorInfo aErrorInfo )
    {
      LoggerExtensions.WriteVerbose("HandleUnhandledException.HandleExceptionBeforeWorkflowTermination() begin");
      if ( aException == null )
      {
        LoggerExtensions.WriteVerbose("HandleUnhandledException.HandleExceptionBeforeWorkflowTermination() end: exception is null");
        return;
      }

      aException.LogException();
      try
      {
        // This exception is caught below, so the generic handler receives the ArgumentException,
        // and the original exception is only logged.
        if ( aWorkflowInstanceId == Guid.Empty )
        {
          throw new ArgumentException( "Can not be Guid.Empty", "aWorkflowInstanceId" );
        }
        var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
        var workflowPageHostViewModel = viewHostManager.GetCurrentViewModelInMainWindow() as WorkflowPageHostViewModel;
        // Without a workflow page there is no header to reuse, so the generic unhandled-exception
        // view is used instead.
        if ( workflowPageHostViewModel == null )
        {
          HandleUnhandledException( aException );
          return;
        }

        var viewModelFactory = ObjectFactory.GetInstance<IViewModelFactory>();
        var exceptionBeforeWorkflowTerminationModel = new ExceptionBeforeWorkflowTerminationModel
        { Exception                      = aException,
          LocalizedHeader                = workflowPageHostViewModel.Header,
          LocalizedSubHeader             = workflowPageHostViewModel.SubHeader,
          TerminateWorkflowInstanceId    = aWorkflowInstanceId,
          ErrorInfo = aErrorInfo
        };
        var exceptionBeforeWorkflowTerminationViewModel =
          viewModelFactory.GetViewModel( exceptionBeforeWorkflowTerminationModel, "ExceptionBeforeWorkflowTerminationViewModel" );
        //При некоторых ошибках, показывать к сожалению невозможно. Например, если приложение закрыто, или рабочий процесс не запущен.
        //Поэтому нужно полностью сразу показывать окно с ошибкой. Иначе может получиться гонка состояний.
        //Нам же нужно быть уверенным, что приложение точно покажет фатальную ошибку.
        if ( exceptionBeforeWorkflowTerminationViewModel == null )
        {
          // A null view model from the factory also falls back to the generic view.
          HandleUnhandledException( aException );
          return;
        }
        LoggerExtensions.WriteVerbose( "HandleUnhandledException.HandleExceptionBeforeWorkflowTermination() showing exception view model" );
        viewHostManager.OpenViewModelInMainWindow( exceptionBeforeWorkflowTerminationViewModel );
        LoggerExtensions.WriteVerbose("HandleUnhandledException.HandleExceptionBeforeWorkflowTermination() end");
      }
      catch ( Exception lNestedBeforeWorkflowTerminationException )
      {
        // This also catches exceptions from the HandleUnhandledException calls inside the try. The
        // generic handler then runs again with that new exception, and anything it throws here
        // propagates.
        LoggerExtensions.WriteVerbose( "HandleUnhandledException.HandleExceptionBeforeWorkflowTermination() exception thrown." );
        //Сгенерировали ошибку на этапе подготовки к закрытию рабочего процесса по ошибке.
        HandleUnhandledException( lNestedBeforeWorkflowTerminationException );
      }
    }
  }
}
