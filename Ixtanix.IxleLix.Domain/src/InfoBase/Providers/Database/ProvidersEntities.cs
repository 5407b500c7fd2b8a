using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class ProvidersEntities : ObjectContext
    {
        #region Constructors

        /// <summary>
        /// Initializes a new ProvidersEntities object using the connection string found in the 'ProvidersEntities' section of the application configuration file.
        /// </summary>
        public ProvidersEntities()
            : base("name=ProvidersEntities", "ProvidersEntities")
        {
        }

        /// <summary>
        /// Initialize a new ProvidersEntities object.
        /// </summary>
        public ProvidersEntities(string connectionString)
            : base(connectionString, "ProvidersEntities")
        {
        }

        /// <summary>
        /// Initialize a new ProvidersEntities object.
        /// </summary>
        public ProvidersEntities(EntityConnection connection)
            : base(connection, "ProvidersEntities")
        {
        }

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Area> Areas
        {
            // Each ObjectQuery is created on first use and kept for the lifetime of this context,
            // so later reads return the same query object.
            get
            {
                if ((_Areas == null))
                {
                    // The bracketed name is the entity set in the model's container; if a set is
                    // renamed in the model, the string here must change with it or the query fails
                    // at run time.
                    _Areas = CreateQuery<Area>("[Areas]", new ObjectParameter[0]);
                }
                return _Areas;
            }
        }
        private ObjectQuery<Area> _Areas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<BaseProvider> BaseProviders
        {
            get
            {
                if ((_BaseProviders == null))
                {
                    _BaseProviders = CreateQuery<BaseProvider>("[BaseProviders]", new ObjectParameter[0]);
                }
                return _BaseProviders;
            }
        }
        private ObjectQuery<BaseProvider> _BaseProviders;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Config> Configs
        {
            get
            {
                if ((_Configs == null))
                {
                    _Configs = CreateQuery<Config>("[Configs]", new ObjectParameter[0]);
                }
                return _Configs;
            }
        }
        private ObjectQuery<Config> _Configs;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<DnsServer> DnsServers
        {
            get
            {
                if ((_DnsServers == null))
                {
                    _DnsServers = CreateQuery<DnsServer>("[DnsServers]", new ObjectParameter[0]);
                }
                return _DnsServers;
            }
        }
        private ObjectQuery<DnsServer> _DnsServers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Logo> Logos
        {
            get
            {
                if ((_Logos == null))
                {
                    _Logos = CreateQuery<Logo>("[Logos]", new ObjectParameter[0]);
                }
                return _Logos;
            }
        }
        private ObjectQuery<Logo> _Logos;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Provider> Providers
        {
            get
            {
                if ((_Providers == null))
                {
                    _Providers = CreateQuery<Provider>("[Providers]", new ObjectParameter[0]);
                }
                return _Providers;
            }
        }
        private ObjectQuery<Provider> _Providers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Pvc> Pvc
        {
            get
            {
                if ((_Pvc == null))
                {
                    _Pvc = CreateQuery<Pvc>("[Pvc]", new ObjectParameter[0]);
                }
                return _Pvc;
            }
        }
        private ObjectQuery<Pvc> _Pvc;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ResourceString> ResourceStrings
        {
            get
            {
                if ((_ResourceStrings == null))
                {
                    _ResourceStrings = CreateQuery<ResourceString>("[ResourceStrings]", new ObjectParameter[0]);
                }
                return _ResourceStrings;
            }
        }
        private ObjectQuery<ResourceString> _ResourceStrings;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ResourceStringEntry> ResourceStringEntries
        {
            get
            {
                if ((_ResourceStringEntries == null))
                {
                    _ResourceStringEntries = CreateQuery<ResourceStringEntry>("[ResourceStringEntries]", new ObjectParameter[0]);
                }
                return _ResourceStringEntries;
            }
        }
        private ObjectQuery<ResourceStringEntry> _ResourceStringEntries;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<StaticRoute> StaticRoutes
        {
            get
            {
                if ((_StaticRoutes == null))
                {
                    _StaticRoutes = CreateQuery<StaticRoute>("[StaticRoutes]", new ObjectParameter[0]);
                }
                return _StaticRoutes;
            }
        }
        private ObjectQuery<StaticRoute> _StaticRoutes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Tariff> Tariffs
        {
            get
            {
                if ((_Tariffs == null))
                {
                    _Tariffs = CreateQuery<Tariff>("[Tariffs]", new ObjectParameter[0]);
                }
                return _Tariffs;
            }
        }
        private ObjectQuery<Tariff> _Tariffs;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WiFiConfigSsid> WiFiConfigSsids
        {
            get
            {
                if ((_WiFiConfigSsids == null))
                {
                    _WiFiConfigSsids = CreateQuery<WiFiConfigSsid>("[WiFiConfigSsids]", new ObjectParameter[0]);
                }
                return _WiFiConfigSsids;
            }
        }
        private ObjectQuery<WiFiConfigSsid> _WiFiConfigSsids;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Areas EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAreas(Area area)
        {
            // AddObject attaches the entity in the Added state; it is written only when changes
            // are saved, and adding one that is already tracked by another context throws.
            base.AddObject("Areas", area);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BaseProviders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBaseProviders(BaseProvider baseProvider)
        {
            base.AddObject("BaseProviders", baseProvider);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Configs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToConfigs(Config config)
        {
            base.AddObject("Configs", config);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DnsServers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDnsServers(DnsServer dnsServer)
        {
            base.AddObject("DnsServers", dnsServer);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Logos EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogos(Logo logo)
        {
            base.AddObject("Logos", logo);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Providers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProviders(Provider provider)
        {
            base.AddObject("Providers", provider);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Pvc EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPvc(Pvc pvc)
        {
            // The entity set name here is singular, matching the Pvc query property above.
            base.AddObject("Pvc", pvc);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ResourceStrings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToResourceStrings(ResourceString resourceString)
        {
            base.AddObject("ResourceStrings", resourceString);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ResourceStringEntries EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToResourceStringEntries(ResourceStringEntry resourceStringEntry)
        {
            base.AddObject("ResourceStringEntries", resourceStringEntry);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the StaticRoutes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStaticRoutes(StaticRoute staticRoute)
        {
            base.AddObject("StaticRoutes", staticRoute);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Tariffs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTariffs(Tariff tariff)
        {
            base.AddObject("Tariffs", tariff);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WiFiConfigSsids EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWiFiConfigSsids(WiFiConfigSsid wiFiConfigSsid)
        {
            base.AddObject("WiFiConfigSsids", wiFiConfigSsid);
        }

        #endregion
    }
}
