/*
 * Keeps the given devices in an in-memory list with no storage, for tests that inject it into the
 * container as the device cache.
 */
namespace IxleLix.Tests.Services
{
  using System.Collections.ObjectModel;
  using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache;
  using Ixtanix.IxleLix.Domain.Model;

  /// <summary>
  /// Device cache holding the given devices in memory.
  /// </summary>
  internal sealed class TestDeviceCache : IDeviceCache
  {
    public TestDeviceCache(params NetworkDevice[] aDevices)
    {
      Devices = new ObservableCollection<NetworkDevice>(aDevices);
    }

    public ObservableCollection<NetworkDevice> Devices { get; private set; }

    public void ClearDevices()
    {
      Devices.Clear();
    }

    /// <summary>
    /// There is no store to write to, so saving does nothing.
    /// </summary>
    public void SaveDevices()
    {
    }
  }
}
