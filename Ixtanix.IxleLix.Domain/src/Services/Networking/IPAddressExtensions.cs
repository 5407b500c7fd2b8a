/*
 * Subnet arithmetic on IP addresses, done byte by byte on the address and the mask; both must have
 * the same byte length, so IPv4 and IPv6 values cannot be mixed.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Ixtanix.IxleLix.Domain.Services.Networking
{
    public static class IPAddressExtensions
    {
        /// <summary>
        /// Gets the broadcast address for the associated <see cref="IPAddress"/> and subnet mask.
        /// </summary>        
        public static IPAddress GetBroadcastAddress(this IPAddress address, IPAddress subnetMask)
        {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            if (ipAdressBytes.Length != subnetMaskBytes.Length)
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

            byte[] broadcastAddress = new byte[ipAdressBytes.Length];
            for (int lp = 0; lp < broadcastAddress.Length; lp++)
            {
                broadcastAddress[lp] = (byte)(ipAdressBytes[lp] | (subnetMaskBytes[lp] ^ 255));
            }
            return new IPAddress(broadcastAddress);
        }

        public static IPAddress GetSubnetAddress(this IPAddress address, IPAddress subnetMask)
        {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            if (ipAdressBytes.Length != subnetMaskBytes.Length)
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

            byte[] subnetAddress = new byte[ipAdressBytes.Length];
            for (int lp = 0; lp < subnetAddress.Length; lp++)
            {
                subnetAddress[lp] = (byte)(ipAdressBytes[lp] & (subnetMaskBytes[lp]));
            }
            return new IPAddress(subnetAddress);
        }

        public static bool IsInSameSubnet(this IPAddress address2, IPAddress address, IPAddress subnetMask)
        {
            IPAddress network1 = address.GetSubnetAddress(subnetMask);
            IPAddress network2 = address2.GetSubnetAddress(subnetMask);

            return network1.Equals(network2);
        }
    }
}
