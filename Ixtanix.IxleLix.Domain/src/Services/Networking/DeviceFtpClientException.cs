/*
 * Defines the error type for device FTP client failures; deriving from DomainException lets
 * handlers catching DomainException also catch it, and every constructor only forwards its
 * arguments.
 */
using System;
using System.Runtime.Serialization;

using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;


namespace Ixtanix.IxleLix.Domain.Services.Networking
{
	/// <summary>
	/// Исключение для взаимодействия с FTP сервером устройства
	/// </summary>
	public class DeviceFtpClientException: DomainException
	{
		#region Конструктор(ы)
		public DeviceFtpClientException()
		{ }

		public DeviceFtpClientException(string aMessage)	:
			base(aMessage)
		{ }

		/// <summary>
		/// The FTP client uses this form to wrap socket and I/O errors, keeping the original as
		/// InnerException.
		/// </summary>
		public DeviceFtpClientException(string aMessage, Exception aInnerException)	:
			base(aMessage, aInnerException)
		{ }

		public DeviceFtpClientException(SerializationInfo aInfo, StreamingContext aContext) :
			base(aInfo, aContext)
		{ }

		#endregion // Конструктор(ы)
	}
}
