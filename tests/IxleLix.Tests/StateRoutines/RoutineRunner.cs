/*
 * Test helper that starts a routine, waits for its completion events and collects their result
 * strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IxleLix.Tests.TestDoubles;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.StateRoutines;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Xunit;

namespace IxleLix.Tests.StateRoutines
{
    /// <summary>
    /// Runs routines as the workflows do: properties in, BeginExecution, results from
    /// ExecutionCompleted.
    /// </summary>
    internal static class RoutineRunner
    {
        public static List<string> Run(StateRoutineBase aRoutine, int aSettleMilliseconds = 0, int aTimeoutMilliseconds = 10000)
        {
            var lResults = new List<string>();
            var lDone = new ManualResetEventSlim();
            // The handler is attached before BeginExecution so a completion raised at once is not
            // missed, and the lock guards the list because completions may arrive on another
            // thread.
            aRoutine.ExecutionCompleted += (aSender, aArgs) => { lock (lResults) lResults.Add(aArgs.Result); lDone.Set(); };
            aRoutine.BeginExecution();
            Assert.True(lDone.Wait(aTimeoutMilliseconds), "The routine did not complete.");
            // The settle pause lets a late second completion land in the list; Result then fails
            // through Single if there were two or none.
            Thread.Sleep(aSettleMilliseconds);
            lock (lResults)
                return lResults.ToList();
        }

        public static string Result(StateRoutineBase aRoutine)
        {
            return Run(aRoutine).Single();
        }

        /// <summary>
        /// Sends the commands through the batch runner and returns the lines the router got.
        /// </summary>
        public static List<string> Send(IList<ITelnetCommand> aCommands, FakeTelnetClient aRouter)
        {
            Assert.Equal("Successful", Result(new ExecuteTelnetCommandsStateRoutine { TelnetClient = aRouter, TelnetCommandsToExecute = aCommands }));
            // Returns the router's own Sent list, not a copy.
            return aRouter.Sent;
        }
    }
}
