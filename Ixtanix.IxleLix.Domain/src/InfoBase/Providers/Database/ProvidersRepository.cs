/*
 * Reads areas, base providers, logos, providers and tariffs from a ProvidersEntities context and
 * hands them out as interface-typed sequences. Load stores deferred LINQ queries in private
 * properties and sets a loaded flag; the Areas, RootAreas, BaseProviders and Logos getters call
 * Load first if that flag is clear. GetCountries filters Areas and keeps countries for which
 * GetRegions yields something, and GetRegions in turn asks GetProviders, or queries Providers
 * directly for ConfigType.Unknown. Every public sequence is an iterator, so none of this work
 * happens until a caller enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Runtime.CompilerServices;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    /// <summary>
    /// Implements both repository interfaces over one context instance that it receives and never
    /// creates itself.
    /// </summary>
    public class ProvidersRepository : IProvidersRepository, IRepository
    {
        #region Constructor

        /// <summary>
        /// Rejects a null context at once, so every later query can dereference ProvidersEntities
        /// without a check.
        /// </summary>
        public ProvidersRepository( ProvidersEntities aProvidersEntities )
        {
            if ( aProvidersEntities == null )
            {
                throw ( new ArgumentNullException( "aProvidersEntities" ) );
            }

            ProvidersEntities = aProvidersEntities;
        }

        #endregion

        #region Attribute

        /// <summary>
        /// Holds the logo query set by Load; it stays null until Load has run.
        /// </summary>
        private IEnumerable<Logo> mLogos;

        #endregion

        #region Properties

        private IEnumerable<Logo> LogosIntern
        {
            get
            {
                return mLogos;
            }
            set
            {
                mLogos = value;
            }
        }

        /// <summary>
        /// The one context that every query in this class reads from.
        /// </summary>
        private ProvidersEntities ProvidersEntities { get; set; }

        #region Internal Proeprties

        private IEnumerable<Area> mAreas;

        private IEnumerable<Area> InternalAreas
        {
            get
            {
                return mAreas;
            }
            set
            {
                mAreas = value;
            }
        }

        #endregion

        private IEnumerable<BaseProvider> mBaseProviders;

        private IEnumerable<BaseProvider> InternalBaseProviders
        {
            get
            {
                return mBaseProviders;
            }
            set
            {
                mBaseProviders = value;
            }
        }

        #endregion

        #region IProvidersRepository Members

        /// <summary>
        /// Because this is an iterator, Load runs on the first MoveNext of the enumeration, not
        /// when the property is read.
        /// </summary>
        public IEnumerable<IArea> Areas
        {
            get
            {
                if ( !IsLoaded )
                {
                    Load();
                }

                // Sorting happens on each enumeration, so the stored query is run again every time
                // Areas is iterated.
                foreach ( Area lArea in InternalAreas.OrderBy(lArea => lArea.Name) )
                {
                    yield return lArea;
                }
            }
        }

        /// <summary>
        /// An area with no ParentArea counts as a root; the result keeps the name order of Areas.
        /// </summary>
        public IEnumerable<IArea> RootAreas
        {
            get
            {
                if ( !IsLoaded )
                {
                    Load();
                }

                foreach ( Area lArea in InternalAreas.OrderBy(lArea => lArea.Name) )
                {
                    if ( lArea.ParentArea == null )
                        yield return lArea;
                }
            }
        }

        /// <summary>
        /// No sort is applied here; the order comes from the orderby in the query that Load stores.
        /// </summary>
        public IEnumerable<IBaseProvider> BaseProviders
        {
            get
            {
                if ( !IsLoaded )
                {
                    Load();
                }

                foreach (BaseProvider lBaseProvider in InternalBaseProviders)
                {
                    yield return lBaseProvider;
                }
            }
        }

        /// <summary>
        /// Yields the logos in whatever order the stored query returns them, with no sort of its
        /// own.
        /// </summary>
        public IEnumerable<ILogo> Logos
        {
            get
            {
                if ( !IsLoaded )
                {
                    Load();
                }

                foreach (Logo lLogo in LogosIntern)
                {
                    yield return lLogo;
                }
            }
        }

        /// <summary>
        /// Countries, sorted by name, that have a region with a provider of the config type;
        /// ConfigType.Unknown takes any provider.
        /// </summary>
        public IEnumerable<IArea> GetCountries(ConfigType aConfigType)
        {
            // Runs GetRegions once per country, so each country costs at least one provider query;
            // a country with no matching region is dropped.
            foreach ( IArea lCountry in Areas.Where(lArea => lArea.AreaType == AreaType.Country) )
            {
                if ( GetRegions(lCountry, aConfigType).Any() )
                    yield return lCountry;
            }
        }

        /// <summary>
        /// Regions of the country, sorted by name, that have a provider of the config type;
        /// ConfigType.Unknown takes any provider.
        /// </summary>
        public IEnumerable<IArea> GetRegions(IArea aParentCountry, ConfigType aConfigType)
        {
            foreach ( IArea lRegion in aParentCountry.SubAreas )
            {
                // GetProviders throws for Unknown, so this branch checks the Providers set
                // directly and accepts any provider whose parent area has the region's Id.
                bool lHasProviders = ( aConfigType == ConfigType.Unknown )
                    ? ProvidersEntities.Providers.Any(lProvider => lProvider.InternalParentArea.Id == lRegion.Id)
                    : GetProviders(lRegion, aConfigType).Any();
                if ( lHasProviders )
                    yield return lRegion;
            }
        }

        /// <summary>
        /// Returns the providers of one region that have at least one tariff carrying a config of
        /// the type that matches aConfigType, sorted by name.
        /// </summary>
        public IEnumerable<IProvider> GetProviders(IArea aParentRegion,
                                                   ConfigType aConfigType)
        {
            IEnumerable<Provider> lProviders;
            // The five cases differ only in the config subtype passed to OfType, which the query
            // needs as a type argument.
            switch ( aConfigType )
            {
                case ConfigType.Adsl:
                    lProviders = (from lProvider in ProvidersEntities.Providers
                                  where ( lProvider.InternalParentArea.Id == aParentRegion.Id ) &&
                                        ( lProvider.InternalTariffs.Any(lTariff => lTariff.InternalConfigs.OfType<AdslConfig>().Any()) )
                                  select lProvider);
                    break;
                case ConfigType.EthernetWan:
                    lProviders = (from lProvider in ProvidersEntities.Providers
                                  where ( lProvider.InternalParentArea.Id == aParentRegion.Id ) &&
                                        ( lProvider.InternalTariffs.Any(lTariff => lTariff.InternalConfigs.OfType<EthernetConfig>().Any()) )
                                  select lProvider);
                    break;
                case ConfigType.WiFi:
                    lProviders = (from lProvider in ProvidersEntities.Providers
                                  where ( lProvider.InternalParentArea.Id == aParentRegion.Id ) &&
                                        ( lProvider.InternalTariffs.Any(lTariff => lTariff.InternalConfigs.OfType<WiFiConfig>().Any()) )
                                  select lProvider);
                    break;
                case ConfigType.VDSL:
                    lProviders = (from lProvider in ProvidersEntities.Providers
                                  where ( lProvider.InternalParentArea.Id == aParentRegion.Id ) &&
                                        ( lProvider.InternalTariffs.Any(lTariff => lTariff.InternalConfigs.OfType<VdslConfig>().Any()) )
                                  select lProvider);
                    break;
                case ConfigType.Sip:
                    lProviders = (from lProvider in ProvidersEntities.Providers
                                  where ( lProvider.InternalParentArea.Id == aParentRegion.Id ) &&
                                        ( lProvider.InternalTariffs.Any(lTariff => lTariff.InternalConfigs.OfType<SipConfig>().Any()) )
                                  select lProvider);
                    break;
                // Since this is an iterator, the exception for Unknown or any other unmatched
                // value appears only when enumeration starts, not at the call.
                default:
                    throw ( new ArgumentOutOfRangeException( "aConfigType" ) );
            }

            // The query is built in the switch above but runs only here, with the name sort added
            // to it.
            foreach ( Provider lProvider in lProviders.OrderBy(lProvider => lProvider.Name))
            {
                yield return lProvider;
            }
        }

        /// <summary>
        /// Returns the tariffs of one provider, matched by Id, that carry at least one config of
        /// the chosen subtype; unlike GetProviders, no sort is applied.
        /// </summary>
        public IEnumerable<ITariff> GetTariffs(IProvider aParentProvider,
                                               ConfigType aConfigType)
        {
            IEnumerable<Tariff> lTariffs;
            switch ( aConfigType )
            {
                case ConfigType.Adsl:
                    lTariffs = from lTariff in ProvidersEntities.Tariffs
                               where ( lTariff.InternalParentProvider.Id == aParentProvider.Id ) &&
                                     ( lTariff.InternalConfigs.OfType<AdslConfig>().Any() )
                               select lTariff;
                    break;
                case ConfigType.EthernetWan:
                    lTariffs = from lTariff in ProvidersEntities.Tariffs
                               where ( lTariff.InternalParentProvider.Id == aParentProvider.Id ) &&
                                     ( lTariff.InternalConfigs.OfType<EthernetConfig>().Any() )
                               select lTariff;
                    break;
                case ConfigType.WiFi:
                    lTariffs = from lTariff in ProvidersEntities.Tariffs
                               where ( lTariff.InternalParentProvider.Id == aParentProvider.Id ) &&
                                     ( lTariff.InternalConfigs.OfType<WiFiConfig>().Any() )
                               select lTariff;
                    break;
                case ConfigType.VDSL:
                    lTariffs = from lTariff in ProvidersEntities.Tariffs
                               where ( lTariff.InternalParentProvider.Id == aParentProvider.Id ) &&
                                     ( lTariff.InternalConfigs.OfType<VdslConfig>().Any() )
                               select lTariff;
                    break;
                case ConfigType.Sip:
                    lTariffs = from lTariff in ProvidersEntities.Tariffs
                               where ( lTariff.InternalParentProvider.Id == aParentProvider.Id ) &&
                                     ( lTariff.InternalConfigs.OfType<SipConfig>().Any() )
                               select lTariff;
                    break;
                default:
                    throw ( new ArgumentOutOfRangeException( "aConfigType" ) );
            }

            // Distinct removes repeated tariff entries from the result; it relies on the default
            // equality of Tariff.
            foreach ( Tariff lTariff in lTariffs.Distinct() )
            {
                yield return lTariff;
            }
        }

        #endregion

        #region IRepository Members

        /// <summary>
        /// True once Load has finished at least once; it is not cleared anywhere in this class.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return mIsLoaded;
            }
        }

        /// <summary>
        /// Backing delegate for Loaded; the add and remove accessors below change it while holding
        /// the instance lock because of MethodImplOptions.Synchronized.
        /// </summary>
        private EventHandler mLoaded;

        public event EventHandler Loaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mLoaded += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mLoaded -= value;
            }
        }
      
        /// <summary>
        /// Can be called again; each call replaces the three stored queries and raises Loaded
        /// again.
        /// </summary>
        public void Load()
		{
            // Include asks the context to load each area's InternalNames with their
            // ResourceStringEntries in the same query, so they arrive with the areas.
            InternalAreas = from lArea in ProvidersEntities.Areas.Include("InternalNames.ResourceStringEntries")
                            select lArea;

            InternalBaseProviders = from lBaseProvider in ProvidersEntities.BaseProviders
                                    orderby lBaseProvider.Name
                                    select lBaseProvider;

            LogosIntern = from lLogo in ProvidersEntities.Logos
                          select lLogo;

            #region Set Flag

            // The flag is set before the event is raised, so a handler that reads IsLoaded or the
            // public sequences does not start Load again.
            mIsLoaded = true;

            if (mLoaded != null)
            {
                mLoaded(this, EventArgs.Empty);
            }

            #endregion
        }

        private bool mIsLoaded;

        #endregion
    }
}
