namespace Ixtanix.IxleLix.Domain.Telnet
{
    public enum TelnetClientResult
    {
        /// <summary>
        /// Values up to SE_CONNECT_ERROR are numbered from 0 in order, so inserting a member shifts
        /// them.
        /// </summary>
        SE_OK, // No error
        SE_INVALID_IP,
        SE_INVALID_SOCKET,
        SE_SOCKET_ERROR,
        SE_CLOSE_SOCKET_ERROR,
        SE_WINSOCK_DLL_NOT_FOUND,
        SE_TIME_OUT,
        SE_ERR_AUTHORIZATION,
        SE_INCORRECT_PASSWORD,
        SE_CONNECT_ERROR,

        /// <summary>
        /// Fixed values outside the sequential range above.
        /// </summary>
        NO_CONNECTION = 31000, // No connection exists
        ALREADY_RECONNECTING = 31001, // Another reconnecting process is already running
        UNKNOWN_ERROR = 32000, // An unknown error code that is somehow turned into a return value
    }
}
