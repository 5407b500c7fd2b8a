/*
 * Wraps a COM telnet component in a .NET client that connects, sends commands, waits for reply
 * strings and writes its steps to the "Telnet" category of the Enterprise Library logger. Every
 * access to the COM object goes through the private TelnetCom property, which throws once the
 * instance is disposed, and each numeric result from the COM layer is cast to TelnetClientResult
 * to decide success. Connect tries ConnectInternal once and, unless the password was rejected,
 * falls back to Reconnect, which runs ReconnectThread on a separate thread and blocks for up to 60
 * seconds until that thread signals mSyncEvent with its result. WaitString first calls
 * AssertConnected, which probes the link with a carriage return and may enter the same reconnect
 * path. Failures are wrapped in TelnetClientException carrying a TelnetClientResult, and
 * TelnetClientLogEntry carries the structured fields attached to each log record.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using Interop.TelnetCOMLib;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Resources;

#endregion

namespace Ixtanix.IxleLix.Domain.Telnet
{
    /// <summary>
    /// Holds one COM telnet session per instance, together with its reconnect state. The reconnect
    /// thread and the events it waits on are created lazily and shared between Reconnect and
    /// Dispose.
    /// </summary>
    public sealed class TelnetClient : IDisposable, ITelnetClient
    {
        /// <summary>
        /// Initial value of DefaultSendCommandTimeout, passed unchanged to the COM send calls by
        /// the overloads that take no explicit timeout.
        /// </summary>
        private const int cDefaultSendCommandTimeout = 5000;
        /// <summary>
        /// Placeholder that WriteLog substitutes for null format arguments, so a missing value
        /// shows in the log as this marker rather than as an empty string.
        /// </summary>
        private const string cNull = "{NULL}";
        private const string cTelnetLogCategory = "Telnet";
        /// <summary>
        /// Backing delegate for ConnectionLost. In the code shown it is raised only by Disconnect,
        /// after the quit command returns SE_OK.
        /// </summary>
        private EventHandler<EventArgs> ConnectionLostEvent;
        /// <summary>
        /// Backing delegate for ReconnectTry, raised by OnReconnectTry before each reconnect
        /// attempt. A handler can set Cancel to skip that attempt.
        /// </summary>
        private EventHandler<TelnetReconnectTryEventArgs> ReconnectTryEvent;
        /// <summary>
        /// Static counter shared by all instances. ConnectInternal increments it on success and
        /// Disconnect decrements it, both through Interlocked because instances may be used from
        /// different threads.
        /// </summary>
        private static int mSessionsCount;

        /// <summary>
        /// Guards IsReconnecting and the dispose flags, and is taken by ThrowExceptionIfDisposed on
        /// every TelnetCom access.
        /// </summary>
        private readonly object mSyncRoot = new object();
        /// <summary>
        /// Lets Dispose cut short the pause between reconnect attempts. Reconnect creates it
        /// together with mSyncEvent, so it exists whenever IsReconnecting is true.
        /// </summary>
        private AutoResetEvent mInterruptIntervalSyncEvent;
        private bool mIsDisposing;
        private Thread mReconnectThread;
        /// <summary>
        /// Result handed from ReconnectThread to Reconnect. It starts as NO_CONNECTION; if
        /// Reconnect times out, the current run has not written it, so the value left by an earlier
        /// run (or the initial one) is returned.
        /// </summary>
        private TelnetClientResult mReconnectThreadResult = TelnetClientResult.NO_CONNECTION;
        /// <summary>
        /// Set by ReconnectThread after it stores its result; Reconnect and Dispose both wait on
        /// it.
        /// </summary>
        private AutoResetEvent mSyncEvent;
        private IZyTelnetE mTelnetCom;
        /// <summary>
        /// True between a successful ConnectInternal and either Disconnect or a failed
        /// AssertConnected. IsConnectionAlive returns false without any network traffic while this
        /// is false.
        /// </summary>
        private bool mUserConnected;
        private TimeSpan mRestoreConnectionRetryInterval;
        /// <summary>
        /// When true, AssertConnected tries Reconnect on a dead link instead of throwing straight
        /// away. Connect calls Reconnect regardless of this flag.
        /// </summary>
        private bool mDoRestoreConnection;
        private int mDefaultSendCommandTimeout;
        private bool mIsDisposed;
        /// <summary>
        /// Upper bound on attempts in ReconnectThread, exposed publicly as
        /// RestoreConnectionRetryCount.
        /// </summary>
        private int mReconnectRetryCount;
        /// <summary>
        /// Set for the duration of Reconnect. A second Reconnect that starts while it is set throws
        /// ALREADY_RECONNECTING, and Dispose uses it to decide whether to stop the reconnect
        /// thread.
        /// </summary>
        private bool mIsReconnecting;

        /// <summary>
        /// Defaults are 3 reconnect attempts, 5 seconds between attempts and a 5000 command
        /// timeout. Reply strings are cleared and "&gt;" and "#" are registered as prompts.
        /// </summary>
        public TelnetClient()
        {
            ReconnectRetryCount = 3;
            DoRestoreConnection = true;
            RestoreConnectionRetryInterval = new TimeSpan(0, 0, 0, 5, 0);
            DefaultSendCommandTimeout = cDefaultSendCommandTimeout;

            // Must come before any logging or prompt setup: both go through TelnetCom, and
            // WriteLogEntry reads HostIP from it, which would fail while mTelnetCom is still null.
            TelnetCom = new ZyTelnetEClass();

            TelnetCom.ClearReplyAll();
            SetReplyPrompts(new[] { ">", "#" });

            // Runs after the COM object exists, because every log line is prefixed with the HostIP
            // read from TelnetCom.
            WriteLog("Создан экземпляр TelnetClient");
        }

        /// <summary>
        /// Dispose(false) returns at its first check, so finalization releases nothing.
        /// Disconnecting and dropping the COM reference happen only through Dispose().
        /// </summary>
        ~TelnetClient()
        {
            lock (mSyncRoot)
            {
                if (!IsDisposed)
                    Dispose(false);
            }
        }

        /// <summary>
        /// Public alias of ReconnectRetryCount. Zero and negative values are rejected, so
        /// ReconnectThread makes at least one attempt unless it is interrupted. The constructor's
        /// default of 3 is written to the private property directly.
        /// </summary>
        public int RestoreConnectionRetryCount
        {
            get { return ReconnectRetryCount; }
            set
            {
                if (value <= 0)
                    throw new ArgumentException(Localizable.ValueMustBePositive, "value");
                ReconnectRetryCount = value;
            }
        }

        /// <summary>
        /// Pause before every reconnect attempt, including the first. ReconnectThread waits this
        /// long on mInterruptIntervalSyncEvent, and only Dispose signals that event to end the wait
        /// early.
        /// </summary>
        public TimeSpan RestoreConnectionRetryInterval
        {
            get { return mRestoreConnectionRetryInterval; }
            set { mRestoreConnectionRetryInterval = value; }
        }

        public bool DoRestoreConnection
        {
            get { return mDoRestoreConnection; }
            set { mDoRestoreConnection = value; }
        }

        /// <summary>
        /// Reads and writes the COM TimeOutGlobal value through int/uint casts. Dispose waits twice
        /// this value, in milliseconds, for a running reconnect thread.
        /// </summary>
        public int TimeoutGlobal
        {
            get { return (int) TelnetCom.TimeOutGlobal; }
            set
            {
                TelnetCom.TimeOutGlobal = (uint) value;

                // Logs by reading the property back, so the log shows the value the COM object
                // reports rather than the value assigned.
                WriteLog("Установлено значение TelnetClient.TimeoutGlobal='{0}'",
                         TimeoutGlobal.ToString());
            }
        }

        /// <summary>
        /// MethodImplOptions.Synchronized locks the instance during add and remove, so
        /// subscriptions made from different threads do not overwrite each other's delegate
        /// combination.
        /// </summary>
        public event EventHandler<EventArgs> ConnectionLost
        {
            [MethodImpl( MethodImplOptions.Synchronized)]
            add { ConnectionLostEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ConnectionLostEvent -= value; }
        }

        public event EventHandler<TelnetReconnectTryEventArgs> ReconnectTry
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ReconnectTryEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ReconnectTryEvent -= value; }
        }

        /// <summary>
        /// Unlike the SendCommand overloads, checks the connection first. AssertConnected sits
        /// outside the try block, so its NO_CONNECTION exception reaches the caller unwrapped. A
        /// timeout or any other non-OK COM result yields false, while an exception from the COM
        /// call or from logging is rewrapped as UNKNOWN_ERROR.
        /// </summary>
        public bool WaitString(string aWaitText, int aTimeout)
        {
            WriteLog("Ожидание специального ответа '{0}' с таймаутом '{1}'.", aWaitText,
                     aTimeout.ToString());
            AssertConnected();

            try
            {
                uint result = TelnetCom.WaitString1(aWaitText, (uint)aTimeout);
                var lResult = ParseTelnetClientResult(result);
                WriteLogEntry(
                    new TelnetClientLogEntry
                        {
                            EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.CommandReply,
                            Message =
                                string.Format(
                                    "Результат '{2}' ожидания специального ответа '{0}' с таймаутом '{1}'.",
                                    lResult, aWaitText, aTimeout),
                            WaitString = aWaitText,
                            ReplyString = lResult.ToString(),
                            Timeout = aTimeout
                        });
                // Any COM result other than SE_OK, including a timeout, reports false rather than
                // throwing.
                if (lResult == TelnetClientResult.SE_OK)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка ожидания специального ответа. Exception: {0}", ex.Message);
                throw new TelnetClientException(Localizable.WaitStringFailed, ex, TelnetClientResult.UNKNOWN_ERROR);
            }
        }

        /// <summary>
        /// Same flow as the overload above, but also returns the text received, which COM fills
        /// through the out parameter. The full reply is written to the log.
        /// </summary>
        public bool WaitString(string aWaitText, int aTimeout, out string aReply)
        {
            WriteLog("Ожидание специального ответа '{0}' с таймаутом '{1}' и получением ответа.",
                     aWaitText, aTimeout.ToString());
            AssertConnected();

            try
            {
                uint result = TelnetCom.WaitString2(aWaitText, (uint)aTimeout, out aReply);
                var lResult = ParseTelnetClientResult(result);
                WriteLogEntry(
                    new TelnetClientLogEntry
                        {
                            EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.CommandReply,
                            Message =
                                string.Format(
                                    "Результат '{2}' ожидания специального ответа '{0}' с таймаутом '{1}'. Ответ:\\r\\n{3}",
                                    lResult, aWaitText, aTimeout, aReply),
                            WaitString = aWaitText,
                            ReplyString = aReply,
                            Timeout = aTimeout
                        });
                if (lResult == TelnetClientResult.SE_OK)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка ожидания специального ответа. Exception: {0}", ex.Message);
                throw new TelnetClientException(Localizable.WaitStringFailed, ex, TelnetClientResult.UNKNOWN_ERROR);
            }
        }

        /// <summary>
        /// Encoding.ASCII.GetBytes replaces each non-ASCII character with '?', so the round trip
        /// keeps plain ASCII text intact and degrades the rest. For example, "abc" comes back as
        /// "abc", while "é" comes back as "?".
        /// </summary>
        public static string GetAsUnicode(string aString)
        {
            return Encoding.Unicode.GetString(Encoding.Convert(Encoding.ASCII, Encoding.Unicode, Encoding.ASCII.GetBytes(aString)));
        }

        /// <summary>
        /// If Dispose(true) throws, GC.SuppressFinalize is not reached. A second call returns
        /// quietly, because mIsDisposing stays true after the first call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Отправить команду telnet.
        /// </summary>
        /// <param name="aCommandText">Текст команды.</param>
        /// <param name="aCommandTextForLog">Текст команды для записи в лог. Если задано null или пустое значение, то записывается та строка, которая была фактически отправлена.</param>
        /// <returns>true - если команда выполнена успешно (с учетом таймаута), иначе false.</returns>
        public bool SendCommand(string aCommandText, string aCommandTextForLog)
        {
            // Uses DefaultSendCommandTimeout, which is 5000 unless changed.
            return SendCommand(aCommandText, aCommandTextForLog, DefaultSendCommandTimeout);
        }

        /// <summary>
        /// Отправить команду telnet.
        /// </summary>
        /// <param name="aCommandText">Текст команды.</param>
        /// <param name="aCommandTextForLog">Текст команды для записи в лог. Если задано null или пустое значение, то записывается та строка, которая была фактически отправлена.</param>
        /// <param name="aTimeout">Максимальное время ожидания выполнения (команда завершается по таймауту).</param>
        /// <returns>true - если команда выполнена успешно (с учетом таймаута), иначе false.</returns>
        public bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout)
        {
            // Only negative values are rejected; a timeout of 0 is passed through to COM.
            if (aTimeout < 0)
                throw new ArgumentException(Localizable.ValueMustBePositive, "aTimeout");
            // The text to log replaces the real command in every log record of this call, which
            // keeps sensitive commands out of the log. The device still receives aCommandText.
            string lCommandTextForLog = !string.IsNullOrEmpty(aCommandTextForLog)
                                            ? aCommandTextForLog
                                            : aCommandText;
            WriteLogEntry(
                new TelnetClientLogEntry
                    {
                        EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.SendCommand,
                        Message =
                            string.Format(
                                "Отправка команды '{0}' с таймаутом '{1}' без ожидания ответа.",
                                lCommandTextForLog, aTimeout),
                        SendCommandString = lCommandTextForLog,
                        Timeout = aTimeout
                    });
            try
            {
                // No AssertConnected here: the command goes straight to COM, and a dead link shows
                // up as a non-OK result or as an exception wrapped below.
                uint result = TelnetCom.SendCommand1(aCommandText, (uint)aTimeout);
                var lResult = ParseTelnetClientResult(result);
                WriteLogEntry(
                    new TelnetClientLogEntry
                        {
                            EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.CommandReply,
                            Message =
                                string.Format("Отправлена команда '{0}', результат '{1}'. Ответ устройства не ожидался.",
                                              lCommandTextForLog, lResult),
                            SendCommandString = lCommandTextForLog,
                            ReplyString = "Ответ не ожидался",
                            Timeout = aTimeout
                        });
                if (lResult == TelnetClientResult.SE_OK)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при отправке команды. Exception: {0}", ex.Message);
                throw new TelnetClientException(Localizable.SendCommandFailed, ex, TelnetClientResult.UNKNOWN_ERROR);
            }
        }

        /// <summary>
        /// Отправить команду telnet.
        /// </summary>
        /// <param name="aCommandText">Текст команды.</param>
        /// <param name="aCommandTextForLog">Текст команды для записи в лог. Если задано null или пустое значение, то записывается та строка, которая была фактически отправлена.</param>
        /// <param name="aTimeout">Максимальное время ожидания выполнения (команда завершается по таймауту).</param>
        /// <param name="aReply">Ответ от устройства.</param>
        /// <returns>true - если команда выполнена успешно (с учетом таймаута), иначе false.</returns>
        public bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout, out string aReply)
        {
            // Sends the command and returns the device reply; the result code decides the return
            // value just as in the overload without a reply.
            string lCommandTextForLog = !string.IsNullOrEmpty(aCommandTextForLog)
                                            ? aCommandTextForLog
                                            : aCommandText;
            WriteLogEntry(
                new TelnetClientLogEntry
                    {
                        EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.SendCommand,
                        Message =
                            string.Format("Отправка команды '{0}' с таймаутом '{1}' с ожиданием ответа.",
                                          lCommandTextForLog, aTimeout),
                        SendCommandString = lCommandTextForLog,
                        Timeout = aTimeout
                    });
            try
            {
                uint result = TelnetCom.SendCommand2(aCommandText, (uint)aTimeout, out aReply);
                var lResult = ParseTelnetClientResult(result);
                // When a log text is supplied, it also replaces the device reply in the log, so
                // the raw reply is never logged. For example, with aCommandTextForLog "set
                // password ***", the logged reply is "set password ***". Without a log text the
                // full reply is logged.
                string lReplyLog = !string.IsNullOrEmpty(aCommandTextForLog) ? aCommandTextForLog : aReply;
                WriteLogEntry(
                    new TelnetClientLogEntry
                        {
                            EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.CommandReply,
                            Message =
                                string.Format("Отправлена команда '{0}', результат '{1}'. Ответ:\\r\\n {2}",
                                              lCommandTextForLog, lResult, lReplyLog),
                            SendCommandString = lCommandTextForLog,
                            ReplyString = lReplyLog,
                            Timeout = aTimeout
                        });
                if (lResult == TelnetClientResult.SE_OK)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при отправке команды. Exception: {0}", ex.Message);
                throw new TelnetClientException(Localizable.SendCommandFailed, ex, TelnetClientResult.UNKNOWN_ERROR);
            }
        }

        /// <summary>
        /// Uses DefaultSendCommandTimeout together with a wait string.
        /// </summary>
        public bool SendCommand(string aCommandText, string aCommandTextForLog, string aWaitText, out string aReply)
        {
            return SendCommand(aCommandText, aCommandTextForLog, DefaultSendCommandTimeout, aWaitText, out aReply);
        }

        /// <summary>
        /// Sends a command and waits for aWaitText within aTimeout. The reply is handed back only
        /// when the result is SE_OK.
        /// </summary>
        public bool SendCommand(string aCommandText, string aCommandTextForLog, int aTimeout, string aWaitText,
                                out string aReply)
        {
            string lCommandTextForLog = !string.IsNullOrEmpty(aCommandTextForLog)
                                            ? aCommandTextForLog
                                            : aCommandText;
            // Writes a plain log record and then a structured SendCommand record carrying the same
            // information.
            WriteLog(
                "Отправка команды '{0}' с таймаутом '{1}' с ожиданием специального ответа '{2}'.",
                lCommandTextForLog, aTimeout.ToString(), aWaitText);
            WriteLogEntry(
                new TelnetClientLogEntry
                    {
                        EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.SendCommand,
                        Message =
                            string.Format(
                                "Отправка команды '{0}' с таймаутом '{1}' с ожиданием специального ответа '{2}'.",
                                lCommandTextForLog, aTimeout, aWaitText),
                        SendCommandString = lCommandTextForLog,
                        WaitString = aWaitText,
                        Timeout = aTimeout
                    });
            try
            {
                // The out parameter is assigned before the COM call, so a non-OK result returns
                // false with aReply still null.
                aReply = null;
                string lReplyValue = null;
                uint result = TelnetCom.SendCommand3(aCommandText, (uint)aTimeout, aWaitText, ref lReplyValue);
                var lResult = ParseTelnetClientResult(result);
                // Masks the reply with the log text in the same way as the overload above.
                string lReplyLog = !string.IsNullOrEmpty(aCommandTextForLog) ? aCommandTextForLog : lReplyValue;
                WriteLogEntry(
                    new TelnetClientLogEntry
                        {
                            EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.CommandReply,
                            Message =
                                string.Format(
                                    "Отправлена команда '{0}' с таймаутом '{1}' с ожиданием специального ответа '{2}'. Результат: '{3}'. Ответ:\\r\\n{4}",
                                    lCommandTextForLog, aTimeout, aWaitText,
                                    lResult, lReplyLog),
                            SendCommandString = lCommandTextForLog,
                            WaitString = aWaitText,
                            ReplyString = lReplyLog,
                            Timeout = aTimeout
                        });
                // Only on success is the received text copied out; otherwise the caller sees null
                // even if COM returned partial text in lReplyValue.
                if (lResult == TelnetClientResult.SE_OK)
                {
                    aReply = lReplyValue;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при отправке команды. Exception: {0}", ex.Message);
                throw new TelnetClientException(Localizable.SendCommandFailed, ex, TelnetClientResult.UNKNOWN_ERROR);
            }
        }

        /// <summary>
        /// Отправить команду telnet.
        /// </summary>
        /// <param name="aCommandText">Текст команды.</param>
        /// <param name="aCommandTextForLog">Текст команды для записи в лог. Если задано null или пустое значение, то записывается та строка, которая была фактически отправлена.</param>
        /// <param name="aReply">Ответ от устройства.</param>
        /// <returns>true - если команда выполнена успешно (с учетом таймаута), иначе false.</returns>
        public bool SendCommand(string aCommandText, string aCommandTextForLog, out string aReply)
        {
            // Uses DefaultSendCommandTimeout and returns the device reply through aReply.
            return SendCommand(aCommandText, aCommandTextForLog, DefaultSendCommandTimeout, out aReply);
        }

        #region >> ITelnetClient properties <<

        /// <summary>
        /// Forwarded directly to the COM object. It also serves as the prefix of every log line,
        /// with "noip" used when it is null.
        /// </summary>
        public string HostIP
        {
            get { return TelnetCom.HostIP; }
            set
            {
                TelnetCom.HostIP = value;
                WriteLog("Установлено значение TelnetClient.HostIP='{0}'", HostIP);
            }
        }

        /// <summary>
        /// Stored by COM as ushort and read back for the log line.
        /// </summary>
        public int HostPort
        {
            get { return TelnetCom.HostPort; }
            set
            {
                TelnetCom.HostPort = (ushort) value;
                WriteLog("Установлено значение TelnetClient.HostPort='{0}'", HostPort.ToString());
            }
        }

        /// <summary>
        /// Passed straight to COM and, unlike HostIP and HostPort, never written to the log.
        /// </summary>
        public string Login
        {
            get { return TelnetCom.login; }
            set { TelnetCom.login = value; }
        }

        /// <summary>
        /// Passed straight to COM and never written to the log.
        /// </summary>
        public string Password
        {
            get { return TelnetCom.password; }
            set { TelnetCom.password = value; }
        }

        /// <summary>
        /// Timeout used by the SendCommand overloads that take none. It is not validated here.
        /// </summary>
        public int DefaultSendCommandTimeout
        {
            get { return mDefaultSendCommandTimeout; }
            set { mDefaultSendCommandTimeout = value; }
        }

        /// <summary>
        /// Not cached: every read while connected sends a carriage return to the device with a 5000
        /// timeout and discards the reply text. Connect, AssertConnected and Dispose all read it,
        /// so each of them puts traffic on the line. It returns true only for SE_OK, and any
        /// exception is swallowed and reported as false.
        /// </summary>
        public bool IsConnectionAlive
        {
            get
            {
                TelnetClientResult lTelnetClientResult = TelnetClientResult.UNKNOWN_ERROR;
                bool result;
                try
                {
                    if (mUserConnected)
                    {
                        try
                        {
                            uint r = TelnetCom.SendCommand1("\r", 5000);
                            lTelnetClientResult = ParseTelnetClientResult(r);
                            result = lTelnetClientResult == TelnetClientResult.SE_OK;
                        }
                        catch (Exception)
                        {
                            // The variable still holds UNKNOWN_ERROR or the parsed result at this
                            // point, so this branch evaluates to false.
                            result = lTelnetClientResult == TelnetClientResult.SE_OK;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                catch
                {
                    result = lTelnetClientResult == TelnetClientResult.SE_OK;
                }
                return result;
            }
        }

        /// <summary>
        /// If the probe succeeds, only a warning is logged. Otherwise one direct attempt is made.
        /// SE_INCORRECT_PASSWORD goes straight to the exception, while any other failure goes
        /// through Reconnect. With the defaults, that is one immediate try plus up to 3 more, each
        /// after a 5-second pause, all capped at 60 seconds by Reconnect.
        /// </summary>
        public void Connect()
        {
            bool lIsConnectionAlive = mUserConnected && IsConnectionAlive;
            if (lIsConnectionAlive)
                WriteLog("Warning! Already connected.");
            else
            {
                TelnetClientResult result = ConnectInternal();
                if (result != TelnetClientResult.SE_OK &&
                    result != TelnetClientResult.SE_INCORRECT_PASSWORD)
                    result = Reconnect();
                if (result != TelnetClientResult.SE_OK)
                    throw new TelnetClientException(Localizable.CannotConnect, result);
            }
        }

        /// <summary>
        /// Does nothing unless connected. The flag and the session counter are cleared before the
        /// quit attempt, so a failed quit still leaves the instance counted as disconnected, and
        /// ConnectionLost is not raised in that case.
        /// </summary>
        public void Disconnect()
        {
            if (mUserConnected)
            {
                WriteLog("TelnetClient.Disconnect(). Попытка дисконнекта (sys quit). ");
                mUserConnected = false;
                Interlocked.Decrement(ref mSessionsCount);
                uint result;
                try
                {
                    // Sends the text "sys quit" as the disconnect command.
                    result = TelnetCom.DisconnectX("sys quit");
                }
                catch (Exception ex)
                {
                    WriteLog("TelnetClient.Disconnect(). Неудачная попытка дисконнекта. Exception Message: '{0}' )",
                             ex.Message);
                    throw new TelnetClientException(Localizable.CannotDisconnect, ex);
                }
                TelnetClientResult retTelnetClientResult = ParseTelnetClientResult(result);
                if (retTelnetClientResult != TelnetClientResult.SE_OK)
                {
                    WriteLog("TelnetClient.Disconnect(). Неудачная попытка дисконнекта. Результат: '{0}' )",
                             retTelnetClientResult.ToString());
                    throw new TelnetClientException(Localizable.CannotDisconnect, retTelnetClientResult);
                }
                // Raised synchronously on the caller's thread, only after the quit command
                // succeeded.
                OnConnectionLost(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Each call appends to the COM login prompt list; nothing here clears earlier entries or
        /// removes duplicates. A null array throws NullReferenceException from foreach.
        /// </summary>
        public void SetLoginPrompts(string[] aStrings)
        {
            foreach (string lLoginPrompt in aStrings)
            {
                WriteLog("Добавлена строка ответа при запросе логина: '{0}'", lLoginPrompt);
                TelnetCom.AddReplyLogin(lLoginPrompt);
            }
        }

        /// <summary>
        /// Appends password prompts to COM in the same way as SetLoginPrompts.
        /// </summary>
        public void SetPasswordPrompts(string[] aStrings)
        {
            foreach (string lPasswordPrompt in aStrings)
            {
                WriteLog("Добавлена строка ответа при запросе пароля: '{0}'", lPasswordPrompt);
                TelnetCom.AddReplyPassword(lPasswordPrompt);
            }
        }

        /// <summary>
        /// Appends to the prompt list that the constructor fills with "&gt;" and "#" after
        /// ClearReplyAll.
        /// </summary>
        public void SetReplyPrompts(string[] aStrings)
        {
            foreach (string lReplyPrompt in aStrings)
            {
                WriteLog("Добавлена строка ответа с приглашением: '{0}'", lReplyPrompt);
                TelnetCom.AddReplyPrompt(lReplyPrompt);
            }
        }

        #region >> Properties <<

        /// <summary>
        /// Every get and set checks the dispose flag under the lock, so after Dispose any member
        /// that touches COM, including logging, throws InvalidOperationException.
        /// </summary>
        private IZyTelnetE TelnetCom
        {
            get
            {
                ThrowExceptionIfDisposed();
                return mTelnetCom;
            }
            set
            {
                ThrowExceptionIfDisposed();
                mTelnetCom = value;
            }
        }

        private bool IsDisposed
        {
            get { return mIsDisposed; }
            set { mIsDisposed = value; }
        }

        private int ReconnectRetryCount
        {
            get { return mReconnectRetryCount; }
            set { mReconnectRetryCount = value; }
        }

        private bool IsReconnecting
        {
            get { return mIsReconnecting; }
            set { mIsReconnecting = value; }
        }

        #endregion

        #region >> Methods <<

        /// <summary>
        /// Fills pResult through ConnectX and casts it to TelnetClientResult. On success it marks
        /// the session as connected and counts it.
        /// </summary>
        private TelnetClientResult ConnectInternal()
        {
            WriteLog("TelnetClient.ConnectInternal(). Попытка соединения по telnet протоколу.");
            uint pResult = 32000;
            TelnetCom.ConnectX(ref pResult);
            TelnetClientResult retTelnetClientResult = ParseTelnetClientResult(pResult);
            if (retTelnetClientResult == TelnetClientResult.SE_OK)
            {
                mUserConnected = true;
                Interlocked.Increment(ref mSessionsCount);
                WriteLog("TelnetClient.ConnectInternal(). Успешная попытка соединения. ");
            }
            else
            {
                // On a rejected password, sends "closesession" up to 4 times with a 1000 timeout,
                // stopping at the first non-OK result, and then disconnects. For example, if the
                // third send fails, the loop ends after three sends.
                if (retTelnetClientResult == TelnetClientResult.SE_INCORRECT_PASSWORD)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        string closeSessionReply = null;
                        uint resCloseSession = TelnetCom.SendCommand2("closesession", 1000, out closeSessionReply);
                        var closeSessionResult = ParseTelnetClientResult(resCloseSession);
                        if (closeSessionResult != TelnetClientResult.SE_OK)
                        {
                            WriteLog("TelnetClient.ConnectInternal(). closeSessionResult result: " +
                                Enum.GetName(typeof (TelnetClientResult), closeSessionResult) + " reply: " + closeSessionReply);
                            break;
                        }
                    }
                    TelnetCom.DisconnectX(null);
                }
                WriteLog("TelnetClient.ConnectInternal(). Неудачная попытка соединения к " + HostIP + " " +
                         Enum.GetName(typeof (TelnetClientResult), retTelnetClientResult));
            }
            return retTelnetClientResult;
        }

        /// <summary>
        /// Convert.ToInt32 throws OverflowException for values above 2147483647. Values without a
        /// named member become unnamed enum values, which never equal SE_OK.
        /// </summary>
        private static TelnetClientResult ParseTelnetClientResult(uint aUintResult)
        {
            var res = (TelnetClientResult) Convert.ToInt32(aUintResult);
            return res;
        }

        /// <summary>
        /// Handlers run synchronously on the thread that calls Disconnect.
        /// </summary>
        private void OnConnectionLost(object aSender, EventArgs aEventArgs)
        {
            if (ConnectionLostEvent != null)
                ConnectionLostEvent(aSender, aEventArgs);
        }

        /// <summary>
        /// Runs on the reconnect thread, so handlers execute there. A cancelled attempt returns
        /// NO_CONNECTION without connecting, and ReconnectThread still counts it and continues
        /// until the retry count is reached.
        /// </summary>
        private TelnetClientResult OnReconnectTry(object aSender, TelnetReconnectTryEventArgs aEventArgs)
        {
            if (ReconnectTryEvent != null)
                ReconnectTryEvent(aSender, aEventArgs);
            TelnetClientResult result;
            if (!aEventArgs.Cancel)
                result = ConnectInternal();
            else
                result = TelnetClientResult.NO_CONNECTION;
            return result;
        }

        /// <summary>
        /// Loop body: number the attempt from 1, wait the retry interval, stop if Dispose
        /// interrupted the wait, otherwise try to connect. It stops on SE_OK or once attempt
        /// reaches RestoreConnectionRetryCount. For example, with count 3 and a 5-second interval,
        /// there are three tries, each preceded by a 5-second wait.
        /// </summary>
        private void ReconnectThread()
        {
            int attempt = 0;
            TelnetClientResult result = TelnetClientResult.NO_CONNECTION;

            while (true)
            {
                attempt++;
                WriteLog("Восстановление подключения. Попытка: '{0}'", attempt.ToString());

                var lRetryEvent = new TelnetReconnectTryEventArgs(attempt);

                // Returns true only when Dispose signals the interrupt event. A timeout returns
                // false and the attempt proceeds.
                bool isInterrupted = mInterruptIntervalSyncEvent.WaitOne(RestoreConnectionRetryInterval, true);
                mInterruptIntervalSyncEvent.Reset();
                // An interrupt leaves result as the last attempt's value, or NO_CONNECTION if none
                // was made yet.
                if (isInterrupted)
                    break;

                result = OnReconnectTry(this, lRetryEvent);
                if ((result == TelnetClientResult.SE_OK) || (attempt >= RestoreConnectionRetryCount))
                    break;
            }

            // The result is stored before the event is set, so the waiting thread reads this run's
            // value.
            mReconnectThreadResult = result;
            mSyncEvent.Set();
        }

        /// <summary>
        /// Only one reconnect may run per instance; the flag is checked and set under mSyncRoot.
        /// </summary>
        private TelnetClientResult Reconnect()
        {
            lock (mSyncRoot)
            {
                if (IsReconnecting)
                    throw new TelnetClientException(Localizable.TelnetClientIsAlreadyReconnecting,
                                                    TelnetClientResult.ALREADY_RECONNECTING);
                IsReconnecting = true;
            }

            // Both events are created once, on the first reconnect, and reused afterwards.
            if (mSyncEvent == null)
            {
                mSyncEvent = new AutoResetEvent(false);
                mInterruptIntervalSyncEvent = new AutoResetEvent(false);
            }
            // Clears any signal left from an earlier run so the wait below is ended only by this
            // run's thread.
            mSyncEvent.Reset();
            mReconnectThread = new Thread(ReconnectThread);
            mReconnectThread.Start();

            // Blocks the calling thread for up to 60000 ms while the attempts run.
            bool isTimeout = !mSyncEvent.WaitOne(60000);
            if (isTimeout)
            {
                mReconnectThread.Abort();
                WriteLog("TelnetClient.Reconnect can not be completed. ReconnectThread timeout reached.");
            }

            // Clears the flag and reads the result under the same lock that Dispose holds while
            // stopping the thread.
            lock (mSyncRoot)
            {
                IsReconnecting = false;
                return mReconnectThreadResult;
            }
        }

        /// <summary>
        /// Throws NO_CONNECTION unless the probe succeeds or a reconnect restores the link. A
        /// session that was never connected is not reconnected, and a failed reconnect clears
        /// mUserConnected so later probes return false without traffic.
        /// </summary>
        private void AssertConnected()
        {
            bool isDead = !IsConnectionAlive;
            if (isDead)
            {
                if (mUserConnected)
                {
                    if (DoRestoreConnection)
                    {
                        WriteLog("Попытка восстановления подключения telnet к устройству. TelnetClient.AssertConnected()");
                        TelnetClientResult result = Reconnect();
                        if (result == TelnetClientResult.SE_OK)
                        {
                            WriteLog("Подключение telnet восстановлено. TelnetClient.AssertConnected()");
                            return;
                        }
                    }
                    mUserConnected = false;
                }
                WriteLog("Не удалось восстановить подключение к устройству. TelnetClient.AssertConnected()");
                throw new TelnetClientException(Localizable.CannotConnect, TelnetClientResult.NO_CONNECTION);
            }
        }

        /// <summary>
        /// Бросить исключение InvalidOperationException если объект уже был уничтожен.
        /// </summary>
        private void ThrowExceptionIfDisposed()
        {
            // Monitor locks are reentrant, so this check can run from inside Dispose, which
            // already holds mSyncRoot.
            lock (mSyncRoot)
            {
                if (IsDisposed)
                    throw new InvalidOperationException(Localizable.ObjectIsDisposed);
            }
        }

        [Conditional("DEBUG")]
        private void ThrowArgumentExceptionIfCommandTextIsInvalid(string aSendLine)
        {
        }

        /// <summary>
        /// Order matters: stop the reconnect thread, disconnect, log, drop the COM reference, then
        /// mark the instance disposed. Disconnecting and logging both go through TelnetCom, so they
        /// must happen before it is nulled.
        /// </summary>
        private void Dispose(bool aDisposing)
        {
            if (!aDisposing)
                return;
            lock (mSyncRoot)
            {
                if (mIsDisposing)
                    return;
                // Runs while IsDisposed is still false, so a second call only reaches this point
                // if mIsDisposing was never set.
                ThrowExceptionIfDisposed();
                mIsDisposing = true;

                if (IsReconnecting)
                {
                    // Ends ReconnectThread's current pause so it stops before the next attempt.
                    mInterruptIntervalSyncEvent.Set();
                    // Waits twice TimeoutGlobal in milliseconds. For example, TimeoutGlobal 3000
                    // gives a 6000 ms wait.
                    bool isTimeout = !mSyncEvent.WaitOne(TimeoutGlobal * 2, false);
                    if (isTimeout)
                        if (mReconnectThread != null && mReconnectThread.IsAlive)
                            mReconnectThread.Abort();
                    IsReconnecting = false;
                }

                if (IsConnectionAlive)
                    Disconnect();
                WriteLog("Уничтожение экземпляра TelnetClient");
                // The setter still passes its dispose check because IsDisposed is set only on the
                // next step.
                TelnetCom = null;

                IsDisposed = true;
            }
        }

        /// <summary>
        /// Every line starts with the host IP (or "noip") and a tab. The entry object is attached
        /// under the key "TelnetClientLogEntry" so log formatters can read its fields.
        /// </summary>
        private void WriteLogEntry(TelnetClientLogEntry aEntry)
        {
            string lPrefix = HostIP ?? "noip";
            string logString = lPrefix + "\t" + aEntry.Message;

            var properties = new Dictionary<string, object> {{"TelnetClientLogEntry", aEntry}};
            Logger.Write(logString, cTelnetLogCategory, properties);
        }

        /// <summary>
        /// Clones the argument array so the caller's array is not changed, and replaces null
        /// elements with "{NULL}". For example, setting HostIP to null logs HostIP='{NULL}'.
        /// </summary>
        private void WriteLog(string aLogString, params object[] aArguments)
        {
            var lArguments = (object[]) aArguments.Clone();
            for (int i = 0; i < aArguments.Length; i++)
                if (lArguments[i] == null)
                    lArguments[i] = cNull;
            string logString = string.Format(aLogString, lArguments);
            WriteLogEntry(new TelnetClientLogEntry
                              {
                                  EntryType = TelnetClientLogEntry.TelnetClientLogEntryType.Common,
                                  Message = logString
                              });
        }

        #endregion
    }

    /// <summary>
    /// Ошибки telnet-клиента.
    /// </summary>
    public class TelnetClientException : DomainException
    {
        /// <summary>
        /// Result code that callers inspect to tell failure kinds apart.
        /// </summary>
        private TelnetClientResult mResult;

        /// <summary>
        /// Without an explicit result, the constructors use UNKNOWN_ERROR.
        /// </summary>
        public TelnetClientException()
        {
            Result = TelnetClientResult.UNKNOWN_ERROR;
        }

        /// <summary>
        /// Uses the base exception's default message.
        /// </summary>
        public TelnetClientException(TelnetClientResult aResult)
        {
            Result = aResult;
        }

        public TelnetClientException(string aMessage)
            : base(aMessage)
        {
            Result = TelnetClientResult.UNKNOWN_ERROR;
        }

        public TelnetClientException(string aMessage, Exception aInnerException, TelnetClientResult aResult)
            : base(aMessage, aInnerException)
        {
            Result = aResult;
        }

        public TelnetClientException(string aMessage, Exception aInnerException)
            : base(aMessage, aInnerException)
        {
            Result = TelnetClientResult.UNKNOWN_ERROR;
        }

        public TelnetClientException(string aMessage, TelnetClientResult aResult)
            : base(aMessage)
        {
            Result = aResult;
        }

        /// <summary>
        /// Restores only base state; Result keeps the default value of TelnetClientResult.
        /// </summary>
        public TelnetClientException(SerializationInfo aInfo, StreamingContext aContext)
            : base(aInfo, aContext)
        {
        }

        /// <summary>
        /// Settable only inside this class, so the code is fixed when the exception is created.
        /// </summary>
        public TelnetClientResult Result
        {
            get { return mResult; }
            private set { mResult = value; }
        }
    }

    /// <summary>
    /// Запись в логе работы telent-клиента.
    /// </summary>
    [Serializable]
    public class TelnetClientLogEntry
    {
        /// <summary>
        /// Backing fields for the structured values attached to each Telnet log record.
        /// </summary>
        private TelnetClientLogEntryType mEntryType;
        private string mMessage;
        private int mTimeout;
        private string mSendCommandString;
        private string mReplyString;
        private string mWaitString;

        /// <summary>
        /// Timeout -1 marks entries that carry no timeout, such as those from WriteLog. Strings
        /// start empty rather than null, so formatters can read them without null checks.
        /// </summary>
        public TelnetClientLogEntry()
        {
            EntryType = TelnetClientLogEntryType.Common;
            Timeout = -1;
            WaitString = ReplyString = SendCommandString = Message = string.Empty;
        }

        /// <summary>
        /// Тип записи лога.
        /// </summary>
        public TelnetClientLogEntryType EntryType
        {
            get { return mEntryType; }
            // Only code in the same assembly can fill entries; readers outside it see them as
            // read-only.
            internal set { mEntryType = value; }
        }

        /// <summary>
        /// Сообщение записи лога.
        /// </summary>
        public string Message
        {
            get { return mMessage; }
            internal set { mMessage = value; }
        }

        /// <summary>
        /// Таймаут команды.
        /// </summary>
        public int Timeout
        {
            get { return mTimeout; }
            // Holds the timeout passed to COM for the command or wait, or -1 when the entry
            // carries none.
            internal set { mTimeout = value; }
        }

        /// <summary>
        /// Отправляемая строка.
        /// </summary>
        public string SendCommandString
        {
            get { return mSendCommandString; }
            internal set { mSendCommandString = value; }
        }

        /// <summary>
        /// Ответ от устройства.
        /// </summary>
        public string ReplyString
        {
            get { return mReplyString; }
            internal set { mReplyString = value; }
        }

        /// <summary>
        /// Строка ожидания специального ответа от устройства.
        /// </summary>
        public string WaitString
        {
            get { return mWaitString; }
            internal set { mWaitString = value; }
        }

        /// <summary>
        /// Common marks free-text lines from WriteLog, SendCommand marks the record written before
        /// a send, and CommandReply marks the record written after the COM result arrives.
        /// </summary>
        public enum TelnetClientLogEntryType
        {
            Common = 0,
            SendCommand = 1,
            CommandReply = 2
        }
    }

    /// <summary>
    /// Created for each reconnect attempt. Setting the inherited Cancel flag makes OnReconnectTry
    /// skip that attempt.
    /// </summary>
    public class TelnetReconnectTryEventArgs : CancelEventArgs
    {
        private int mRetry;

        /// <summary>
        /// Attempt number, counted from 1 by ReconnectThread.
        /// </summary>
        public TelnetReconnectTryEventArgs(int aRetry)
        {
            Retry = aRetry;
        }

        /// <summary>
        /// Settable only through the constructor.
        /// </summary>
        public int Retry
        {
            get { return mRetry; }
            private set { mRetry = value; }
        }
    }
}
