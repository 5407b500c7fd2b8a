/*
 * Runs state routines on thread-pool threads and sends their results back, either to a caller's
 * delegate or into a named queue of a workflow instance. A begin call checks the routine type,
 * creates the instance by reflection, and gives it the workflow runtime as service provider when
 * it accepts one. It then copies the named parameters onto the instance's properties, records a
 * call-data entry keyed by that instance, and queues BeginExecution. When the routine later calls
 * SendResponse, the same property names are read back into a response, the response is delivered,
 * and the entry is removed. The shared dictionary is guarded by locking on itself, and failures on
 * the asynchronous paths are raised through RaiseServicesExceptionNotHandledEvent, carrying the
 * workflow instance id when one is known.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.StateRoutines;
using Ixtanix.IxleLix.Domain.StateRoutines.Diagnostics;

namespace Ixtanix.IxleLix.Domain.Services
{
    /// <summary>
    /// Registered as a workflow runtime service, it plays both the request role (starting routines)
    /// and the response role (delivering their results), so both sides share one dictionary of
    /// pending calls.
    /// </summary>
    public class StateRoutineService : WorkflowRuntimeService, IStateRoutineRequestService, IStateRoutineResponseService
    {
        /// <summary>
        /// Maps each started routine instance to what is needed to answer its caller. An entry
        /// exists from just before the routine is queued until SendResponse or the
        /// unhandled-exception path removes it; Add throws if the same key is already present, so
        /// one instance has at most one pending call.
        /// </summary>
        private System.Collections.Generic.Dictionary<IStateRoutine, StateRoutineCallData> _StateRoutineCallDic;
        private System.Collections.Generic.Dictionary<IStateRoutine, StateRoutineCallData> StateRoutineCallDic
        {
            get { return _StateRoutineCallDic; }
            set { _StateRoutineCallDic = value; }
        }

        public StateRoutineService()
        {
            StateRoutineCallDic = new Dictionary<IStateRoutine, StateRoutineCallData>();
        }

        /// <summary>
        /// Shared start path for both public overloads. A type that doesn't implement
        /// IStateRoutine, or a parameter that can't be set, throws ArgumentException before
        /// anything is registered; Activator.CreateInstance needs a public parameterless
        /// constructor.
        /// </summary>
        private void BeginStateRoutinePrivate( System.Type stateRoutineType, System.Collections.Generic.IDictionary<string, object> namedParameters, StateRoutineCallData callData )
        {
            if ( !typeof( IStateRoutine ).IsAssignableFrom( stateRoutineType ) )
            {
                throw new ArgumentException( "Incorrect Type, type must be derived from IStateRoutine", "stateRoutineType" );
            }

            // create instance via assemblies/reflection
            IStateRoutine instance = (IStateRoutine)Activator.CreateInstance( stateRoutineType );

            // initialize
            if ( instance is IServiceProviderContainer )
            {
                ((IServiceProviderContainer)instance).ServiceProvider = Runtime;
            }
            SetPropertyValues( stateRoutineType, instance, namedParameters );

            // The entry must exist before the work item is queued, because the routine may call
            // SendResponse at once on a pool thread and would otherwise find no call data.
            lock ( StateRoutineCallDic )
            {
                StateRoutineCallDic.Add( instance, callData );
            }

            try
            {
                // BeginStateRoutineExecution catches whatever BeginExecution throws, so a failing
                // routine is reported through the service instead of escaping on the pool thread.
                WaitCallback waitCallback = obj => BeginStateRoutineExecution((IStateRoutine)obj);
                ThreadPool.QueueUserWorkItem( waitCallback, instance );
            }
            catch
            {
                // If queuing fails the routine never runs, so its entry is taken out again and the
                // exception is passed on unchanged.
                lock ( StateRoutineCallDic )
                {
                    StateRoutineCallDic.Remove( instance );
                }
                throw;
            }
        }

        #region IStateRoutineRequestService Members
        /// <summary>
        /// Direct-callback start: the keys of namedParameters become the transfer parameters, so
        /// exactly the properties set before the run are read back into the response.
        /// namedParameters must not be null, because its Keys are read here, and start failures are
        /// thrown to the caller.
        /// </summary>
        public void BeginStateRoutine( System.Type stateRoutineType, IDictionary<string, object> namedParameters, StateRoutineCallbackDelegate callback )
        {
            if ( !typeof( IStateRoutine ).IsAssignableFrom( stateRoutineType ) )
            {
                throw new ArgumentException( "Incorrect Type, type must be derived from IStateRoutine", "stateRoutineType" );
            }

            StateRoutineCallData callData = StateRoutineCallData.CreateDirectCallStateRoutineCallData( namedParameters.Keys, callback );
            BeginStateRoutinePrivate( stateRoutineType, namedParameters, callData );
        }

        /// <summary>
        /// Workflow start: the response goes to responseQueue of the given instance. Failures of
        /// the start path are not thrown back; they are traced and raised as unhandled service
        /// exceptions tagged with workflowInstanceId. The type check and a null namedParameters
        /// still throw directly, since both come before the try.
        /// </summary>
        public void BeginStateRoutine( System.Type stateRoutineType, IDictionary<string, object> namedParameters, string responseQueue, Guid workflowInstanceId )
        {
            if ( !typeof( IStateRoutine ).IsAssignableFrom( stateRoutineType ) )
            {
                throw new ArgumentException( "Incorrect Type, type must be derived from IStateRoutine", "stateRoutineType" );
            }

            StateRoutineCallData callData = StateRoutineCallData.CreateWorkflowCallStateRoutineCallData( namedParameters.Keys, responseQueue, workflowInstanceId );
            try
            {
                BeginStateRoutinePrivate( stateRoutineType, namedParameters, callData );
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( "StateRoutineService.BeginStateRoutine() thrown exception: " + ex.Message );
                RaiseServicesExceptionNotHandledEvent( ex, workflowInstanceId );
            }
        }
        #endregion // IStateRoutineRequestService Members

        #region IStateRoutineResponseService Members

        /// <summary>
        /// Called by a routine when it finishes, with a command naming its outcome. Example: a
        /// routine started with the single parameter DiagnosticFilesDirectory that answers
        /// "Successful" produces a response with that command and one entry holding the property's
        /// current value, read from the instance.
        /// </summary>
        public void SendResponse( IStateRoutine aSender, string aCommand )
        {
            if ( aSender == null )
            {
                throw new ArgumentNullException( "aSender" );
            }
            if ( String.IsNullOrEmpty( aCommand ) )
            {
                throw new ArgumentNullException( "aCommand" );
            }

            // Stays empty for direct callbacks and for failures before the workflow branch, so
            // those exceptions are raised without an instance id.
            Guid workflowInstanceId = Guid.Empty;

            try
            {
                // obtain original call data
                StateRoutineCallData callData;
                lock ( StateRoutineCallDic )
                {
                    // A missing entry means the routine was never started here or has already
                    // responded or failed; the exception is handled by the outer catch, not thrown
                    // to the routine.
                    if ( !StateRoutineCallDic.TryGetValue( aSender, out callData ) )
                    {
                        throw new InvalidOperationException( "Can not find StateRoutine call data. Possibly state routine has already responded." );
                    }
                }

                // collect transfer parameters from StateRoutine instance
                var propertyValues = new Dictionary<string, object>();
                if ( callData.TransferParameters != null )
                {
                    System.Type senderType = aSender.GetType();
                    // Any transfer name with no public property on the routine's runtime type, or
                    // one whose getter throws, aborts the whole response: no callback or enqueue
                    // happens, and the error is raised through the outer catch.
                    foreach ( string propertyName in callData.TransferParameters )
                    {
                        System.Reflection.PropertyInfo propertyInfo = senderType.GetProperty( propertyName );
                        if ( propertyInfo == null )
                        {
                            string errorText = String.Format( "Can not find property '{0}'", propertyName );
                            throw new InvalidOperationException( errorText );
                        }

                        // try to get value from property
                        object propertyValue;
                        try
                        {
                            propertyValue = propertyInfo.GetValue( aSender, null );
                        }
                        catch ( Exception ex )
                        {
                            throw new InvalidOperationException( String.Format( "Can not get property value from property '{0}'", propertyName ), ex );
                        }

                        propertyValues.Add( propertyName, propertyValue );
                    }
                }

                // create response
                var stateRoutineResponse = new StateRoutineResponse( aCommand, propertyValues );

                // send it to workflow runtime's local queue
                // or perform a direct callback
                if ( callData.IsDirectCallback )
                {
                    // The callback runs synchronously on the routine's thread; if it throws, the
                    // error is raised with an empty instance id.
                    callData.DirectCallCallback( stateRoutineResponse );
                }
                else
                {
                    string workflowQueueName = callData.ResponseQueueName;

                    // store worfklow instance id for exception notifier
                    workflowInstanceId = callData.WorkflowInstanceId;

                    // get the target workflow instance
                    WorkflowInstance targetWorkflow = Runtime.GetWorkflow( workflowInstanceId );

                    // don't specify timeout, WorkflowQueue.Enqueue would raise InvalidOperation Exception in case of a timeout,
                    // we don't need an exception, just a post, no wait
                    // don't specify IPendingWork either, because we can't have any active state inside StateRoutine
                    targetWorkflow.EnqueueItem( workflowQueueName, stateRoutineResponse, null, null );
                }
            }
            catch ( Exception ex )
            {
                // Errors are never rethrown to the routine. The entry is still removed below, so a
                // second SendResponse from the same routine ends in the lookup error.
                RaiseServicesExceptionNotHandledEvent( ex, workflowInstanceId );
            }

            // remove original call data
            lock ( StateRoutineCallDic )
            {
                StateRoutineCallDic.Remove( aSender );
            }
        }
        #endregion // IStateRoutineResponseService Members

        #region IStateRoutineUnhandledExceptionNotificationService Members

        /// <summary>
        /// Lets a routine report a failure it could not handle itself; it goes through the same
        /// cleanup as an exception thrown from BeginExecution.
        /// </summary>
        public void NotifyStateRoutineUnhandledException( IStateRoutine aSender, Exception aException )
        {
            OnStateRoutineUnhandledException( aSender, aException );
        }
        #endregion

        #region Private

        /// <summary>
        /// Handle exception and notify 
        /// </summary>
        /// <param name="routine"></param>
        /// <param name="ex"></param>
        private void OnStateRoutineUnhandledException( IStateRoutine routine, Exception ex )
        {
            // remove original call data
            Guid workflowInstanceId = Guid.Empty;
            // TryGetValue keeps this tolerant of a routine that already responded or was never
            // registered; then nothing is removed and the event is raised with an empty instance
            // id.
            StateRoutineCallData stateRoutineCallData;
            lock ( StateRoutineCallDic )
            {
                if ( StateRoutineCallDic.TryGetValue( routine, out stateRoutineCallData ) )
                {
                    StateRoutineCallDic.Remove( routine );
                    workflowInstanceId = stateRoutineCallData.WorkflowInstanceId;
                }
            }

            RaiseServicesExceptionNotHandledEvent( ex, workflowInstanceId );
        }


        /// <summary>
        /// Each name must match a public writable property of objectType. An unknown or read-only
        /// name, or a value the setter rejects with ArgumentException (such as a string for an int
        /// property), becomes an ArgumentException that names the property. A null dictionary sets
        /// nothing. Properties set before a failing name keep their values, but the instance is not
        /// registered yet.
        /// </summary>
        private void SetPropertyValues( System.Type objectType, object instance, System.Collections.Generic.IDictionary<string, object> namedValues )
        {
            if ( namedValues != null )
            {
                foreach ( string propertyName in namedValues.Keys )
                {
                    System.Reflection.PropertyInfo pi = objectType.GetProperty( propertyName );
                    if ( pi != null && pi.CanWrite )
                    {
                        try
                        {
                            pi.SetValue( instance, namedValues[propertyName], null );
                        }
                        catch ( ArgumentException ae )
                        {
                            throw new ArgumentException( "Invalid parameter value: '" + propertyName + "'", ae );
                        }
                    }
                    else
                    {
                        throw new ArgumentException( "Invalid parameter value: '" + propertyName + "'" );
                    }
                }
            }
        }

        #endregion // Private

        /// <summary>
        /// Only exceptions thrown while BeginExecution runs are caught; failures after it returns
        /// are not covered here.
        /// </summary>
        private void BeginStateRoutineExecution( IStateRoutine routine )
        {
            try
            {
                routine.BeginExecution();
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine("StateRoutineService.BeginStateRoutineExecution exception: " + ex.Message);
                OnStateRoutineUnhandledException( routine, ex );
            }
        }

    }

    /// <summary>
    /// Per-call record whose setters are private. The two factories make it one of two kinds, told
    /// apart by IsDirectCallback: a delegate target, or a workflow target given by queue name and
    /// instance id.
    /// </summary>
    internal class StateRoutineCallData
    {
        internal System.Collections.Generic.ICollection<string> TransferParameters { get; private set; }
        internal string ResponseQueueName { get; private set; }
        internal Guid WorkflowInstanceId { get; private set; }

        internal StateRoutineCallbackDelegate DirectCallCallback { get; private set; }
        internal bool IsDirectCallback
        {
            get
            {
                // A null callback passed to CreateDirectCallStateRoutineCallData therefore gives a
                // record that SendResponse treats as a workflow call, with no queue name and an
                // empty instance id.
                return DirectCallCallback != null;
            }
        }

        private StateRoutineCallData( System.Collections.Generic.ICollection<string> transferParameters )
        {
            this.TransferParameters = transferParameters;
        }

        internal static StateRoutineCallData CreateWorkflowCallStateRoutineCallData( System.Collections.Generic.ICollection<string> transferParameters, string responseQueueName, Guid workflowInstanceID )
        {
            return new StateRoutineCallData( transferParameters )
            {
                ResponseQueueName = responseQueueName,
                WorkflowInstanceId = workflowInstanceID,
                DirectCallCallback = null
            };
        }

        internal static StateRoutineCallData CreateDirectCallStateRoutineCallData( System.Collections.Generic.ICollection<string> transferParameters, StateRoutineCallbackDelegate callBack )
        {
            return new StateRoutineCallData( transferParameters )
            {
                DirectCallCallback = callBack,
                WorkflowInstanceId = Guid.Empty,
                ResponseQueueName = null
            };
        }
    }
}
