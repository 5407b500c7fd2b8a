/*
 * Performs synchronous network checks using sockets, ICMP ping, DNS, and two native Windows calls:
 * ARP resolution through iphlpapi and an Internet connection test through wininet. The managed
 * SendARP overload wraps the native one. Both interface lookup and MAC lookup use it, walking the
 * interfaces from NetworkInterfaceManager and trying local addresses until an ARP reply comes
 * back. The ping overloads funnel into IcmpPingSync(string, int?), which DnsAndPingCheckConnection
 * also uses after an asynchronous DNS lookup. Most checks turn failures into false, while
 * CheckConnectionSync rethrows socket errors outside its listed codes.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Extensions;

namespace Ixtanix.IxleLix.Domain.Services.Networking{
  public static class NetworkUtils {
    [System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
    static extern int SendARP(int destinationIP, int sourceIP, byte[] macAddress, ref uint macAddressLength);

    [System.Runtime.InteropServices.DllImport("wininet.dll")]
    extern static bool InternetCheckConnection(string lpszUrl, int dwFlags, int dwReserved);

    /// <summary>
    /// Retries a TCP connect until one succeeds or the overall timeout has passed, with each try
    /// waiting up to turnTimeout. Every attempt goes to the given port.
    /// </summary>
    public static bool CheckConnectionSync(TimeSpan timeout, TimeSpan turnTimeout, IPAddress ipAddress, int port) {
      // The deadline is checked only after a failed try, so at least one try always runs, even
      // with a zero timeout. Example: with timeout 1 s, turnTimeout 300 ms and every try waiting
      // in full, tries end near 300, 700 and 1100 ms with 100 ms sleeps between them. After the
      // third the deadline has passed, so false is returned.
      DateTime lEndtime = DateTime.Now;
      lEndtime = lEndtime.Add(timeout);
      var endticks = lEndtime.Ticks;
      bool lSocketIsConnected = false;
      int loop = 0;
      do {
        if(loop > 0) {
          Thread.Sleep(100);
        }
        loop++;
        try {
          using(Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP)) {
            Trace.WriteLine("NetworkUtils Socket.BeginConnect");
            IAsyncResult lConnectResult = socket.BeginConnect(ipAddress, port, new AsyncCallback(aAr =>
              Trace.WriteLine("NetworkUtils Socket.Callback")), null);
            // Waits at most turnTimeout for the connect; if it has not finished, EndConnect is
            // skipped and the socket is closed below, ending that try.
            bool lCompleted = lConnectResult.AsyncWaitHandle.WaitOne(turnTimeout, true);
            try {
              Trace.WriteLine("NetworkUtils Socket.EndConnect");
              if(lCompleted) {
                socket.EndConnect(lConnectResult);
              }
            } catch(SocketException se) {
              // These error codes are logged and count as a failed try, so the loop goes on; any
              // other socket error propagates and ends the whole check.
              switch(se.ErrorCode) {
                case 10051:
                case 10053:
                case 10060:
                case 10061:
                case 10064:
                case 10065:
                  ExceptionHandlingPolicy.LogException(se);
                  break;
                default:
                  throw;
              }
            }
            // Connected is true only when the connect finished; a connected socket is shut down at
            // once, because only reachability is being tested.
            lSocketIsConnected = socket.Connected;
            if(lSocketIsConnected) {
              socket.Shutdown(SocketShutdown.Both);
              socket.Disconnect(false);
            }
            socket.Close();
          }
        } catch(SocketException e) {
          // A socket error with code 10093 from anywhere in the try is swallowed and counts as a
          // failed try; other codes propagate.
          if(e.ErrorCode != 10093) {
            throw;
          }
        }

        if(!lSocketIsConnected) {
          lEndtime = DateTime.Now;
          if(lEndtime.Ticks >= endticks) {
            break;
          }
        }
      } while(!lSocketIsConnected);
      return lSocketIsConnected;
    }

    public static bool IcmpPingSync(String address, int? timeout) {
      // A null or empty address throws before the try block, so it is not turned into false.
      if(string.IsNullOrEmpty(address)) {
        throw new ArgumentNullException("address");
      }
      try {
        Ping lPingSender = new Ping();
        // With no timeout given, the wait is the options' TTL times three: 256 * 3 = 768 ms.
        PingOptions lOptions = new PingOptions(256, false);
        int lTimeout = timeout.HasValue ? timeout.Value : (lOptions.Ttl * 3);
        PingReply lReply = lPingSender.Send(address, lTimeout);
        if(lReply == null) {
          return false;
        }
        return lReply.Status == IPStatus.Success;
      } catch {
        return false;
      }
    }

    public static bool IcmpPingSync(String address) {
      int lPingCount = 0;
      bool isSuccessful = false;
      // Up to five pings with the default 768 ms wait, each followed on failure by a 300 ms sleep;
      // the first success ends the loop. Five failures take about 5 * (768 + 300) = 5340 ms.
      while (lPingCount < 5) {
        isSuccessful = IcmpPingSync(address, null);
        if (isSuccessful) break;
        Thread.Sleep(300);
        lPingCount++;
      }
      return isSuccessful;
    }

    public static bool IcmpPingSync(IPAddress ipAddress) {
      // This is a single attempt: the call goes straight to the timeout overload, not to the
      // five-try string overload.
      return IcmpPingSync(ipAddress.ToString(), null);
    }

    public static bool IcmpPingSync(IPAddress ipAddress, int? timeout) {
      return IcmpPingSync(ipAddress.ToString(), timeout);
    }


    /// <summary>
    /// addresses is non-null only when true is returned; an empty result and any exception both
    /// give false.
    /// </summary>
    public static bool DnsLookup(String url, out IPAddress[] addresses) {
      try {
        IPAddress[] lAddrs = Dns.GetHostAddresses(url);
        if(lAddrs != null && lAddrs.Length > 0) {
          addresses = lAddrs;
          return true;
        }
      } catch {
        addresses = null;
        return false;
      } /* try */

      addresses = null;
      return false;
    }
    
    public static NetworkInterface GetNetworkInterfaceForIP(IPAddress targetIP) {
      LoggerExtensions.WriteVerbose("NetworkUtils.GetNetworkInterfaceForIP()");
      LoggerExtensions.WriteVerbose("Getting network interface for ip:" + targetIP);
      var lNetworkInterfaces = NetworkInterfaceManager.GetNetworkInterfaces();

      // trying to find target interface for target ip by sending ARP messages via all interfaces
      foreach(NetworkInterface lNetworkInterface in lNetworkInterfaces) {
        LoggerExtensions.WriteVerbose("Processing interface with ID=" + lNetworkInterface);
        // Interfaces that are not up are skipped, and only their IPv4 unicast addresses serve as
        // ARP sources. The first interface with any successful reply is returned; otherwise the
        // result is null.
        if(lNetworkInterface.OperationalStatus != OperationalStatus.Up) {
          continue;
        }
        // A DomainException raised here for an interface without IP properties propagates to the
        // caller.
        IPAddress[] localIPs = GetNetworkInterfaceIPAddresses(lNetworkInterface);
        foreach(IPAddress localIp in localIPs) {
          LoggerExtensions.WriteVerbose(string.Format("Sending ARP from {0} to {1}", localIp, targetIP));
          PhysicalAddress destinationMAC;
          if(SendARP(targetIP, localIp, out destinationMAC)) {
            Domain.Services.Extensions.LoggerExtensions.WriteVerbose("SendARP sucessfull. Interface found.");
            return lNetworkInterface;
          }
        }
      }
      LoggerExtensions.WriteVerbose("NetworkUtils.GetNetworkInterfaceForIP() end. Interface not found, returning null");
      return null;
    }


    public static PhysicalAddress GetMacAddressByIp(IPAddress deviceIpAddress) {
      if(deviceIpAddress == null) {
        throw new ArgumentNullException("deviceIpAddress", "IP-адрес устройства не задан.");
      }

      PhysicalAddress destinationMAC = null;

      var lNetworkInterfaces = NetworkInterfaceManager.GetNetworkInterfaces();

      /** trying to find target interface for target ip by send ARP as each interface */
      foreach(NetworkInterface lNetworkInterface in lNetworkInterfaces) {
        /* send ARP as each ip of this interface */
        foreach(UnicastIPAddressInformation lUnicastIPAddressInformation in lNetworkInterface.GetIPProperties().UnicastAddresses) {
          // Unlike GetNetworkInterfaceForIP, every interface and every unicast address is tried,
          // whatever its status or address family. An exception for one address is logged and the
          // next address is tried.
          var localIp = lUnicastIPAddressInformation.Address;
          try {
            SendARP(deviceIpAddress, localIp, out destinationMAC);
          } catch(Exception lException) {
            /* some exceptions can be some */
            ExceptionHandlingPolicy.LogException(lException);
            continue;
          }
          // The first MAC found stops both loops; null is returned when no address got a reply.
          if(destinationMAC != null) {
            break;
          }
        } /* unigast ips */

        if(destinationMAC != null) {
          break;
        }
      } /* interfaces */
      
      return destinationMAC;
    }


    public static bool SendARP(IPAddress destinationIP, IPAddress sourceIP, out PhysicalAddress destinationMac) {

      byte[] lMacAddressBuffer = new byte[64];
      UInt32 lMacAddressBufferLength = (uint)lMacAddressBuffer.Length;
      // Each address's first four bytes are read as an int in machine byte order, so the int's
      // bytes in memory keep the address's network order for the native call. The native call also
      // sets the buffer length to the length of the returned MAC.
      int lRetCode = SendARP(BitConverter.ToInt32(destinationIP.GetAddressBytes(), 0), BitConverter.ToInt32(sourceIP.GetAddressBytes(), 0), lMacAddressBuffer, ref lMacAddressBufferLength);
      if(lRetCode == 0) {
        try {
          // BitConverter.ToString gives hyphen-separated hex pairs, which PhysicalAddress.Parse
          // accepts; a six-byte reply becomes six pairs. A parse failure is logged and reported as
          // false.
          destinationMac = PhysicalAddress.Parse(BitConverter.ToString(lMacAddressBuffer, 0, (Int32)lMacAddressBufferLength));
          return true;
        } catch(FormatException lFormatEx) {
          ExceptionHandlingPolicy.LogException(lFormatEx);
        }
      }

      destinationMac = null;
      return false;
    }


    public static bool InternetCheckConnectionTo(string targetUrl) {
      return InternetCheckConnection(targetUrl, 1, 0);
    }


    public static bool DnsAndPingCheckConnection(string hostName) {
      // The lookup starts asynchronously so that the wait can be capped at one second. On timeout
      // false is returned, and the lookup is left to finish on its own.
      IAsyncResult lDnsLookupTask = Dns.BeginGetHostAddresses(hostName, null, null);

      IPAddress[] lAddresses = null;

      try {
        // waiting for 1 sec
        if(!lDnsLookupTask.AsyncWaitHandle.WaitOne(1000)) {
          return false;
        }
        // getting result
        lAddresses = Dns.EndGetHostAddresses(lDnsLookupTask);
      } catch (SocketException se) {
        // Only a SocketException is turned into false; other exceptions from the lookup propagate.
        ExceptionHandlingPolicy.LogException(se);
        return false;
      }

      // check that something gotted
      if(lAddresses == null || lAddresses.Length == 0) {
        return false;
      }

      // The first address gets a 250 ms ping. Only if that fails and a second address exists is
      // the second pinged, once, with the default 768 ms wait; further addresses are never tried.
      bool lIsPingSucceed = IcmpPingSync(lAddresses[0], /* timeout */250);
      if(!lIsPingSucceed && lAddresses.Length > 1) {
        lIsPingSucceed = IcmpPingSync(lAddresses[1]);
      }
      return lIsPingSucceed;
    }


    private static IPAddress[] GetNetworkInterfaceIPAddresses(NetworkInterface networkInterface) {
      IPInterfaceProperties lIPProperties = networkInterface.GetIPProperties();
      if(lIPProperties == null) {
        throw new DomainException(string.Format("Can not get IPProperties for NetworkInterface {0}", networkInterface.Id));
      }
      List<IPAddress> lRetValue = new List<IPAddress>();
      if(lIPProperties.UnicastAddresses != null) {
        foreach(UnicastIPAddressInformation lUnicastIPAddressInformation in lIPProperties.UnicastAddresses) {
          // Only non-null IPv4 addresses are kept; an interface without any yields an empty array.
          if( lUnicastIPAddressInformation.Address != null &&  lUnicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork) {
            lRetValue.Add(lUnicastIPAddressInformation.Address);
          }
        }
      }
      return lRetValue.ToArray();
    }

  } /* end of NetworkUtils */
} /* end of domain namespace */
