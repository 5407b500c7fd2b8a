using System;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.Packaging {
    /// <summary>
    /// Raised when managing firmware version files fails. The constructors mirror those of
    /// Exception, so a caller can wrap a lower-level failure as the inner exception and keep its
    /// stack trace. The SerializationInfo constructor passes everything to the base class, so only
    /// the base Exception state is restored.
    /// </summary>
    public class FirmwareVersionFilesManagerException : Exception {
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareVersionFilesManagerException"/> class.
        /// </summary>
        public FirmwareVersionFilesManagerException() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareVersionFilesManagerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public FirmwareVersionFilesManagerException(string message) : base(message) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareVersionFilesManagerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public FirmwareVersionFilesManagerException(string message, Exception innerException)
            : base(message, innerException) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareVersionFilesManagerException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"></see> that contains contextual information about the source or destination.</param>
        public FirmwareVersionFilesManagerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
