/*
 * Builds the StructureMap registry that wires the InfoBase repository interfaces to
 * database-backed implementations. Each default is a single instance created once when the
 * registry is constructed, so every resolution of a registered type yields that same object. For
 * supported devices, command factories and providers, the entity context is registered itself and
 * also passed to its repository, so code asking the container for the context shares the
 * repository's object.
 */
using StructureMap.Configuration.DSL;

using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.Database;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache;

using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.Database;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.InfoBase.Providers.Database;

namespace Ixtanix.IxleLix.Domain.InfoBase
{
  public class RepositoriesRegistry : Registry
  {
    public RepositoriesRegistry()
    {
      ForRequestedType<IDeviceCache>().TheDefault.IsThis( new DatabaseDeviceCache( ) );

      // Created before the two registrations below because both need this one instance.
      var supportedEntities = new SupportedDevicesEntities();
      ForRequestedType<SupportedDevicesEntities>().TheDefault.IsThis( supportedEntities );
      ForRequestedType<ISupportedDevicesRepository>().TheDefault.IsThis( new DatabaseSupportedDevicesRepository( supportedEntities ) );

      var commandEntities = new CommandFactoriesEntities();
      ForRequestedType<CommandFactoriesEntities>().TheDefault.IsThis( commandEntities );
      ForRequestedType<ICommandFactoriesRepository>().TheDefault.IsThis( new DatabaseCommandFactoriesRepository( commandEntities ) );

      var providersEntities = new ProvidersEntities();
      ForRequestedType<ProvidersEntities>().TheDefault.IsThis( providersEntities);
      ForRequestedType<IProvidersRepository>().TheDefault.IsThis(new ProvidersRepository(providersEntities) );
    }
  }
}
