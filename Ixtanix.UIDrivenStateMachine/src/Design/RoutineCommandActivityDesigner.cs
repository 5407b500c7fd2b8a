/*
 * Designer for RoutineCommandActivity, a transition command drawn by SimpleActivityDesigner. It
 * offers a single outgoing connection point on its right edge. Its title shows the routine result
 * and the target state. Drawing a connector from it to a state stores that state's qualified name
 * as the command's TargetStateName and notifies the state machine, so the diagram and the property
 * stay in step.
 */
using System;
using System.Collections.ObjectModel;
using Ixtanix.UIDrivenStateMachine.Properties;
using System.Workflow.ComponentModel.Design;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    internal class RoutineCommandActivityDesigner : SimpleActivityDesigner
    {
        #region Выполнение базовых действий

        /// <summary>
        /// Only one connection point, index 0 on the right edge, is returned for every requested
        /// edge, so connectors can leave the command only from its right side.
        /// </summary>
        public override ReadOnlyCollection<ConnectionPoint> GetConnectionPoints(DesignerEdges aEdges)
        {
            // Общее количество точек привязки для присоединения через ActivityDesignerVerbs.
            const int unfiniteConnectionPointsCount = 0;
            var rightConnectionPoint = new ConnectionPoint(this, DesignerEdges.Right, unfiniteConnectionPointsCount);
            var res = new Collection<ConnectionPoint>
                          {
                              rightConnectionPoint
                          };
            var result = new ReadOnlyCollection<ConnectionPoint>(res);
            return result;
        }

        protected override void GetImage()
        {
            var image = Resources.CommandActivityImage;
            image.MakeTransparent();
            Image = image;
        }

        protected override void GetTitleText()
        {
            var currentActivity = Activity as RoutineCommandActivity;
            // An empty or null value shows as Resources.NotSet. Both values fill the format string
            // in the order result, then target state.
            string buttonName = !String.IsNullOrEmpty(currentActivity.RoutineResult)
                                    ? currentActivity.RoutineResult
                                    : Resources.NotSet;
            string targetStateName = !String.IsNullOrEmpty(currentActivity.TargetStateName)
                                         ? currentActivity.TargetStateName
                                         : Resources.NotSet;
            Text = String.Format(Resources.RoutineCommandTitleTextFormat, buttonName, targetStateName);
            Invalidate();
        }
        
        protected override void OnConnected(ConnectionPoint aSource, ConnectionPoint aTarget)
        {
            if (aSource == null)
            {
                throw new ArgumentNullException("aSource");
            }
            if (aTarget == null)
            {
                throw new ArgumentNullException("aTarget");
            }
            base.OnConnected(aSource, aTarget);
            // OnConnected also runs for connectors where this designer is not the source. Those
            // are left alone after the base handling, so only outgoing connectors change
            // TargetStateName.
            if (aSource.AssociatedDesigner != this)
            {
                return;
            }
            var currentCommand = (RoutineCommandActivity)(aSource.AssociatedDesigner.Activity);
			currentCommand.TargetStateName = aTarget.AssociatedDesigner.Activity.QualifiedName;
			StateMachineTools.NotifyStateMachineTargetStateChanged(aSource.AssociatedDesigner.Activity);
			this.RefreshDesignerActions();
		}
		
        #endregion
    }
}
