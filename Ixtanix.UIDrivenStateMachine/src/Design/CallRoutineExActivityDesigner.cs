/*
 * Designer for a composite activity that calls a routine type. It shows each public property of
 * the chosen routine type as a bindable entry in the property grid. It also keeps the child
 * RoutineCommandActivity items in step with the results the routine can return. When RoutineType
 * changes, OnActivityChanged drops the stored bindings, refreshes the type descriptor so
 * PreFilterProperties runs again, and reconciles the children; Initialize runs the same
 * reconciliation when the designer is attached. Reconciliation matches each child's RoutineResult
 * against the activity's list of possible results and appends a command for every result that has
 * no child yet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using Ixtanix.UIDrivenStateMachine.Properties;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    public class CallRoutineExActivityDesigner : UICompositeActivityDesigner
    {
        /// <summary>
        /// Typed view of the base designer's activity; the cast throws if the designer is attached
        /// to any other activity type.
        /// </summary>
        private CallRoutineExActivity Activity
        {
            get
            {
                return (CallRoutineExActivity)base.Activity;
            }
        }

        protected override void OnActivityChanged(ActivityChangedEventArgs e)
        {
            // Only a change of RoutineType is handled here; changes to other members, and changes
            // with no member, go to the base handler.
            if (e.Member != null && e.Member.Name == "RoutineType")
            {
                // Очищаем список привязок
                CallRoutineExActivity lActivity = (CallRoutineExActivity)e.Activity;
                // Bindings keyed by the old routine's property names would not match the new type,
                // so they are dropped before the grid is rebuilt.
                lActivity.ParameterBindings.Clear();
                // Перезагружаем свойтства
                TypeDescriptor.Refresh(e.Activity);
                // After the refresh, children are reconciled without removing any existing
                // command.
                UpdateProperties();
            }
            else
            {
                base.OnActivityChanged(e);
            }
        }

        /// <summary>
        /// Adds one descriptor per public property of RoutineType and overwrites any same-named
        /// entry from the base; each descriptor reads and writes its value through the activity's
        /// ParameterBindings, keyed by the property name.
        /// </summary>
        protected override void PreFilterProperties(IDictionary aProperties)
        {
            base.PreFilterProperties(aProperties);
            CallRoutineExActivity lActivity = Activity;
            if (lActivity.RoutineType != null)
            {
                PropertyInfo[] lPropsList = lActivity.RoutineType.GetProperties();
                foreach (PropertyInfo lProp in lPropsList)
                {
                    // Properties whose declaring type is not a class, such as those reported for
                    // an interface routine type, are skipped; inherited class properties are kept.
                    if (lProp.DeclaringType.IsClass)
                    {
                        // The synthetic property is hidden from serialization because the
                        // ParameterBindings collection carries the stored value; BindUITypeEditor
                        // lets the user pick a bind in the grid.
                        aProperties[lProp.Name] = new WorkflowParameterBindingPropertyDescriptor(lProp.Name, lProp.PropertyType, typeof(CallRoutineExActivity), "ParameterBindings", new Attribute[] { new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), new BrowsableAttribute(true), new CategoryAttribute("Parameters"), new EditorAttribute(typeof(BindUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)) });
                    }
                }
            }
        }

        private ActivityDesignerVerbCollection mVerbs;

        protected override ActivityDesignerVerbCollection Verbs
        {
            get
            {
                // The verbs are built on first access and cached in mVerbs for the designer's
                // lifetime.
                if (mVerbs == null)
                {
                    mVerbs = new ActivityDesignerVerbCollection();
                    ActivityDesignerVerb lVerb = null;
                    lVerb = new ActivityDesignerVerb(this, DesignerVerbGroup.View, Resources.AddNewRoutineCommand, new EventHandler(AddRoutineCommandHandler));
                    mVerbs.Add(lVerb);
                    // This verb reconciles without removing anything; the next verb also removes
                    // commands whose result is not in the list.
                    lVerb = new ActivityDesignerVerb(this, DesignerVerbGroup.View, "Add RoutineCommands from StateRoutine Results", new EventHandler(UpdateRoutineCommandsHandler));
                    mVerbs.Add(lVerb);
                    lVerb = new ActivityDesignerVerb(this, DesignerVerbGroup.View, "Update RoutineCommands from StateRoutine Results", new EventHandler(RemoveUnknownCommandsHandler));
                    mVerbs.Add(lVerb);

                }
                return mVerbs;
            }
        }

        private void AddRoutineCommandHandler(object aSender, EventArgs e)
        {
            AddRoutineCommand(null);
        }

        private void UpdateRoutineCommandsHandler(object aSender, EventArgs e)
        {
            UpdateRoutineCommands(false);
        }

        private void RemoveUnknownCommandsHandler(object aSender, EventArgs e)
        {
            UpdateRoutineCommands(true);
        }
        
        /// <summary>
        /// Creates a command with the given result (null for the verb that adds a blank command),
        /// inserts it at this designer's bottom hit location, and returns the new child.
        /// </summary>
        private RoutineCommandActivity AddRoutineCommand(string aRoutineResult)
        {
            CallRoutineExActivity lActivity = Activity;
            RoutineCommandActivity lRoutineCommand = new RoutineCommandActivity();
            lRoutineCommand.RoutineResult = aRoutineResult;
            HitTestInfo lWhere = new HitTestInfo(this, HitTestLocations.Bottom);
            ReadOnlyCollection<Activity> lActivities = new ReadOnlyCollection<Activity>(new List<Activity>(new Activity[] { lRoutineCommand }));
            this.InsertActivities(lWhere, lActivities);
            return lRoutineCommand;
        }

        private void UpdateProperties()
        {
            UpdateRoutineCommands(false);
        }

        /// <summary>
        /// Example: possible results {A, B, C} and children with results A and X. A consumes "A"
        /// from the list. X is kept, or queued for removal when aRemoveUnknownCommands is true.
        /// Commands for B and C are then appended in list order. A second child with result A finds
        /// no A left, so it counts as unknown.
        /// </summary>
        private void UpdateRoutineCommands(bool aRemoveUnknownCommands)
        {
            CallRoutineExActivity lActivity = Activity;
            // With no routine type there is no result list, so the children are left unchanged.
            if (lActivity.RoutineType == null)
                return;
            List<string> lResults = new List<string>(GetTargetRoutinePossibleResults());
            List<Activity> lActivitiesToRemove = new List<Activity>();
            // Only enabled children are examined, so disabled commands are neither matched nor
            // removed.
            foreach (Activity lChildActivity in Activity.EnabledActivities)
                if (lChildActivity is RoutineCommandActivity)
                {
                    String lRoutineResult = ((RoutineCommandActivity)lChildActivity).RoutineResult;
                    int lIndex = lResults.IndexOf(lRoutineResult);
                    if (lIndex >= 0)
                    {
                        lResults.Remove(lRoutineResult);
                    }
                    else
                        if (aRemoveUnknownCommands)
                        {
                            lActivitiesToRemove.Add(lChildActivity);
                        }
                }
            if (lActivitiesToRemove.Count > 0)
                RemoveActivities(new ReadOnlyCollection<Activity>(lActivitiesToRemove));
            if (lResults.Count > 0)
                foreach (String lResult in lResults)
                {
                    RoutineCommandActivity lRoutineResult = AddRoutineCommand(lResult);
                }
        }

        /// <summary>
        /// base.Initialize must run first, because UpdateProperties reads the attached activity
        /// through the Activity property.
        /// </summary>
        protected override void Initialize(Activity aActivity)
        {
            if (aActivity == null)
            {
                throw new ArgumentNullException("aActivity");
            }
            base.Initialize(aActivity);
            UpdateProperties();
        }

        private string[] GetTargetRoutinePossibleResults()
        {
            return Activity.GetTargetRoutinePossibleResults();
        }
    }
}
