/*
 * Marks a class, and through inheritance its subclasses, with an enum type listing its possible
 * results.
 */
using System;

namespace Ixtanix.UIDrivenStateMachine.Services
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class StateRoutineResultsAttribute : Attribute
	{
		public StateRoutineResultsAttribute(Type enumType)
		{
			// A non-enum type throws when the attribute is instantiated.
			if (!enumType.IsEnum)
			{
				throw new ArgumentException("Must be enum.", "enumType");
			}

			this.ResultsType = enumType;
		}

		public Type ResultsType { get; private set; }
	}
}
