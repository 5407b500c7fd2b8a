/*
 * Looks up a network device's product model and firmware version over Telnet on a worker thread,
 * then checks its configuration scenarios and reports the outcome through the ResolvingFinished
 * event. BeginAsyncDeviceResolving checks that the address is IPv4, copies the address and
 * credentials into a ResolveThreadData and starts a named thread that carries the caller's
 * cultures. The thread runs ResolveUsingTelnet, which connects, sends "sys atsh", parses the
 * reply, fills in the device and inspects its scenarios, and then OnResolvingFinished. The
 * NetworkDevice is shared between threads: its ResolvingResult moves to Resolving and then to a
 * final value. The thread data carries the result, error text and exception to the event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.Extensions;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.DeviceResolve
{
    /// <summary>
    /// Each instance is bound to one device, fixed in the constructor; every call to
    /// BeginAsyncDeviceResolving starts a new thread that writes to that same device.
    /// </summary>
    public sealed class DeviceResolver
    {
        #region Nested type

        /// <summary>
        /// Holds the input copied on the caller's thread and the outcome written on the worker
        /// thread, which OnResolvingFinished turns into event arguments.
        /// </summary>
        private class ResolveThreadData
        {
            public System.Net.IPAddress IPAddress { get; set; }
            public string Login { get; set; }
            public string Password { get; set; }
            public string ErrorText { get; set; }
            public Exception Exception { get; set; }

            /// <summary>
            /// The backing field starts as ResolveError, so the result reads as an error until a
            /// resolve path assigns it.
            /// </summary>
            public DeviceResolvingResult ResolvingResult
            {
                get { return mResolvingResult; }
                set { mResolvingResult = value; }
            }

            private DeviceResolvingResult mResolvingResult = DeviceResolvingResult.ResolveError;
        }

        #endregion Nested type

        #region Consts

        /// <summary>
        /// {0} is filled with the device's IP address, which makes each worker thread identifiable
        /// by name.
        /// </summary>
        private const string cDeviceResolverThreadName = "Device resolver thread for IP: {0}";
        private const string cFirmwareVersionGroupName = "FirmwareVersion";

        /// <summary>
        /// Accepts any of four version labels, optional whitespace, a colon and then the rest of
        /// the line; '.' stops before '\n' but can keep a trailing '\r'. For example, "RAS version
        /// : V1.2\r" captures "V1.2\r", which TryParseSysAtshResponse trims to "V1.2".
        /// </summary>
        private const string cFirmwareVersionRegexPattern =
            @"((ZyNOS\sversion)|(F/W\sversion)|(RAS\sversion)|(ZLD\s+Version))\s*:\s*(?<FirmwareVersion>.+)";

        private const string cProductModelGroupName = "ProductModel";
        /// <summary>
        /// Allows up to 15 whitespace characters before the colon and captures the rest of the line
        /// with its leading space. For example, "Product Model   : ABC 100\r" captures " ABC
        /// 100\r", which is then trimmed.
        /// </summary>
        private const string cProductModelRegexPattern = @"Product\sModel\s{0,15}\:(?<ProductModel>.+)";
        /// <summary>
        /// 4,000 ms limit passed to each Telnet command.
        /// </summary>
        private const int cTelnetCommandTimeout = 4 * 1000;

        #endregion Consts

        #region Fields

        /// <summary>
        /// Backing delegate for ResolvingFinished; the add and remove accessors below are the only
        /// ones that change it.
        /// </summary>
        private EventHandler<DeviceResolvingEventArgs> mResolvingFinished;
        private NetworkDevice mDeviceToResolve;

        #endregion Fields

        #region Ctor

        /// <summary>
        /// A null device is rejected here, so later code can use DeviceToResolve without checking
        /// it.
        /// </summary>
        public DeviceResolver(NetworkDevice aDeviceToResolve)
        {
            if (aDeviceToResolve == null)
            {
                throw new ArgumentNullException("aDeviceToResolve");
            }

            DeviceToResolve = aDeviceToResolve;
        }

        #endregion Ctor

        #region Events

        /// <summary>
        /// Both accessors are Synchronized, so they lock on this instance. Handlers run on the
        /// worker thread, not on the thread that subscribed.
        /// </summary>
        public event EventHandler<DeviceResolvingEventArgs> ResolvingFinished
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mResolvingFinished += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mResolvingFinished -= value;
            }
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Returns as soon as the thread starts. Only the non-IPv4 check throws to the caller;
        /// every later failure arrives through ResolvingFinished.
        /// </summary>
        public void BeginAsyncDeviceResolving()
        {
            if (DeviceToResolve.IPAddress.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
            {
                throw new DeviceResolvingException(Localizable.OnlyIPv4NetworksSupported);
            }
            // The address and credentials are copied on the caller's thread before the worker
            // starts.
            var resolveThreadData = new ResolveThreadData()
            {
                IPAddress = DeviceToResolve.IPAddress,
                Login = DeviceToResolve.Login,
                Password = DeviceToResolve.Password
            };

            // The caller's culture and UI culture are copied so that localized error texts created
            // on the worker use the same language.
            var thread = new Thread(ResolveThreadStart)
                             {
                                 Name = string.Format(cDeviceResolverThreadName, DeviceToResolve.IPAddress),
                                 CurrentCulture = Thread.CurrentThread.CurrentCulture,
                                 CurrentUICulture = Thread.CurrentThread.CurrentUICulture
                             };

            // IsBackground is not set, so this is a foreground thread and the process keeps
            // running until it ends.
            thread.Start(resolveThreadData);
        }

        #endregion Methods

        #region Properties

        private NetworkDevice DeviceToResolve
        {
            get { return mDeviceToResolve; }
            set { mDeviceToResolve = value; }
        }

        #endregion Properties

        #region Thread start routine

        /// <summary>
        /// The parameter is object because Thread passes it through ParameterizedThreadStart. The
        /// event is raised only after ResolveUsingTelnet returns.
        /// </summary>
        private void ResolveThreadStart(object aThreatData)
        {
            var threadData = (ResolveThreadData)aThreatData;
            ResolveUsingTelnet(threadData);
            OnResolvingFinished(threadData);
        }

        #endregion Thread start routine

        #region Resolve methods

        /// <summary>
        /// Writes the result in two places: to the thread data for the event, and to the shared
        /// device. Both are set to the same final value on each path that returns or catches.
        /// </summary>
        private void ResolveUsingTelnet(ResolveThreadData aThreadData)
        {
            // Marks the device as in progress before any network work starts.
            DeviceToResolve.ResolvingResult = DeviceResolvingResult.Resolving;

            // Create a Telnet client object and add some strings to search with
            // expect features for login, password, and reply

            ITelnetClient lTelnetClient = new TelnetClient
                                              {
                                                  HostIP = aThreadData.IPAddress.ToString(),
                                                  HostPort = 23
                                              };

            // These strings are what the client waits for to know when to send the login name,
            // when to send the password and when a command has finished.
            lTelnetClient.SetLoginPrompts(new[] { @"Login:", @"login:" });
            lTelnetClient.SetPasswordPrompts(new[] { "Password:", "password:", "Password :", "password :" });
            lTelnetClient.SetReplyPrompts(new[] { ">", "#" });

            // Add Login / Password sequence
            lTelnetClient.Login = aThreadData.Login;
            lTelnetClient.Password = aThreadData.Password;

            try
            {
                // Logging in happens here; a wrong password shows up as a TelnetClientException
                // with SE_INCORRECT_PASSWORD.
                lTelnetClient.Connect();

                string lSysAtshResponse;
                // A null reply is treated as a resolve error and returns early; the finally block
                // still disconnects.
                lTelnetClient.SendCommand("sys atsh", null, cTelnetCommandTimeout, out lSysAtshResponse);
                if (lSysAtshResponse == null)
                {
                    aThreadData.ResolvingResult = DeviceResolvingResult.ResolveError;
                    aThreadData.ErrorText = Localizable.SysAtshCommandReplyIsEmpty;
                    DeviceToResolve.ResolvingResult = DeviceResolvingResult.ResolveError;
                    return;
                }

                string lProductModel, lFirmwareVersion;
                var lSuccess = TryParseSysAtshResponse(lSysAtshResponse, out lProductModel, out lFirmwareVersion);
                if (!lSuccess)
                {
                    aThreadData.ResolvingResult = DeviceResolvingResult.ResolveError;
                    aThreadData.ErrorText = Localizable.CannotParseSysAtshCommandReply;

                    DeviceToResolve.ResolvingResult = DeviceResolvingResult.ResolveError;
                    return;
                }

                // The thread data is marked Resolved before inspection, but the device only after
                // it. If InspectDeviceConfiguration throws, the catch blocks change both to
                // ResolveError.
                aThreadData.ResolvingResult = DeviceResolvingResult.Resolved;
                aThreadData.ErrorText = string.Empty;

                // The model and version are assigned before LoadDeviceInfo, and
                // InspectDeviceConfiguration reads SupportMode after it.
                DeviceToResolve.FirmwareVersion = lFirmwareVersion;
                DeviceToResolve.ProductModel = lProductModel;
                DeviceToResolve.LoadDeviceInfo();

                // Inspection reuses the open connection, so it has to run before the disconnect in
                // finally.
                InspectDeviceConfiguration(lTelnetClient);

                DeviceToResolve.ResolvingResult = DeviceResolvingResult.Resolved;
            }
            catch (TelnetClientException ex)
            {
                // Only SE_INCORRECT_PASSWORD becomes IncorrectCredentials; every other Telnet
                // result becomes ResolveError. The Telnet exception is kept as the inner exception
                // of a localized DeviceResolvingException.
                aThreadData.ResolvingResult = ex.Result == TelnetClientResult.SE_INCORRECT_PASSWORD ? DeviceResolvingResult.IncorrectCredentials : DeviceResolvingResult.ResolveError;
                DeviceToResolve.ResolvingResult = aThreadData.ResolvingResult;
                aThreadData.ErrorText = ex.Message;
                // Telnet failures are wrapped; other exceptions are handled by the next catch.
                aThreadData.Exception = new DeviceResolvingException(Localizable.CannotConnectToDeviceOrExecuteCommands,
                                                                     ex);
            }
            catch (Exception ex)
            {
                // Any other exception is stored as it is, without wrapping.
                aThreadData.ResolvingResult = DeviceResolvingResult.ResolveError;
                DeviceToResolve.ResolvingResult = DeviceResolvingResult.ResolveError;
                aThreadData.ErrorText = ex.Message;
                aThreadData.Exception = ex;
            }
            finally
            {
                // Runs after every path, including the early returns. A TelnetClientException from
                // Disconnect is logged and swallowed, so the result already recorded stays
                // unchanged.
                try
                {
                    LoggerExtensions.WriteVerbose("DeviceResolver. Disconnecting Telnet");
                    lTelnetClient.Disconnect();
                    LoggerExtensions.WriteVerbose("DeviceResolver. Disconnected");
                }
                catch (TelnetClientException)
                {
                    LoggerExtensions.WriteVerbose("DeviceResolver. TelnetClientException has been thrown");
                }
            }
        }

        /// <summary>
        /// Returns without changes for NotSupported devices. Otherwise it clears each scenario's
        /// problems and, when the factory supplies an inspector, fills them from the validation
        /// messages. With a null inspector the problems are left null.
        /// </summary>
        private void InspectDeviceConfiguration(ITelnetClient aTelnetClient)
        {
            if (DeviceToResolve.SupportMode == NetworkDeviceSupportMode.NotSupported)
            {
                return;
            }

            //Before validation cleanup old problems
            foreach (var lDeviceScenario in DeviceToResolve.ConfigurationScenarios)
            {
                var lScenario = lDeviceScenario;
                lScenario.ConfigurationProblems = null;
            }

            // The factory is resolved from the StructureMap container each time this runs.
            var lDeviceConfigurationInspectorFactory = StructureMap.ObjectFactory.GetInstance<IDeviceConfigurationInspectorFactory>();
            var lDeviceConfigurationInspector = lDeviceConfigurationInspectorFactory.GetInspector(DeviceToResolve, aTelnetClient);

            if(lDeviceConfigurationInspector == null)
            {
                return;
            }
            
            var lInspectionDetails = lDeviceConfigurationInspector.Validate();

            foreach (var lDeviceScenario in DeviceToResolve.ConfigurationScenarios)
            {
                var lScenario = lDeviceScenario;

                // A scenario whose type has no entry in Messages gets null, meaning no problem was
                // reported for it.
                var lProblemText = lInspectionDetails.Messages.ContainsKey(lScenario.ConfigurationScenarioType) ? lInspectionDetails.Messages[lScenario.ConfigurationScenarioType] : null;
                lScenario.ConfigurationProblems = lProblemText;
            }
        }

        /// <summary>
        /// Returns true only when both patterns match. If the model matches but the version does
        /// not, aProductModel stays set while the method returns false.
        /// </summary>
        private static bool TryParseSysAtshResponse(string aSysAtshResponse, out string aProductModel,
                                                    out string aFirmwareVersion)
        {
            // Removes the spaces and line-break characters that the captures pick up at their
            // ends.
            char[] charsToTrim = { ' ', '\r', '\n' };

            aProductModel = null;
            aFirmwareVersion = null;

            var productModelRegex = new Regex(cProductModelRegexPattern, RegexOptions.Multiline);
            var firmwareVersionRegex = new Regex(cFirmwareVersionRegexPattern, RegexOptions.Multiline);

            var deviceInfo = productModelRegex.Match(aSysAtshResponse);
            if (!deviceInfo.Success)
            {
                return false;
            }
            aProductModel = deviceInfo.Groups[cProductModelGroupName].Value;
            aProductModel = aProductModel.Trim(charsToTrim);

            var firmwareVersionMatch = firmwareVersionRegex.Match(aSysAtshResponse);
            if (!firmwareVersionMatch.Success)
            {
                return false;
            }
            aFirmwareVersion = firmwareVersionMatch.Groups[cFirmwareVersionGroupName].Value;
            aFirmwareVersion = aFirmwareVersion.Trim(charsToTrim);

            return true;
        }

        /// <summary>
        /// Does nothing without subscribers. Otherwise it sends the shared device together with the
        /// worker's result, error text and exception.
        /// </summary>
        private void OnResolvingFinished(ResolveThreadData aThreadData)
        {
            if (mResolvingFinished == null)
            {
                return;
            }
            
            var lResolvingEventArgs = new DeviceResolvingEventArgs(DeviceToResolve, aThreadData.ResolvingResult,
                                                                    aThreadData.ErrorText, aThreadData.Exception);
            mResolvingFinished(this, lResolvingEventArgs);
        }

        #endregion Resolve methods
    }
}
