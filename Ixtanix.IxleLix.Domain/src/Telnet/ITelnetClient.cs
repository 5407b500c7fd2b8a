/*
 * Contract for a telnet session: host, port and credentials are properties, with Connect and
 * Disconnect around the session. SendCommand overloads return a bool and add, in combinations, a
 * timeout, a text to wait for and an out reply; each also takes a separate command text for
 * logging. The prompt setters take arrays of strings.
 */
namespace Ixtanix.IxleLix.Domain.Telnet
{
    public interface ITelnetClient
    {
        int HostPort { get; set; }
        string HostIP { get; set; }
        string Login { get; set; }
        string Password { get; set; }

        int DefaultSendCommandTimeout { get; set; }

        bool IsConnectionAlive { get; }

        void Connect();
        void Disconnect();

        bool SendCommand(string aCommandText, string aCommandTextForLog);
        bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout);
        bool SendCommand(string aCommandText, string aCommandTextForLog, out string aReply);
        bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout, out string aReply);
        bool SendCommand(string aCommandText, string aCommandTextForLog, string aWaitText, out string aReply);
        bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout, string aWaitText, out string aReply);

        void SetLoginPrompts(string[] aStrings);
        void SetPasswordPrompts(string[] aStrings);
        void SetReplyPrompts(string[] aStrings);
    }
}
