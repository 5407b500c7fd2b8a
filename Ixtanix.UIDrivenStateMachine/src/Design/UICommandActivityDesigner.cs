using System;
using System.Drawing;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;

using System.Collections.ObjectModel;
using Ixtanix.UIDrivenStateMachine.Properties;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    /// <summary>
    /// Designer for a UICommandActivity. Its title shows the command and the target state, and
    /// connecting it to a state sets that target.
    /// </summary>
    internal class UICommandActivityDesigner : SimpleActivityDesigner
    {
        /// <summary>
        /// aEdges is ignored. There is always exactly one point, index 0 on the right edge, so
        /// connections can only start from the right side.
        /// </summary>
        public override ReadOnlyCollection<ConnectionPoint> GetConnectionPoints(DesignerEdges aEdges)
        {
            //create points specific to designer
            ConnectionPoint outboundPoint = new ConnectionPoint(this, DesignerEdges.Right, 0);

            Collection<ConnectionPoint> connectionePointsCollection = new Collection<ConnectionPoint>() { outboundPoint };
            ReadOnlyCollection<ConnectionPoint> readOnlyConnectionPointsCollection = new ReadOnlyCollection<ConnectionPoint>(connectionePointsCollection);
            return readOnlyConnectionPointsCollection;
        }

        #region SimpleActivityDesigner implementation

        protected override void GetImage()
        {
            Bitmap image = Properties.Resources.CommandActivityImage;
            // With no argument, the bitmap's lower-left pixel colour becomes transparent.
            image.MakeTransparent();
            this.Image = image;
        }

        protected override void GetTitleText()
        {
            //get the Activity object for instance
            UICommandActivity activityAsUICommandActivity = this.Activity as UICommandActivity;

            //assign the user-friendly name from the component model
            String commandString = activityAsUICommandActivity.Command != null && activityAsUICommandActivity.Command.Length != 0 ? activityAsUICommandActivity.Command : Resources.NotSet;
            // A null or empty command or target name is shown as Resources.NotSet.
            String targetStateNameString = activityAsUICommandActivity.TargetStateName != null && activityAsUICommandActivity.TargetStateName.Length != 0 ? activityAsUICommandActivity.TargetStateName : Resources.NotSet;
            this.Text = String.Format(Resources.UICommandTitleTextFormat, commandString, targetStateNameString);
            // Repaints so the changed title shows at once.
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

            //make sure that base object does anything it wants to do first
            base.OnConnected(aSource, aTarget);


            //we don't care about connection events unless they mean this designer is the source of the connection
            if (aSource.AssociatedDesigner != this)
            {
                // Connections that only end at this designer leave the target state unchanged.
                return;
            }

            //we know that the connection being created is from the state designer,  and that we have a valid reference to 
            //the UICommandActivity Model component being updated
            UICommandActivity activityAsUICommandActivity = aSource.AssociatedDesigner.Activity as UICommandActivity;

            //set the target state name
            activityAsUICommandActivity.TargetStateName = aTarget.AssociatedDesigner.Activity.QualifiedName;

            // Runs only after TargetStateName is assigned, so the notification carries the new
            // target.
            StateMachineTools.NotifyStateMachineTargetStateChanged(aSource.AssociatedDesigner.Activity);

            //invalidate the action list so that the smart tag is refreshed
            RefreshDesignerActions();
        }
        #endregion SimpleActivityDesigner implementation
    }
}
