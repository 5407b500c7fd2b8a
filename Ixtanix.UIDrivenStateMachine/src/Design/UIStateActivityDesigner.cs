/*
 * Supplies the workflow designer's view of a UI state activity. It sets the state's icon and
 * caption, and it offers two context verbs that append a new command child or error-command child
 * at the bottom of the state. Initialize must run first, because it loads the image and computes
 * the caption. After that, OnActivityChanged recomputes the caption whenever the ModelObject or
 * Name property changes, so the shape's title keeps showing the state name and the model object's
 * type.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Collections.Generic;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using Ixtanix.UIDrivenStateMachine.Properties;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    public class UIStateActivityDesigner : UICompositeActivityDesigner
    {
        /// <summary>
        /// These member names are compared in OnActivityChanged; they must match the activity's
        /// property names or the caption stops refreshing.
        /// </summary>
        private const string cModelObjectPropertyName = "ModelObject";
        private const string cNamePropertyName = "Name";
        /// <summary>
        /// Built on first access to Verbs and reused afterwards, so both verbs are created once per
        /// designer instance.
        /// </summary>
        private ActivityDesignerVerbCollection mVerbs;

        #region UICompositeActivityDesigner members

        protected override ActivityDesignerVerbCollection Verbs
        {
            get
            {
                if (mVerbs == null)
                {
                    mVerbs = new ActivityDesignerVerbCollection();
                    var lAddNewUICommandVerb = new ActivityDesignerVerb(this, DesignerVerbGroup.View, Resources.AddNewUICommand, AddUICommand);
                    mVerbs.Add(lAddNewUICommandVerb);
                    var lAddNewUIErrorCommandVerb = new ActivityDesignerVerb(this, DesignerVerbGroup.View, Resources.AddNewUIErrorCommand, AddUIErrorCommand);
                    mVerbs.Add(lAddNewUIErrorCommandVerb);
                }
                return mVerbs;
            }
        }

        protected override void Initialize(Activity aActivity)
        {
            if (aActivity == null)
            {
                throw new ArgumentNullException("aActivity");
            }

            // The caption reads the attached activity, so UpdateProperties runs only after
            // base.Initialize has attached it.
            base.Initialize(aActivity);

            var image = Resources.UIStateActivityImage;
            image.MakeTransparent();
            Image = image;

            UpdateProperties();
        }

        protected override void OnActivityChanged(ActivityChangedEventArgs e)
        {
            base.OnActivityChanged(e);
            // Only ModelObject and Name feed the caption, so changes to any other property skip
            // the recomputation; a null event or member is ignored.
            if (e != null && e.Member != null && (e.Member.Name == cModelObjectPropertyName || e.Member.Name == cNamePropertyName))
                UpdateProperties();
        }

        #endregion


        #region Events

        /// <summary>
        /// Verb handler that wraps a fresh UICommandActivity in a one-element read-only collection,
        /// the form InsertActivities takes.
        /// </summary>
        private void AddUICommand(object aSender, EventArgs e)
        {
            var lActivity = Activity as UIStateActivity;
            var lNewUICommand = new UICommandActivity();
            // HitTestLocations.Bottom places the new child after the state's existing children.
            var lInsertNewActivityAction = new HitTestInfo(this, HitTestLocations.Bottom);
            var lCollectionActivities = new System.Collections.ObjectModel.ReadOnlyCollection<Activity>(new List<Activity> { lNewUICommand });
            this.InsertActivities(lInsertNewActivityAction, lCollectionActivities);
        }

        private void AddUIErrorCommand(object aSender, EventArgs e)
        {
            var lActivity = Activity as UIStateActivity;
            var lNewUIErrorCommand = new UIErrorCommandActivity();
            var lInsertNewActivityAction = new HitTestInfo(this, HitTestLocations.Bottom);
            var lCollectionActivities = new System.Collections.ObjectModel.ReadOnlyCollection<Activity>(new List<Activity> { lNewUIErrorCommand });
            this.InsertActivities(lInsertNewActivityAction, lCollectionActivities);
        }

        private void UpdateProperties()
        {
            var lUIStateActivity = Activity as UIStateActivity;
            // With no model object the caption uses the NotSet resource text instead of a type
            // name; for example, a state named Edit holding a Demo.Order is formatted from Edit
            // and Demo.Order.
            string lModelObjectType = lUIStateActivity.ModelObject != null ? lUIStateActivity.ModelObject.GetType().FullName : Resources.NotSet;
            this.Text = string.Format(Resources.UIStateTitleTextFormat, lUIStateActivity.Name, lModelObjectType); 
        }

        #endregion
    }
}
