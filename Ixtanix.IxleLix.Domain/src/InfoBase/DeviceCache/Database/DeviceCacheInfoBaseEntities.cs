using System.Data.EntityClient;
using System.Data.Objects;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.Database
{
    /// <summary>
    /// Object context of the known devices cache (entity container DeviceCacheInfoBaseEntities).
    /// </summary>
    public class DeviceCacheInfoBaseEntities : ObjectContext
    {
        #region Constructors

        /// <summary>
        /// Initializes a new DeviceCacheInfoBaseEntities object using the connection string found in the 'DeviceCacheInfoBaseEntities' section of the application configuration file.
        /// </summary>
        public DeviceCacheInfoBaseEntities()
            : base("name=DeviceCacheInfoBaseEntities", "DeviceCacheInfoBaseEntities")
        {
        }

        /// <summary>
        /// Initialize a new DeviceCacheInfoBaseEntities object.
        /// </summary>
        public DeviceCacheInfoBaseEntities(string connectionString)
            : base(connectionString, "DeviceCacheInfoBaseEntities")
        {
        }

        /// <summary>
        /// Initialize a new DeviceCacheInfoBaseEntities object.
        /// </summary>
        public DeviceCacheInfoBaseEntities(EntityConnection connection)
            : base(connection, "DeviceCacheInfoBaseEntities")
        {
        }

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<KnownDevice> KnownDevices
        {
            get
            {
                if ((_KnownDevices == null))
                {
                    _KnownDevices = CreateQuery<KnownDevice>("[KnownDevices]", new ObjectParameter[0]);
                }
                return _KnownDevices;
            }
        }
        private ObjectQuery<KnownDevice> _KnownDevices;

        #endregion
        #region AddTo Methods

        /// <summary>
        /// Deprecated Method for adding a new object to the KnownDevices EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKnownDevices(KnownDevice knownDevice)
        {
            base.AddObject("KnownDevices", knownDevice);
        }

        #endregion
    }
}
