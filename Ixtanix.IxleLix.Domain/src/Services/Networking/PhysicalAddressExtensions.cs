/*
 * Formats a MAC as colon-separated hex pairs; the loop steps by three because each inserted colon
 * shifts the later pairs right.
 */
using System.Net.NetworkInformation;

namespace Ixtanix.IxleLix.Domain.Services.Networking {
  public static class PhysicalAddressExtensions {
    public static string GetDeviceFormattedMAC(this PhysicalAddress addr) {
      var mac = addr.ToString();
      // а нам нужны в такой форме ММ:ММ:ММ:ММ:ММ:ММ
      for(int i = 2; i < mac.Length; i += 3) {
        mac = mac.Insert(i, ":");
      }
      return mac;
    }
  }
}
