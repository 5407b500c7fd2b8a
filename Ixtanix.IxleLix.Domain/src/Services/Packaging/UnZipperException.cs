using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.Packaging {
    /// <summary>
    /// Derives directly from Exception, so only handlers for this type or Exception catch it.
    /// </summary>
    public class UnZipperException : Exception {

        public UnZipperException() : base() { }
        public UnZipperException(string message) : base(message) { }
        /// <summary>
        /// Keeps the underlying failure and its stack trace as InnerException.
        /// </summary>
        public UnZipperException(string message, Exception innerException)
            : base(message, innerException) { }

        // A constructor is needed for serialization when an 
        // exception propagates from a remoting server to the client.  
        public UnZipperException(SerializationInfo info,
           StreamingContext context)
            : base(info, context) { }
    }
}
