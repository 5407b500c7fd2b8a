/*
 * Declares a separate exception type so update-server errors can be caught apart from others. It
 * only forwards the four usual Exception constructors, including the one rebuilding an instance
 * from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    public class UpdatesServerException : Exception
    {
        public UpdatesServerException()
            : base()
	    {}

        public UpdatesServerException(String aMessage)
            : base(aMessage)
        { }

        public UpdatesServerException(String aMessage, Exception aInnerException)
            : base(aMessage, aInnerException)
        { }

        public UpdatesServerException(SerializationInfo aSerializationInfo, StreamingContext aContext)
            : base(aSerializationInfo, aContext)
        { }
    }
}
