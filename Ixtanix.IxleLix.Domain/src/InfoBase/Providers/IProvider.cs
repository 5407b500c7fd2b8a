/*
 * A regional provider entry. It holds contact and web details, an optional redirect page with its
 * own enable flag, a logo, its tariffs, its parent area and base provider, and an identifying
 * Guid.
 */
using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IProvider
	{
		String Name { get; set; }

		String WebPageUrl { get; set; }

		String SupportPhones { get; set; }

		String Comment { get; set; }

		String RedirectPageUrl { get; set; }

		Boolean IsRedirectPageEnabled { get; set; }

		IArea ParentArea { get; set; }

		ILogo Logo { get; set; }

		IEnumerable<ITariff> Tariffs { get; }

		IBaseProvider BaseProvider { get; set; }

		Guid Id { get; }
	}
}
