/*
 * Contract for a cloneable firmware command that holds named variables, reads and writes their
 * values by name through an indexer, and runs through Execute.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
	public interface IFirmwareCommand : ICloneable
	{
		String Name { get; set; }

		VariableCollection Variables { get; }

		Boolean HasVariablesWithSensitiveValue { get; }

		String this[String aVariableName] { get; set; }

		void Execute();
	}
}
