/*
 * Contract for a source of firmware commands: it exposes named string constants, command
 * definitions, variable types and converters, and creates a command from its name.
 */
using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
	public interface ICommandFactory
	{
		IDictionary<String, String> Constants { get; }

		CommandCollection Commands { get; }

		VariableTypeCollection VariableTypes { get; }

		ConverterCollection Converters { get; }

		IFirmwareCommand CreateCommand(String aCommandName);
	}
}
