/*
 * Contracts for a named logo image stored as raw bytes, and for an object that holds a logo.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface ILogo
	{
		String Name { get; set; }

		Byte[] ImageData { get; set; }
	}

	public interface ILogoHolder
	{
		ILogo Logo { get; set; }
	}
}
