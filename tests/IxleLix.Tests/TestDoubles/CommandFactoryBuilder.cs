using System;
using System.Linq;
using System.Text.RegularExpressions;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;

namespace IxleLix.Tests.TestDoubles
{
    /// <summary>
    /// Builds a command factory in memory. Each spec is "NAME rest of line {VAR} ..." with an
    /// optional " => regex" whose named groups read variables back from the reply; the whole
    /// part before "=>" is the one telnet line of the command.
    /// </summary>
    public static class CommandFactoryBuilder
    {
        public static CommandFactory Build(params string[] aSpecs)
        {
            var lFactory = new CommandFactory();
            foreach (string lSpec in aSpecs)
            {
                string[] lParts = lSpec.Split(new[] { " => " }, 2, StringSplitOptions.None);
                var lCommand = new TelnetCommand { Name = lParts[0].Split(' ')[0] };
                var lLine = new TelnetCommandLine(lCommand, lParts[0]);
                var lNames = Regex.Matches(lParts[0], @"\{(\w+)\}").Cast<Match>().Select(aMatch => aMatch.Groups[1].Value);
                if (lParts.Length > 1)
                {
                    var lExtractor = new Regex(lParts[1], RegexOptions.Multiline);
                    lLine.ValueExtractors.Add(lExtractor);
                    lNames = lNames.Concat(lExtractor.GetGroupNames().Where(aName => !char.IsDigit(aName[0])));
                }
                foreach (string lName in lNames.Distinct())
                    lCommand.Variables.Add(new Variable { Name = lName });
                lCommand.CommandLines.Add(lLine);
                lFactory.Commands.Add(lCommand);
            }
            return lFactory;
        }
    }
}
