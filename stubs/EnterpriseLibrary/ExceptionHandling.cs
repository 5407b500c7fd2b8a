// Stand-in for Enterprise Library ExceptionHandling: ExceptionPolicy.HandleException with an out
// exception, IExceptionHandler and CustomHandlerData. A policy logs the exception, runs its
// handlers from app.config and answers rethrow as configured (see EnterpriseLibrarySection).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public interface IExceptionHandler
    {
        /// <summary>Returns the exception that goes on to the next handler.</summary>
        Exception HandleException(Exception aException, Guid aHandlingInstanceId);
    }

    public static class ExceptionPolicy
    {
        /// <summary>The configured policies: each one's rethrow answer and handlers.</summary>
        private static readonly Dictionary<string, KeyValuePair<bool, List<IExceptionHandler>>> mPolicies =
            EnterpriseLibrarySection.Current == null
                ? new Dictionary<string, KeyValuePair<bool, List<IExceptionHandler>>>()
                : EnterpriseLibrarySection.Current.Policies.Elements.ToDictionary(
                    aPolicy => aPolicy.Name,
                    aPolicy => new KeyValuePair<bool, List<IExceptionHandler>>(
                        aPolicy.Rethrow,
                        aPolicy.Handlers.Elements.Select(aHandler => (IExceptionHandler)aHandler.CreateObject()).ToList()));

        /// <summary>
        /// Returns whether the caller should rethrow; aExceptionToThrow is the exception the handlers
        /// put in place of aException, or null when it stays the same.
        /// </summary>
        public static bool HandleException(Exception aException, string aPolicyName, out Exception aExceptionToThrow)
        {
            Logger.Write(new LogEntry { Message = aPolicyName + ": " + aException, Severity = TraceEventType.Error });

            aExceptionToThrow = null;
            KeyValuePair<bool, List<IExceptionHandler>> policy;
            if (!mPolicies.TryGetValue(aPolicyName, out policy))
            {
                return false;
            }

            Guid handlingInstanceId = Guid.NewGuid();
            Exception exception = aException;
            foreach (IExceptionHandler handler in policy.Value)
            {
                exception = handler.HandleException(exception, handlingInstanceId);
            }
            if (exception != aException)
            {
                aExceptionToThrow = exception;
            }
            return policy.Key;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration
{
    /// <summary>An &lt;add type="..."/&gt; element of a policy's handlers.</summary>
    public class CustomHandlerData : CustomTypeData {}

    /// <summary>A policy of the section: &lt;add name="..." rethrow="..."&gt; with its handlers.</summary>
    public class PolicyData : NamedElement
    {
        [ConfigurationProperty("rethrow", DefaultValue = false)]
        public bool Rethrow
        {
            get { return (bool)this["rethrow"]; }
        }

        [ConfigurationProperty("handlers")]
        public ElementCollection<CustomHandlerData> Handlers
        {
            get { return (ElementCollection<CustomHandlerData>)this["handlers"]; }
        }
    }
}
