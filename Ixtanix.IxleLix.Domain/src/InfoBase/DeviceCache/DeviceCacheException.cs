using System;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache
{
	/// <summary>
	/// The device cache cannot be read or written.
	/// </summary>
	[Serializable]
	public class DeviceCacheException : DomainException
	{
		public DeviceCacheException(string aMessage) : base(aMessage)
		{
		}

		public DeviceCacheException(string aMessage, Exception aInnerException) : base(aMessage, aInnerException)
		{
		}
	}
}
