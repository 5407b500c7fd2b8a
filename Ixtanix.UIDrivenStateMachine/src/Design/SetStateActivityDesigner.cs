/*
 * Designer for SetStateActivity that shows a bitmap and a "TargetState: name" title. When the user
 * draws a connection from it to another activity, it stores that activity's qualified name as the
 * target state, notifies the state machine and refreshes its designer actions.
 */
using System;
using System.Drawing;
using System.Workflow.ComponentModel.Design;
using Ixtanix.UIDrivenStateMachine.Properties;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    internal class SetStateActivityDesigner : SimpleActivityDesigner
    {
        protected override void GetImage()
        {
            Bitmap lImage = Resources.SetStateActivityImage;
            // The bitmap's background colour is made transparent before it is assigned as the
            // designer image.
            lImage.MakeTransparent();
            Image = lImage;
        }

        protected override void GetTitleText()
        {
            SetStateActivity lActivity = Activity as SetStateActivity;
            Text = string.Format("TargetState: {0}", lActivity.TargetStateName);
        }

        protected override void OnConnected(ConnectionPoint aSource, ConnectionPoint aTarget)
        {
            if (aSource == null)
                throw new ArgumentNullException("aSource", "Source connection point isn't specified.");
            if (aTarget == null)
                throw new ArgumentNullException("aTarget", "Target connection point isn't specified.");
            base.OnConnected(aSource, aTarget);
            // OnConnected runs for connections where this designer is at either end; only when it
            // is the source is the target recorded.
            if (aSource.AssociatedDesigner != this)
                return;
            SetStateActivity lActivity = aSource.AssociatedDesigner.Activity as SetStateActivity;
            lActivity.TargetStateName = aTarget.AssociatedDesigner.Activity.QualifiedName;
            // The state machine is notified before the designer actions are refreshed, so the
            // refresh sees the new target.
            StateMachineTools.NotifyStateMachineTargetStateChanged(aSource.AssociatedDesigner.Activity);
            RefreshDesignerActions();
        }
    }
}
