/*
 * Adds Telnet execution to a firmware command. A command owns an ordered list of lines, and each
 * line has text to send, a string to wait for, an optional timeout and regexes that pull values
 * from the output. Each line also points back to its parent command.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
	public interface ITelnetCommand : IFirmwareCommand
	{
		IList<ITelnetCommandLine> CommandLines { get; }

		ITelnetClient TelnetClient { get; set; }

		String Output { get; }
	}

	public interface ITelnetCommandLine : ICloneable
	{
		String Line { get; set; }

		String WaitString { get; set; }

		IList<Regex> ValueExtractors { get; }

		Int32? Timeout { get; set; }

		ITelnetCommand TelnetCommand { get; set; }

		String Execute();
	}
}
