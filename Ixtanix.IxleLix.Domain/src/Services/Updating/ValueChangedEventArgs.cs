/*
 * Carries the old and new value of a change as untyped objects for event handlers; both values are
 * set once in the constructor.
 */
using System;


namespace Ixtanix.IxleLix.Domain.Services.Updating
{
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(Object aOldValue, Object aNewValue)
        {
            this.OldValue = aOldValue;
            this.NewValue = aNewValue;
        }

        public Object OldValue { get; private set; }
        public Object NewValue { get; private set; }
    }
}
