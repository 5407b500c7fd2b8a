/*
 * Designer for CallRoutineActivity that turns the public properties of the selected RoutineType
 * into property-grid entries. Each entry stores its value in the activity's ParameterBindings.
 * Changing RoutineType discards the old bindings and refreshes the type descriptor, which makes
 * PreFilterProperties rebuild the list for the new type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    [ActivityDesignerTheme(typeof(UIDrivenStateMachineDesignerTheme))]
    public class CallRoutineActivityDesigner : ActivityDesigner
    {
        protected override void OnActivityChanged(ActivityChangedEventArgs e)
        {
            // Bindings from the previous routine type would not match the new properties, so they
            // are cleared. In this branch base.OnActivityChanged is not called.
            if ((e.Member != null) && (e.Member.Name == "RoutineType"))
            {
                ((CallRoutineActivity)e.Activity).ParameterBindings.Clear();
                TypeDescriptor.Refresh(e.Activity);
            }
            else
                base.OnActivityChanged(e);
        }

        protected override void PreFilterProperties(IDictionary aProperties)
        {
            base.PreFilterProperties(aProperties);
            var callRoutineActivity = (CallRoutineActivity)Activity;
            if (callRoutineActivity.RoutineType != null)
            {
                // Every public property whose declaring type is a class gets a
                // WorkflowParameterBindingPropertyDescriptor under "Parameters", edited with
                // BindUITypeEditor and hidden from serialization because ParameterBindings holds
                // the data. A property with the same name as an existing entry replaces that
                // entry.
                PropertyInfo[] propertyInfoCollection = callRoutineActivity.RoutineType.GetProperties();
                foreach (PropertyInfo propertyInfo in propertyInfoCollection)
                    if (propertyInfo.DeclaringType.IsClass)
                        aProperties[propertyInfo.Name] =
                            new WorkflowParameterBindingPropertyDescriptor(
                                propertyInfo.Name,
                                propertyInfo.PropertyType,
                                typeof(CallRoutineActivity),
                                "ParameterBindings",
                                new Attribute[] {
                                                    new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
                                                    new BrowsableAttribute(true),
                                                    new CategoryAttribute("Parameters"),
                                                    new EditorAttribute(typeof(BindUITypeEditor), typeof(UITypeEditor))
                                                    }
                                );
            }
        }
    }
}
