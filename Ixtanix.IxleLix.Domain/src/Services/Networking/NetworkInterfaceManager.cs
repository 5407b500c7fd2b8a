using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Ixtanix.IxleLix.Domain.Services.Networking {
  /// <summary>
  /// Network interfaces of the computer.
  /// </summary>
  public static class NetworkInterfaceManager {
    public static IEnumerable<NetworkInterface> GetNetworkInterfaces() {
      return NetworkInterface.GetAllNetworkInterfaces();
    }

    /// <summary>
    /// Returns the interface with the given id, or null when there is none.
    /// </summary>
    public static NetworkInterface GetNetworkInterface(string id) {
      return GetNetworkInterfaces().FirstOrDefault(aInterface => aInterface.Id == id);
    }
  }
}
