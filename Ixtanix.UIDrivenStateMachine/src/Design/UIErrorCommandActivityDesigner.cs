/*
 * Designer for UIErrorCommandActivity. It offers one connection point on its right edge and shows
 * an image and a title built from ErrorId and the target state, with a "not set" text for empty
 * values. When a connection starts from it, it stores the target's qualified name and notifies the
 * state machine, in the same way as the set-state designer.
 */
using System;
using System.Drawing;
using System.Collections.ObjectModel;

using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Design;
using Ixtanix.UIDrivenStateMachine.Properties;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    internal class UIErrorCommandActivityDesigner : SimpleActivityDesigner
    {
        /// <summary>
        /// Whatever edges are requested, the result is the single right-edge point at index 0, so
        /// connections attach only there.
        /// </summary>
        public override ReadOnlyCollection<ConnectionPoint> GetConnectionPoints(DesignerEdges aEdges)
        {
            ConnectionPoint lRightConnection = new ConnectionPoint(this, DesignerEdges.Right, 0);
            Collection<ConnectionPoint> lConnectionPoints = new Collection<ConnectionPoint> { lRightConnection };
            ReadOnlyCollection<ConnectionPoint> lConnectionPointCollection = new ReadOnlyCollection<ConnectionPoint>(lConnectionPoints);
            return lConnectionPointCollection;
        }

        protected override void GetImage()
        {
            Bitmap lImage = Resources.UIErrorCommandActivityImage;
            lImage.MakeTransparent();
            Image = lImage;
        }

        protected override void GetTitleText()
        {
            UIErrorCommandActivity lActivity = Activity as UIErrorCommandActivity;
            // Null and empty values both show the NotSet resource text.
            string lErrorId = string.IsNullOrEmpty(lActivity.ErrorId) ? Resources.NotSet : lActivity.ErrorId;
            string lTargetStateName = string.IsNullOrEmpty(lActivity.TargetStateName) ? Resources.NotSet : lActivity.TargetStateName;
            Text = string.Format(Resources.UIErrorCommandTitleTextFormat, lErrorId, lTargetStateName);
            // Invalidate makes sure the rebuilt title is repainted.
            Invalidate();
        }

        protected override void OnConnected(ConnectionPoint aSource, ConnectionPoint aTarget)
        {
            if (aSource == null)
                throw new ArgumentNullException("aSource");
            if (aTarget == null)
                throw new ArgumentNullException("aTarget");
            base.OnConnected(aSource, aTarget);
            // Only a connection that starts at this designer changes the target state; incoming
            // connections are left to the base.
            if (aSource.AssociatedDesigner != this)
                return;
            UIErrorCommandActivity lActivity = aSource.AssociatedDesigner.Activity as UIErrorCommandActivity;
            lActivity.TargetStateName = aTarget.AssociatedDesigner.Activity.QualifiedName;
            StateMachineTools.NotifyStateMachineTargetStateChanged(aSource.AssociatedDesigner.Activity);
            RefreshDesignerActions();
        }
    }
}
