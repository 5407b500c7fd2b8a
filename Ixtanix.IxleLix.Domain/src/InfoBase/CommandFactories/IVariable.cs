/*
 * Contracts for cloneable command variables, each with a name, a string value, a type that checks
 * values, optional input and output converters and a sensitivity flag.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
	public interface IVariable : ICloneable
	{
		String Name { get; set;}

		String Value { get; set;}

		IVariableType VariableType { get; set;}

		IConverter InputConverter { get; set;}

		IConverter OutputConverter { get; set;}

		Boolean HasSensitiveValue { get; set;}
	}

	public interface IVariableType
	{
		String Name { get;}

		Boolean Check(String aValue);
	}
}
