/*
 * Declares a separate exception type so install-action failures can be caught apart from other
 * errors. It only forwards the four usual Exception constructors, including the serialization one.
 */
using System;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    public class InstallActionException : Exception
    {
        public InstallActionException()
            : base()
	    {}

        public InstallActionException(String aMessage)
            : base(aMessage)
	    {}

        public InstallActionException(String aMessage, Exception aInnerException)
            : base(aMessage, aInnerException)
	    {}

        public InstallActionException(SerializationInfo aInfo, StreamingContext aContext)
            : base(aInfo, aContext) { }
    }
}
