/*
 * Object context for the supported devices catalogue: it opens the store named by the
 * SupportedDevicesEntities connection string, or one given to it, and binds to the
 * SupportedDevicesEntities entity container. Each entity set is exposed as an ObjectQuery that is
 * built on first read from its Entity SQL set name and then kept in a private field, so later
 * reads get the same query object. The query is only a definition and reaches the database each
 * time it is enumerated. The four lookup sets for ADSL annex and modulation types, base part
 * connection types and hot spot modes are internal; the other fifteen are public.
 */
using System.Data.EntityClient;
using System.Data.Objects;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    /// <summary>
    /// Object context of the supported devices catalogue (entity container SupportedDevicesEntities).
    /// </summary>
    public class SupportedDevicesEntities : ObjectContext
    {
        #region Constructors

        /// <summary>
        /// Initializes a new SupportedDevicesEntities object using the connection string found in the 'SupportedDevicesEntities' section of the application configuration file.
        /// </summary>
        public SupportedDevicesEntities()
            : base("name=SupportedDevicesEntities", "SupportedDevicesEntities")
        {
        }

        /// <summary>
        /// Initialize a new SupportedDevicesEntities object.
        /// </summary>
        public SupportedDevicesEntities(string connectionString)
            : base(connectionString, "SupportedDevicesEntities")
        {
        }

        /// <summary>
        /// Initialize a new SupportedDevicesEntities object.
        /// </summary>
        public SupportedDevicesEntities(EntityConnection connection)
            : base(connection, "SupportedDevicesEntities")
        {
        }

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<SupportedDevice> SupportedDevices
        {
            // The first read builds the query and stores it; every later read skips the body of
            // the null check and hands back that same instance.
            get
            {
                if ((_SupportedDevices == null))
                {
                    // Square brackets quote the entity set name in Entity SQL; the empty
                    // ObjectParameter array means the query is built without parameters.
                    _SupportedDevices = CreateQuery<SupportedDevice>("[SupportedDevices]", new ObjectParameter[0]);
                }
                return _SupportedDevices;
            }
        }
        /// <summary>
        /// Null until SupportedDevices is first read, then held for as long as this context lives;
        /// it is never reset.
        /// </summary>
        private ObjectQuery<SupportedDevice> _SupportedDevices;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectQuery<AdslPartAnnexType> AdslPartAnnexTypes
        {
            get
            {
                // AdslPartAnnexTypes is internal, so only code inside this assembly can read the
                // annex lookup set through the context.
                if ((_AdslPartAnnexTypes == null))
                {
                    _AdslPartAnnexTypes = CreateQuery<AdslPartAnnexType>("[AdslPartAnnexTypes]", new ObjectParameter[0]);
                }
                return _AdslPartAnnexTypes;
            }
        }
        private ObjectQuery<AdslPartAnnexType> _AdslPartAnnexTypes;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectQuery<AdslPartModulationType> AdslPartModulationTypes
        {
            // Because the same query object is returned each time, a setting changed on it, such
            // as its MergeOption, stays in effect for every later caller.
            get
            {
                if ((_AdslPartModulationTypes == null))
                {
                    _AdslPartModulationTypes = CreateQuery<AdslPartModulationType>("[AdslPartModulationTypes]", new ObjectParameter[0]);
                }
                return _AdslPartModulationTypes;
            }
        }
        private ObjectQuery<AdslPartModulationType> _AdslPartModulationTypes;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectQuery<BasePartConnectionType> BasePartConnectionTypes
        {
            get
            {
                if ((_BasePartConnectionTypes == null))
                {
                    // A query created here belongs to this context; running it after the context
                    // is disposed throws ObjectDisposedException.
                    _BasePartConnectionTypes = CreateQuery<BasePartConnectionType>("[BasePartConnectionTypes]", new ObjectParameter[0]);
                }
                return _BasePartConnectionTypes;
            }
        }
        private ObjectQuery<BasePartConnectionType> _BasePartConnectionTypes;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ConfigurationScenario> ConfigurationScenarios
        {
            // The set is returned unfiltered; LINQ or query builder calls on it produce new
            // queries and leave the cached one as it is.
            get
            {
                if ((_ConfigurationScenarios == null))
                {
                    _ConfigurationScenarios = CreateQuery<ConfigurationScenario>("[ConfigurationScenarios]", new ObjectParameter[0]);
                }
                return _ConfigurationScenarios;
            }
        }
        private ObjectQuery<ConfigurationScenario> _ConfigurationScenarios;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<DevicePart> DeviceParts
        {
            get
            {
                if ((_DeviceParts == null))
                {
                    // Building the query does not touch the database; rows are fetched each time
                    // the query, or one composed from it, is enumerated.
                    _DeviceParts = CreateQuery<DevicePart>("[DeviceParts]", new ObjectParameter[0]);
                }
                return _DeviceParts;
            }
        }
        private ObjectQuery<DevicePart> _DeviceParts;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<DevicePartParameter> DevicePartParameters
        {
            get
            {
                if ((_DevicePartParameters == null))
                {
                    // Like the other sets it returns every row; relating parameters to their parts
                    // is left to the query the caller composes.
                    _DevicePartParameters = CreateQuery<DevicePartParameter>("[DevicePartParameters]", new ObjectParameter[0]);
                }
                return _DevicePartParameters;
            }
        }
        private ObjectQuery<DevicePartParameter> _DevicePartParameters;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<DevicePort> DevicePorts
        {
            get
            {
                if ((_DevicePorts == null))
                {
                    // With the default MergeOption, rows already tracked by this context are not
                    // overwritten when the port query is run again.
                    _DevicePorts = CreateQuery<DevicePort>("[DevicePorts]", new ObjectParameter[0]);
                }
                return _DevicePorts;
            }
        }
        private ObjectQuery<DevicePort> _DevicePorts;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<File> Files
        {
            // File here is the catalogue's entity type, not System.IO.File, since that namespace
            // is not imported in this file.
            get
            {
                if ((_Files == null))
                {
                    _Files = CreateQuery<File>("[Files]", new ObjectParameter[0]);
                }
                return _Files;
            }
        }
        private ObjectQuery<File> _Files;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Firmware> Firmwares
        {
            get
            {
                if ((_Firmwares == null))
                {
                    // Every read of Firmwares within one context shares this query, so the
                    // entities it returns are tracked by the same object state manager.
                    _Firmwares = CreateQuery<Firmware>("[Firmwares]", new ObjectParameter[0]);
                }
                return _Firmwares;
            }
        }
        private ObjectQuery<Firmware> _Firmwares;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<FirmwareVersion> FirmwareVersions
        {
            get
            {
                if ((_FirmwareVersions == null))
                {
                    // FirmwareVersion is the catalogue's entity type; the KnownDevice cache row
                    // keeps its firmware version as a plain string.
                    _FirmwareVersions = CreateQuery<FirmwareVersion>("[FirmwareVersions]", new ObjectParameter[0]);
                }
                return _FirmwareVersions;
            }
        }
        private ObjectQuery<FirmwareVersion> _FirmwareVersions;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PortMapping> PortMappings
        {
            get
            {
                if ((_PortMappings == null))
                {
                    // Port mappings are exposed as a whole set; this property adds no filter or
                    // ordering, so row order is whatever the store returns.
                    _PortMappings = CreateQuery<PortMapping>("[PortMappings]", new ObjectParameter[0]);
                }
                return _PortMappings;
            }
        }
        private ObjectQuery<PortMapping> _PortMappings;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ProductModel> ProductModels
        {
            get
            {
                if ((_ProductModels == null))
                {
                    // ProductModels is public, unlike the four lookup sets, so code outside this
                    // assembly can query product models directly.
                    _ProductModels = CreateQuery<ProductModel>("[ProductModels]", new ObjectParameter[0]);
                }
                return _ProductModels;
            }
        }
        private ObjectQuery<ProductModel> _ProductModels;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ResourceString> ResourceStrings
        {
            get
            {
                if ((_ResourceStrings == null))
                {
                    // ResourceStrings and ResourceStringEntries are separate sets, each with its
                    // own cached query and field.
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
        public ObjectQuery<UnsupportedFirmwareUpdate> UnsupportedFirmwareUpdates
        {
            get
            {
                if ((_UnsupportedFirmwareUpdates == null))
                {
                    // Unsupported firmware updates are read like the other sets: built once per
                    // context, run against the store on each enumeration.
                    _UnsupportedFirmwareUpdates = CreateQuery<UnsupportedFirmwareUpdate>("[UnsupportedFirmwareUpdates]", new ObjectParameter[0]);
                }
                return _UnsupportedFirmwareUpdates;
            }
        }
        private ObjectQuery<UnsupportedFirmwareUpdate> _UnsupportedFirmwareUpdates;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WanBridge> WanBridges
        {
            get
            {
                if ((_WanBridges == null))
                {
                    // Each context instance builds its own WanBridges query; two contexts never
                    // share these cached fields.
                    _WanBridges = CreateQuery<WanBridge>("[WanBridges]", new ObjectParameter[0]);
                }
                return _WanBridges;
            }
        }
        private ObjectQuery<WanBridge> _WanBridges;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WanBridgeDevicePort> WanBridgeDevicePorts
        {
            get
            {
                if ((_WanBridgeDevicePorts == null))
                {
                    // Entity SQL resolves WanBridgeDevicePorts against the
                    // SupportedDevicesEntities container given to the base constructor.
                    _WanBridgeDevicePorts = CreateQuery<WanBridgeDevicePort>("[WanBridgeDevicePorts]", new ObjectParameter[0]);
                }
                return _WanBridgeDevicePorts;
            }
        }
        private ObjectQuery<WanBridgeDevicePort> _WanBridgeDevicePorts;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        internal ObjectQuery<WiFiPartHotSpotMode> WiFiPartHotSpotModes
        {
            get
            {
                if ((_WiFiPartHotSpotModes == null))
                {
                    // Internal like the ADSL and connection type sets, so the hot spot mode lookup
                    // is reachable only from inside this assembly.
                    _WiFiPartHotSpotModes = CreateQuery<WiFiPartHotSpotMode>("[WiFiPartHotSpotModes]", new ObjectParameter[0]);
                }
                return _WiFiPartHotSpotModes;
            }
        }
        /// <summary>
        /// Last of the cached query fields; a new entity set needs a property and a field in this
        /// same pattern.
        /// </summary>
        private ObjectQuery<WiFiPartHotSpotMode> _WiFiPartHotSpotModes;

        #endregion
    }
}
