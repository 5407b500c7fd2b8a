namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.FirmwareUpdateThroughFTP
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The Firmware update through FTP exception.
    /// </summary>
    public class FirmwareUpdateThroughFTPException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareUpdateThroughFTPException"/> class.
        /// </summary>
        public FirmwareUpdateThroughFTPException()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareUpdateThroughFTPException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        public FirmwareUpdateThroughFTPException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareUpdateThroughFTPException" /> class.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="innerException">
        /// The inner exception.
        /// </param>
        public FirmwareUpdateThroughFTPException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareUpdateThroughFTPException"/> class.
        /// </summary>
        /// <param name="info">
        /// The info.
        /// </param>
        /// <param name="context">
        /// The context.
        /// </param>
        public FirmwareUpdateThroughFTPException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
