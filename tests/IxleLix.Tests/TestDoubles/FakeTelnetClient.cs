/*
 * Acts as a scripted ITelnetClient for tests. Connect either throws ConnectError or marks the
 * connection alive, and Disconnect clears that flag. Every SendCommand overload funnels into the
 * five-argument one. That overload records the line in Sent and its log text in Logged, then
 * answers with Reply and always returns true. Timeouts, wait text and prompt settings are accepted
 * but have no effect.
 */
using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.Telnet;

namespace IxleLix.Tests.TestDoubles
{
    /// <summary>
    /// Stands for the router behind ITelnetClient: records every line sent (and its log text, which
    /// masks secrets) and answers it through Reply. Connect throws ConnectError when one is set.
    /// </summary>
    public class FakeTelnetClient : ITelnetClient
    {
        /// <summary>
        /// Sent and Logged are appended together under a lock on Sent, so their entries stay paired
        /// by index even when commands arrive from several threads.
        /// </summary>
        public readonly List<string> Sent = new List<string>();

        public readonly List<string> Logged = new List<string>();

        /// <summary>
        /// By default every line is answered with an empty string, and tests replace this to script
        /// replies per line. Reply is called outside the lock.
        /// </summary>
        public Func<string, string> Reply = aLine => string.Empty;

        public Exception ConnectError;

        public int HostPort { get; set; }
        public string HostIP { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public int DefaultSendCommandTimeout { get; set; }
        public bool IsConnectionAlive { get; set; }

        public void Connect()
        {
            // The exception is thrown before IsConnectionAlive is set, so a failed connect leaves
            // the flag unchanged.
            if (ConnectError != null)
                throw ConnectError;
            IsConnectionAlive = true;
        }

        public void Disconnect()
        {
            IsConnectionAlive = false;
        }

        public bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout, string aWaitText, out string aReply)
        {
            lock (Sent)
            {
                Sent.Add(aCommandText);
                Logged.Add(aCommandTextForLog);
            }
            aReply = Reply(aCommandText);
            return true;
        }

        public bool SendCommand(string aCommandText, string aCommandTextForLog)
        {
            // Overloads without an out reply discard the answer. A missing timeout becomes 0 and
            // missing wait text becomes null.
            return SendCommand(aCommandText, aCommandTextForLog, 0, null, out _);
        }

        public bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout)
        {
            return SendCommand(aCommandText, aCommandTextForLog, aTimeout, null, out _);
        }

        public bool SendCommand(string aCommandText, string aCommandTextForLog, out string aReply)
        {
            return SendCommand(aCommandText, aCommandTextForLog, 0, null, out aReply);
        }

        public bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout, out string aReply)
        {
            return SendCommand(aCommandText, aCommandTextForLog, aTimeout, null, out aReply);
        }

        public bool SendCommand(string aCommandText, string aCommandTextForLog, string aWaitText, out string aReply)
        {
            return SendCommand(aCommandText, aCommandTextForLog, 0, aWaitText, out aReply);
        }

        public void SetLoginPrompts(string[] aStrings) { }
        public void SetPasswordPrompts(string[] aStrings) { }
        public void SetReplyPrompts(string[] aStrings) { }
    }
}
