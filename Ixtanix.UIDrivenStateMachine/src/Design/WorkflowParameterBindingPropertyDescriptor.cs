/*
 * Synthetic property descriptor that presents one named parameter as a grid property while keeping
 * its value in a WorkflowParameterBindingCollection on the component. The collection is reached by
 * reflection through the property name given to the constructor, and entries are keyed by the
 * descriptor's Name. GetValue returns a set ActivityBind ahead of a literal value. SetValue adds,
 * updates or removes the entry inside component change notifications, so the designer host records
 * the change.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;


namespace Ixtanix.UIDrivenStateMachine.Design
{
    public class WorkflowParameterBindingPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The activity type on which the binding collection property is looked up.
        /// </summary>
        private readonly Type mComponentType;
        private readonly Type mType;
        public WorkflowParameterBindingPropertyDescriptor(string aPropertyName, Type aParameterType, Type aComponentType, string aBindingProperties, Attribute[] aAttrs)
            : base(aPropertyName, aAttrs)
        {
            mComponentType = aComponentType;
            mType = aParameterType;
            // This must name a public property that returns a WorkflowParameterBindingCollection;
            // GetValue and SetValue read the collection through it.
            ParameterBindingsProperty = mComponentType.GetProperty(aBindingProperties);
        }

        public override TypeConverter Converter
        {
            get
            {
                // A new converter is created on every access; it handles both ActivityBind values
                // and plain values in the grid.
                return new ActivityBindTypeConverter();
            }
        }

        public override Type ComponentType
        {
            get
            {
                return mComponentType;
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public override Type PropertyType
        {
            get
            {
                // Without a parameter type, the grid treats the property as an ActivityBind.
                if (mType != null)
                    return mType;
                else
                    return typeof(ActivityBind);
            }
        }

        public override bool CanResetValue(object aComponent)
        {
            return false;
        }

        public override object GetValue(object aComponent)
        {
            // The reflected property's value is cast, so it must be a
            // WorkflowParameterBindingCollection or null.
            WorkflowParameterBindingCollection lParameterBindingCollection = (WorkflowParameterBindingCollection)ParameterBindingsProperty.GetValue(aComponent, null);
            if (lParameterBindingCollection != null && lParameterBindingCollection.Contains(Name))
            {
                // Example: a "Count" entry with a bind returns the ActivityBind; an entry holding
                // the literal 5 returns 5; no entry or no collection returns null.
                if (lParameterBindingCollection[Name].IsBindingSet(WorkflowParameterBinding.ValueProperty))
                {
                    return lParameterBindingCollection[Name].GetBinding(WorkflowParameterBinding.ValueProperty);
                }
                else
                {
                    return lParameterBindingCollection[Name].GetValue(WorkflowParameterBinding.ValueProperty);
                }
            }
            return null;
        }

        public override void ResetValue(object aComponent)
        {
            throw new NotSupportedException("PropertyDescriptor doen't support reseting value");
        }

        /// <summary>
        /// With a null component nothing is changed and no notifications are raised.
        /// </summary>
        public override void SetValue(object aComponent, object value)
        {
            if (aComponent != null)
            {
                ISite lSite = MemberDescriptor.GetSite(aComponent);
                IComponentChangeService lComponentChangeService = null;

                if (lSite != null)
                    lComponentChangeService = (IComponentChangeService)lSite.GetService(typeof(IComponentChangeService));
                // Changing is raised before any modification so that the host can capture the
                // prior state.
                if (lComponentChangeService != null)
                    lComponentChangeService.OnComponentChanging(aComponent, this);

                // The old value is read before the update and reported in the Changed
                // notification.
                object lOldValue = this.GetValue(aComponent);
                try
                {
                    WorkflowParameterBindingCollection lParameterBindingCollection = (WorkflowParameterBindingCollection)ParameterBindingsProperty.GetValue(aComponent, null);
                    if (lParameterBindingCollection != null)
                    {
                        // Null removes the entry instead of storing null, so GetValue returns null
                        // afterwards either way.
                        if (value == null)
                        {
                            lParameterBindingCollection.Remove(Name);
                        }
                        else
                        {
                            WorkflowParameterBinding lParameterBinding = null;
                            if (lParameterBindingCollection.Contains(Name))
                            {
                                lParameterBinding = lParameterBindingCollection[Name];
                            }
                            else
                            {
                                lParameterBinding = new WorkflowParameterBinding(Name);
                                lParameterBindingCollection.Add(lParameterBinding);
                            }
                            // An ActivityBind is stored as a binding; any other value is stored as
                            // the literal value.
                            if (value is ActivityBind)
                            {
                                lParameterBinding.SetBinding(WorkflowParameterBinding.ValueProperty, (ActivityBind)value);
                            }
                            else
                            {
                                lParameterBinding.SetValue(WorkflowParameterBinding.ValueProperty, value);
                            }
                        }
                    }
                    OnValueChanged(aComponent, EventArgs.Empty); // Forces the serialization methods to be called
                }
                catch (Exception)
                {
                    // On failure, Changed reports the old value as the new one, and the exception
                    // is rethrown.
                    value = lOldValue;
                    throw;
                }
                finally
                {
                    // In finally, Changed is always paired with the earlier Changing, even when
                    // the update throws.
                    if (lComponentChangeService != null)
                        lComponentChangeService.OnComponentChanged(aComponent, this, lOldValue, value);
                }

            }
        }

        /// <summary>
        /// Always reports a value to serialize, whether or not a binding entry exists.
        /// </summary>
        public override bool ShouldSerializeValue(object aComponent)
        {
            return true;
        }
        /// <summary>
        /// Set once in the constructor from the binding-collection property name.
        /// </summary>
        PropertyInfo ParameterBindingsProperty { get; set; }
    }
}
