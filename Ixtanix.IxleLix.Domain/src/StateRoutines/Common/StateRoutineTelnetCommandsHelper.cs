/*
 * Runs a ping from the device over telnet: it builds the IP_PING_HOSTNAME command from the
 * injected command factory, binds it to the injected telnet client and searches the command output
 * for a success marker. Both collaborators are required at construction and reused on every call.
 * Each call makes at most three attempts before it reports failure.
 */
using System;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
    /// <summary>
    /// Defines helper class for execution of pre-defined telnet command used in a State Routines.
    /// </summary>
    internal class StateRoutineTelnetCommandsHelper
    {
        private ITelnetClient mTelnetClient;
        private ICommandFactory mCommandFactory;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="StateRoutineTelnetCommandsHelper"/> class.
        /// </summary>
        internal StateRoutineTelnetCommandsHelper(ICommandFactory commandFactory, ITelnetClient telnetClient)
        {
            // Both checks run before any assignment, so an instance never holds a null factory or
            // client.
            if (commandFactory == null)
            {
                throw new ArgumentNullException("commandFactory");
            }

            if (telnetClient == null)
            {
                throw new ArgumentNullException("telnetClient");
            }

            TelnetClient = telnetClient;
            CommandFactory = commandFactory;
        }

        #endregion

        #region Internal methods

        internal PingFromDeviceResultEnum PingFromDevice(string address)
        {
            // A null or empty address is rejected before any command is created, so no telnet
            // traffic happens for it.
            if (String.IsNullOrEmpty(address))
            {
                throw new ArgumentException("Can not be null or empty", "address");
            }

            #region Performing ping from the DSL device using IP address or host name (depends on the destination), gathering result.

            // The factory result is cast directly, so a command of another type throws
            // InvalidCastException here rather than returning a result.
            TelnetCommand command = (TelnetCommand)CommandFactory.CreateCommand("IP_PING_HOSTNAME");
            command["HOSTNAME"] = address;
            command.TelnetClient = TelnetClient;

            // The do-while runs the command once before checking count, giving exactly three
            // attempts at most: count goes 1, 2, 3 and the loop stops after the third.
            int count = 0;

            do
            {
                count++;

                command.Execute();

                // Success means the marker constant appears anywhere in the output, compared with
                // invariant culture and ignoring case.
                if (command.Output.IndexOf(CommandFactory.Constants["IP_PING_HOSTNAME_RCVD"], StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return PingFromDeviceResultEnum.PingSucceeded;
                }

                // Ping sometimes fails, so wait 100 ms and retry up to three times
                Thread.Sleep(100);

            } while (count < 3);

            // This is reached only after all three attempts have finished without the marker in
            // their output.
            return PingFromDeviceResultEnum.PingFailed;

            #endregion
        }

        #endregion

        #region Private properties

        private ITelnetClient TelnetClient
        {
            get { return mTelnetClient; }
            set { mTelnetClient = value; }
        }

        private ICommandFactory CommandFactory
        {
            get { return mCommandFactory; }
            set { mCommandFactory = value; }
        }

        #endregion

        #region ENUM

        /// <summary>
        /// PingFromDevice returns only PingSucceeded or PingFailed.
        /// </summary>
        internal enum PingFromDeviceResultEnum
        {
            CanNotResolveDnsAddress,
            PingFailed,
            PingSucceeded
        }

        #endregion
    }
}
