/*
 * Defines the domain-level exception, derived from ApplicationException; its four constructors add
 * nothing and only pass message, inner exception or serialization data to the base.
 */
using System;
using System.Runtime.Serialization;


namespace Ixtanix.IxleLix.Domain.Services.ExceptionHandling
{
	/// <summary>
	/// Исключение доменного уровня
	/// </summary>
	public class DomainException: ApplicationException
	{

		#region Конструктор(ы)
		public DomainException()
		{ }

		public DomainException(string aMessage)	:
			base(aMessage)
		{ }

		public DomainException(string aMessage, Exception aInnerException)	:
			base(aMessage, aInnerException)
		{ }

		/// <summary>
		/// Deserialization constructor, called by the runtime when the exception is rebuilt from
		/// serialized data.
		/// </summary>
		public DomainException(SerializationInfo aInfo, StreamingContext aContext) :
			base(aInfo, aContext)
		{ }

		#endregion // Конструктор(ы)


	}
}
