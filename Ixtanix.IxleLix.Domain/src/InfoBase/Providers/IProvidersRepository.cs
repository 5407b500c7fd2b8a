/*
 * Loadable catalog of areas, base providers and logos. It supports a drill-down from countries to
 * regions to providers to tariffs, where each step takes the item chosen at the previous step and
 * a configuration kind to filter by.
 */
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IProvidersRepository : IRepository
	{
		IEnumerable<IArea> Areas { get; }

		IEnumerable<IArea> RootAreas { get; }

		IEnumerable<IBaseProvider> BaseProviders { get; }

		IEnumerable<ILogo> Logos { get; }

		IEnumerable<IArea> GetCountries(ConfigType aConfigType);

		IEnumerable<IArea> GetRegions(IArea aParentCountry, ConfigType aConfigType);

		IEnumerable<IProvider> GetProviders(IArea aParentRegion, ConfigType aConfigType);

		IEnumerable<ITariff> GetTariffs(IProvider aParentProvider, ConfigType aConfigType);
	}
}
