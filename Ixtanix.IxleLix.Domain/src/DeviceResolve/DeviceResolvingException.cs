/*
 * Domain exception for failures in identifying a device, built from a message alone or from a
 * message wrapping the exception that caused it.
 */
using System;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;

namespace Ixtanix.IxleLix.Domain.DeviceResolve
{
	/// <summary>
	/// Error while identifying a device.
	/// </summary>
	public class DeviceResolvingException : DomainException
	{
		public DeviceResolvingException(string aMessage) :
			base(aMessage)
		{ }

		public DeviceResolvingException(string aMessage, Exception aInnerException) :
			base(aMessage, aInnerException)
		{ }
	}
}
