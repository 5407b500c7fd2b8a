using System;

namespace Ixtanix.IxleLix.Domain.Services.ExceptionHandling
{
	/// <summary>
	/// Exception of the application, raised by every layer of IxleLix.
	/// </summary>
	public class IxleLixException : ApplicationException
	{
		public IxleLixException(string aMessage) :
			base(aMessage)
		{ }

		public IxleLixException(string aMessage, Exception aInnerException) :
			base(aMessage, aInnerException)
		{ }
	}
}
