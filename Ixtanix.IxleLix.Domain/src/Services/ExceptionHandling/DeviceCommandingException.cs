/*
 * Marks failures while communicating with a device; each constructor only forwards to
 * DomainException, so it adds no state, and a handler catching it also catches subtypes such as
 * the Telnet timeout exception.
 */
using System;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.ExceptionHandling
{
    /// <summary>
    ///     裝置指令異常<br />
    ///     ※ 當與裝置進行通訊時，發生任何異常則以此異常進行攔截
    /// </summary>
    public class DeviceCommandingException : DomainException
    {
        public DeviceCommandingException()
        {
        }

        public DeviceCommandingException(string aMessage)
            : base(aMessage)
        {
        }

        public DeviceCommandingException(string aMessage, Exception aInnerException)
            : base(aMessage, aInnerException)
        {
        }

        /// <summary>
        /// Serialization constructor, which lets the base class restore the message and inner
        /// exception.
        /// </summary>
        public DeviceCommandingException(SerializationInfo aInfo, StreamingContext aContext)
            : base(aInfo, aContext)
        {
        }
    }
}
