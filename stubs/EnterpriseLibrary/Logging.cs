// Stand-in for Enterprise Library 4 Logging: Logger.Write in the three forms the program calls,
// LogEntry, LogFormatter and CustomFormatterData. Entries go to the System.Diagnostics trace
// listeners of app.config as EnterpriseLibrarySection describes.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public LogEntry()
        {
            Message = string.Empty;
            Severity = TraceEventType.Information;
            TimeStamp = DateTime.Now;
            ExtendedProperties = new Dictionary<string, object>();
        }

        public string Message { get; set; }

        public TraceEventType Severity { get; set; }

        public int EventId { get; set; }

        public DateTime TimeStamp { get; set; }

        public IDictionary<string, object> ExtendedProperties { get; set; }

        /// <summary>
        /// A single internal category, where Enterprise Library's LogEntry has a public Categories
        /// collection.
        /// </summary>
        internal string Category { get; set; }
    }

    public static class Logger
    {
        /// <summary>The configured categories: each one's TraceSource and formatter (or null).</summary>
        private static readonly Dictionary<string, KeyValuePair<TraceSource, LogFormatter>> mCategories =
            EnterpriseLibrarySection.Current == null
                ? new Dictionary<string, KeyValuePair<TraceSource, LogFormatter>>()
                : EnterpriseLibrarySection.Current.Categories.Elements.ToDictionary(
                    aCategory => aCategory.Name,
                    aCategory => new KeyValuePair<TraceSource, LogFormatter>(
                        new TraceSource(aCategory.Name),
                        string.IsNullOrEmpty(aCategory.Formatter.TypeName) ? null : (LogFormatter)aCategory.Formatter.CreateObject()));

        public static void Write(object aMessage)
        {
            // This entry has no category, so it goes to plain Trace. Enterprise Library instead
            // writes it to the default category set in its configuration.
            Write(new LogEntry { Message = Convert.ToString(aMessage) });
        }

        public static void Write(object aMessage, string aCategory, IDictionary<string, object> aProperties)
        {
            Write(new LogEntry { Message = Convert.ToString(aMessage), Category = aCategory, ExtendedProperties = aProperties });
        }

        public static void Write(LogEntry aLogEntry)
        {
            var category = default(KeyValuePair<TraceSource, LogFormatter>);
            bool isConfigured = aLogEntry.Category != null && mCategories.TryGetValue(aLogEntry.Category, out category);
            if (isConfigured && !category.Key.Switch.ShouldTrace(aLogEntry.Severity))
            {
                return;
            }

            string text = isConfigured && category.Value != null
                ? category.Value.Format(aLogEntry)
                : string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}: {2}", aLogEntry.TimeStamp, aLogEntry.Severity, aLogEntry.Message);
            if (!isConfigured)
            {
                Trace.WriteLine(text);
                return;
            }
            lock (category.Key)
            {
                foreach (TraceListener listener in category.Key.Listeners)
                {
                    listener.WriteLine(text);
                    if (Trace.AutoFlush)
                    {
                        listener.Flush();
                    }
                }
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    public abstract class LogFormatter
    {
        public abstract string Format(LogEntry aLogEntry);
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>The &lt;formatter type="..."/&gt; element of a category.</summary>
    public class CustomFormatterData : CustomTypeData {}

    /// <summary>A category of the section: &lt;add name="..."&gt; with an optional formatter.</summary>
    public class CategoryData : NamedElement
    {
        [ConfigurationProperty("formatter")]
        public CustomFormatterData Formatter
        {
            get { return (CustomFormatterData)this["formatter"]; }
        }
    }
}
