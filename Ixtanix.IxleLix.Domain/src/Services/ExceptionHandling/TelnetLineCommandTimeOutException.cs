/*
 * Signals that a command sent over Telnet timed out, and derives from DeviceCommandingException so
 * handlers for device communication failures catch it too.
 */
using System;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.ExceptionHandling
{
    /// <summary>
    ///     透過 Telnet 傳送指令時逾時
    /// </summary>
    public class TelnetLineCommandTimeOutException : DeviceCommandingException
    {
        public TelnetLineCommandTimeOutException()
        {
        }

        public TelnetLineCommandTimeOutException(string aMessage)
            : base(aMessage)
        {
        }

        public TelnetLineCommandTimeOutException(string aMessage, Exception aInnerException)
            : base(aMessage, aInnerException)
        {
        }

        public TelnetLineCommandTimeOutException(SerializationInfo aInfo, StreamingContext aContext)
            : base(aInfo, aContext)
        {
        }

        /// <summary>
        /// No constructor assigns Line or LineReply, so both stay null unless the code that throws
        /// sets them.
        /// </summary>
        public string Line { get; set; }

        public string LineReply { get; set; }
    }
}
