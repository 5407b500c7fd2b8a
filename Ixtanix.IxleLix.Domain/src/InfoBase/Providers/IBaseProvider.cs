/*
 * A provider brand that has a name and logo and groups provider entries, which callers add or
 * remove.
 */
using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IBaseProvider
	{
		String Name { get; set; }

		ILogo Logo { get; set; }

		IEnumerable<IProvider> Providers { get; }

		void Add(IProvider aProvider);

		void Remove(IProvider aProvider);
	}
}
