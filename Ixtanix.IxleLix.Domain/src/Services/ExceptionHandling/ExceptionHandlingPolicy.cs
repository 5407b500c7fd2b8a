/*
 * Passes exceptions to the Enterprise Library exception handling block under one of three policy
 * names that are looked up by name. Each method follows the same pattern: when HandleException
 * asks for a rethrow, it throws the replacement exception that the policy produced. If there is
 * none, it throws the original exception.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace Ixtanix.IxleLix.Domain.Services.ExceptionHandling
{
    public static class ExceptionHandlingPolicy
    {
        private const string cCoreLayerPolicy = "CoreLayerPolicy";
        private const string cDomainLayerPolicy = "DomainLayerPolicy";
        private const string cLogOnlyPolicy = "LogOnlyPolicy";

        /// <summary>
        /// DebuggerHidden keeps the debugger from stepping into or stopping inside these methods.
        /// LogException is an extension method, so it can be called as ex.LogException().
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public static void LogException(this Exception aException)
        {
            Exception outException;
            var rethrow = ExceptionPolicy.HandleException(aException, cLogOnlyPolicy, out outException);

            if (rethrow)
            {
                if (outException == null)
                {
                    // Throwing aException this way starts its stack trace again at this point.
                    throw aException;
                }
                throw outException;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public static void HandleDomainLayerException(Exception aException)
        {
            Exception outException;
            var rethrow = ExceptionPolicy.HandleException(aException, cDomainLayerPolicy, out outException);

            if (rethrow)
            {
                if (outException == null)
                {
                    throw aException;
                }
                throw outException;
            }

        }

        [System.Diagnostics.DebuggerHidden]
        public static void HandleCoreLayerException(Exception aException)
        {
            Exception outException;
            var rethrow = ExceptionPolicy.HandleException(aException, cCoreLayerPolicy, out outException);

            if (rethrow)
            {
                if (outException == null)
                {
                    throw aException;
                }
                throw outException;
            }
        }
    }
}
