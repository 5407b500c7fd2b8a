using System;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.Services.ExceptionHandling
{
	#region DeviceInfoBaseException

	/// <summary>
	/// DeviceInfoBaseExceptionClass.
	/// </summary>
	public class DeviceInfoBaseException : DomainException
	{
        #region ......ConstructorsAndDestructors......

        #region Public......Constructor
		/// <summary>
		/// DeviceInfoBaseException.
		/// </summary>
		public DeviceInfoBaseException()
		{
		}

		/// <summary>
		/// DeviceInfoBaseException
		/// </summary>
		/// <param name="aMessage">error message</param>
		public DeviceInfoBaseException(string aMessage) : base (aMessage)
		{ 
		}

		/// <summary>
		/// DeviceInfoBaseException.
		/// </summary>
		/// <param name="aMessage">error message.</param>
		/// <param name="aInnerException">inner Exception</param>
		public DeviceInfoBaseException(string aMessage, System.Exception aInnerException) : base(aMessage, aInnerException)
		{
		}

		/// <summary>
		/// DeviceInfoBaseException Constructor
		/// </summary>
		/// <param name="aInfo">serialized data</param>
		/// <param name="aContext">streaming context</param>
		public DeviceInfoBaseException(SerializationInfo aInfo, StreamingContext aContext)
			: base(aInfo, aContext)
		{
		}
		#endregion

        #endregion
    }
	#endregion
}
