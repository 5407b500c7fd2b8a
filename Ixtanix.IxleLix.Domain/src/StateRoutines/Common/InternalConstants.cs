/*
 * Default connection-check targets: an IP address to ping and a DNS host name.
 */
namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
    static internal class InternalConstants
    {
        internal const string 
            DEFAULT_CHECK_INTERNET_CONNECTION_PING_IP = "194.87.0.50";
        internal const string 
            DEFAULT_CHECK_CONNECTION_DNS_ADDRESS = "www.ru";
    }
}
