/*
 * Extension methods that write any string to the Enterprise Library logger as a Verbose entry,
 * with or without an event id.
 */
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Ixtanix.IxleLix.Domain.Services.Extensions
{
    public static class LoggerExtensions
    {
        /// <summary>
        /// An event id callers can pass to WriteVerboseWithCode; being static readonly, it is not a
        /// compile-time constant.
        /// </summary>
        public static readonly int EVENT_ID_UI_TRANSITIONS = 7500;

        public static void WriteVerbose(this string message)
        {
            LogEntry logEntry = new LogEntry
            {
                Message = message,
                Severity = TraceEventType.Verbose
            };
            
            Logger.Write(logEntry);
        }

        /// <summary>
        /// Same as WriteVerbose except that EventId is also set from eventId.
        /// </summary>
        public static void WriteVerboseWithCode(this string message, int eventId)
        {
            LogEntry logEntry = new LogEntry
            {
                Message = message,
                Severity = TraceEventType.Verbose,
                EventId = eventId
            };

            Logger.Write(logEntry);
        }
    }
}
