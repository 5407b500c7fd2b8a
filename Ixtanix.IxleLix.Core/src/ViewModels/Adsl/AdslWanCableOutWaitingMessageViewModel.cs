/*
 * A waiting-message view model that stops waiting when the ADSL line-status routine reports the
 * line as down. While the line still reports sync, it keeps waiting. It hands the unplug-cable
 * info message from the scenario's error messages to its base class. It overrides only the
 * routine-completed handler, so the decision rests on the string result of that routine.
 */
using System;
using System.Windows;
using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;

namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
    public class AdslWanCableOutWaitingMessageViewModel : AdslWanStatusWaitingMessageViewModel 
    {
        #region Constructor ------------------------------------------------------

        public AdslWanCableOutWaitingMessageViewModel(InternetThroughADSLScenarioModel scenarioModel)
            : base(scenarioModel, scenarioModel.ErrorMessages.InfoAdslPlugOutCableMessage) 
        {
        
        }

        #endregion

        #region EventHandlers -----------------------------------------------------


        protected internal override void StateRoutineGetADSLLineStatus_ExecutionCompleted(
            object sender,
            StateRoutineCompletedEventArgs e) 
        {
            
            // Unsync or down
            if (e.Result == GetADSLLineStatusStateRoutine.RoutineResult.AdslDown.ToString()) 
            {
                // TerminateWaiting is queued on the application dispatcher, so it runs later on
                // the UI thread, after this handler has returned. It is the only case matched: the
                // result string must equal the enum name exactly.
                Application.Current.Dispatcher.BeginInvoke(new Action(TerminateWaiting));
            } 
            
            // Sync
            else 
            {
                // Any other result, including null or an unknown string, counts as sync. That
                // result calls ContinueWaiting directly on the current thread.
                ContinueWaiting();
            }
        }

        #endregion


    }
}
