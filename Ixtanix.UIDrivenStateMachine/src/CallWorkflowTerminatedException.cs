namespace Ixtanix.UIDrivenStateMachine
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// CallWorkflowTerminatedException
    /// </summary>
    public class CallWorkflowTerminatedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CallWorkflowTerminatedException"/> class.
        /// </summary>
        public CallWorkflowTerminatedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CallWorkflowTerminatedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public CallWorkflowTerminatedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CallWorkflowTerminatedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public CallWorkflowTerminatedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CallWorkflowTerminatedException"/> class.
        /// </summary>
        /// <param name="info">The data needed to serialize or deserialize an object.</param>
        /// <param name="context">Describes the source and destination of a given serialized stream, and provides an additional caller-defined context.</param>
        public CallWorkflowTerminatedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
