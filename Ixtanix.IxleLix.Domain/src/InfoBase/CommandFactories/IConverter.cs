/*
 * Contract for a named converter that turns one string value into another.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
	public interface IConverter
	{
		String Name
		{
			get;
			set;
		}

		String Covert(String aValueToConvert);
	}
}
