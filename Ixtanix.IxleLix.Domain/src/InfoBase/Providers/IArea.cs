/*
 * A node in the area tree. Each area has localized names, a resolved name, a level, a parent and
 * child areas, and the providers registered under it, and it is identified by a Guid.
 */
using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.Common;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IArea
	{
		IEnumerable<IResourceStringEntry> Names { get; }

		AreaType AreaType { get; set;}

		IArea ParentArea { get;set;}

		IEnumerable<IArea> SubAreas { get;}

		IEnumerable<IProvider> Providers { get; }

		String Name { get;}

		Guid Id { get; }
	}
}
