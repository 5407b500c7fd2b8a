/*
 * Designer for CallWorkflowActivity that shows each property declared by the target workflow type
 * as a bindable "Parameters" entry, stored in the activity's ParameterBindings. Changing
 * TargetWorkflow clears the bindings and refreshes the type descriptor, so PreFilterProperties
 * builds the list again for the new type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    [ActivityDesignerTheme(typeof(UIDrivenStateMachineDesignerTheme))]
    internal class CallWorkflowDesigner : ActivityDesigner
    {
        protected override void OnActivityChanged(ActivityChangedEventArgs e)
        {
            // Only TargetWorkflow triggers rebinding; unlike the routine designer, no child
            // activities are reconciled after the refresh.
            if (e.Member.Name == "TargetWorkflow")
            {
                // Очищаем список привязок
                CallWorkflowActivity lCallWorkflowActivity = (CallWorkflowActivity)e.Activity;
                lCallWorkflowActivity.ParameterBindings.Clear();
                // Перезагружаем свойтства
                TypeDescriptor.Refresh(e.Activity);
            }
            else
            {
                base.OnActivityChanged(e);
            }
        }

        protected override void PreFilterProperties(IDictionary aProperties)
        {
            base.PreFilterProperties(aProperties);
            CallWorkflowActivity lActivity = (CallWorkflowActivity)Activity;
            if (lActivity.TargetWorkflow != null)
            {
                PropertyInfo[] lPropsList = lActivity.TargetWorkflow.GetProperties();
                foreach (PropertyInfo lProp in lPropsList)
                {
                    // Only properties declared directly on the target type are offered; those
                    // inherited from its base types are left out.
                    if (lProp.DeclaringType == lActivity.TargetWorkflow)
                    {
                        aProperties[lProp.Name] = new WorkflowParameterBindingPropertyDescriptor(lProp.Name, lProp.PropertyType, typeof(CallWorkflowActivity), "ParameterBindings", new Attribute[] { new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), new BrowsableAttribute(true), new CategoryAttribute("Parameters"), new EditorAttribute(typeof(BindUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)) });
                    }
                }
            }
        }
    }
}
