/*
 * Checks a network device's configuration while the device is being resolved, and collects
 * problems into an InspectionDetails keyed by scenario type. Validate reads the device's
 * configuration scenarios and runs up to three checks in a fixed order: internet, WiFi hot spot,
 * then HomePlug. Each check starts a state routine and subscribes to its ExecutionCompleted event.
 * It then blocks the calling thread on an AutoResetEvent that the handler sets, and the handler
 * decides whether to add a message. The device and the Telnet client are fixed at construction and
 * shared by every routine the inspector starts.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.StateRoutines.Homeplug;
using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL;
using Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;

namespace Ixtanix.IxleLix.Domain.DeviceResolve
{
    public class ResolveTimeConfigurationInspector : IDeviceConfigurationInspector
    {
        /// <summary>
        /// An NMK equal to this text marks a HomePlug network as unsecured, but only when the
        /// device has no encrypt button.
        /// </summary>
        private const string cDefaultNmk = "HomePlugAV";
        /// <summary>
        /// Name of the HomePlug part parameter whose presence, not its value, means the device has
        /// an encrypt button.
        /// </summary>
        private const string cHasEncryptButtonParameterName = "HasEncryptButton";
        /// <summary>
        /// The routine result that means the encrypt button was used; any other result, null
        /// included, counts as not used.
        /// </summary>
        private const string cEncryptButtonUsedResult = "EncryptButtonUsed";

        public NetworkDevice DeviceToInspect { get; private set; }
        public ITelnetClient TelnetClient { get; private set; }

        /// <summary>
        /// Both arguments are required. The properties have private setters, so the device and
        /// client stay fixed for the life of the inspector.
        /// </summary>
        public ResolveTimeConfigurationInspector(NetworkDevice aDeviceToInspect, ITelnetClient aTelnetClient)
        {
            if (aDeviceToInspect == null)
            {
                throw new ArgumentNullException("aDeviceToInspect", "Устройство, конфигурацию которого необходимо проверить, не задано.");
            }

            if (aTelnetClient == null)
            {
                throw new ArgumentNullException("aTelnetClient", "Telnet-клиент не задан.");
            }

            DeviceToInspect = aDeviceToInspect;
            TelnetClient = aTelnetClient;
        }

        /// <summary>
        /// Выполняет проверку конфигурации устройства во время его разрешения.
        /// </summary>
        /// <returns>Возвращает объект, содержащий информацию о выполненной проверке.</returns>
        public InspectionDetails Validate()
        {
            // The checks run one after another on this thread. If every wait runs to its full
            // limit, Validate can block for about 30 + 30 + 10 + 10 = 80 seconds.
            Logger.Write("Вошёл в ResolveTimeConfigurationInspector.Validate");
            // Each check runs once and adds at most one message under its own scenario key, so Add
            // never meets a duplicate key within one call.
            var lInspectionDetails = new InspectionDetails();

            // True when any scenario is ADSL or Ethernet WAN; a device that lists both still gets
            // one internet check.
            bool lIsInternetConfigurationScenarioSupported = DeviceToInspect.ConfigurationScenarios.Where(
                lConfigurationScenario =>
                    lConfigurationScenario.ConfigurationScenarioType ==
                        ConfigurationScenarioType.AdslConfiguration ||
                    lConfigurationScenario.ConfigurationScenarioType ==
                        ConfigurationScenarioType.EthernetWanConfiguration).Any();

            if (lIsInternetConfigurationScenarioSupported)
            {
                Logger.Write("ResolveTimeConfigurationInspector.Validate проверка конфигурации Internet компонента.");
                CheckInternetConnection(lInspectionDetails);
            }

            bool lIsWiFiHotSpotConfigurationScenarioSupported = DeviceToInspect.ConfigurationScenarios.Where(
                lConfigurationScenario =>
                    lConfigurationScenario.ConfigurationScenarioType ==
                    ConfigurationScenarioType.WiFiHotSpotConfiguration).Any();

            if (lIsWiFiHotSpotConfigurationScenarioSupported)
            {
                Logger.Write("ResolveTimeConfigurationInspector.Validate проверка конфигурации WiFi компонента.");
                CheckWiFiHotSpot(lInspectionDetails);
            }

            bool lIsHomePlugConfigurationScenarioSupported = DeviceToInspect.ConfigurationScenarios.Where(
                lConfigurationScenario =>
                    lConfigurationScenario.ConfigurationScenarioType ==
                    ConfigurationScenarioType.HomePlugConfiguration).Any();

            if (lIsHomePlugConfigurationScenarioSupported)
            {
                Logger.Write("ResolveTimeConfigurationInspector.Validate проверка конфигурации HomePlug компонента.");
                CheckHomePlug(lInspectionDetails);
            }

            Logger.Write("Вышел из ResolveTimeConfigurationInspector.Validate");
            return lInspectionDetails;
        }

        private void CheckInternetConnection(InspectionDetails aInspectionDetails)
        {
            Logger.Write("Вошёл в ResolveTimeConfigurationInspector.CheckInternetConnection");

            // The failure key follows the firmware, not the matched scenario: a device with an
            // ADSL part reports under AdslConfiguration, and any other device reports under
            // EthernetWanConfiguration.
            var lConnectionType = DeviceToInspect.FirmwareInfo.GetDevicePart<IAdslPart>() != null
                                      ? ConfigurationScenarioType.AdslConfiguration
                                      : ConfigurationScenarioType.EthernetWanConfiguration;

            // Starts unsignaled; the completion handler sets it so the calling thread can
            // continue.
            var lEvent = new AutoResetEvent(false);

            // Unlike the WiFi and HomePlug routines, this routine is given no Telnet client or
            // command factory.
            var lRoutine = new CheckLocalhostInternetConnectionStateRoutine();
            // The handler is subscribed before BeginExecution so that a fast completion is not
            // missed.
            lRoutine.ExecutionCompleted += (aSender, aArgs) =>
            {
                Logger.Write("Проверка конфигурации Internet компонента завершена.");
                // Only the exact result "InternetSuccess" passes; any other value, null included,
                // adds the not-configured message.
                if (lRoutine.Result != "InternetSuccess")
                {
                    Logger.Write("Internet компонент настроен с ошибками.");
                    aInspectionDetails.Messages.Add(lConnectionType, Localizable.InternetConnectionNotConfigured);
                }
                Logger.Write("Отпускаем потоки, ожидающие окончания проверки конфигурации Internet компонента.");
                lEvent.Set();
            };

            Logger.Write("Начата проверка конфигурации Internet компонента в отдельном потоке.");
            lRoutine.BeginExecution();
            Logger.Write("Ожидаем завершения работы потока...");
            // The return value is ignored. After 30000 ms the method returns, and by then the
            // check has added a message only if its handler already ran.
            lEvent.WaitOne(30000);
            Logger.Write("Вышел из ResolveTimeConfigurationInspector.CheckInternetConnection");
        }

        private void CheckWiFiHotSpot(InspectionDetails aInspectionDetails)
        {
            Logger.Write("Вошёл в ResolveTimeConfigurationInspector.CheckWiFiHotSpot");

            // A fresh configuration object is handed to the routine and read back in the handler,
            // so HotSpotMode reflects whatever the routine stored in it.
            var lWiFiHotSpotConfiguration = new WiFiHotSpotConfiguration(new InfoBase.SupportedDevices.Database.WiFiPart());

            var lRoutine = new GetWiFiHotSpotConfigurationStateRoutine()
            {
                TelnetClient = TelnetClient,
                CommandFactory = DeviceToInspect.CommandFactory,
                WiFiHotSpotConfiguration = lWiFiHotSpotConfiguration
            };

            var lEvent = new AutoResetEvent(false);

            lRoutine.ExecutionCompleted += (aSender, aArgs) =>
            {
                Logger.Write("Проверка конфигурации WiFi компонента завершена.");
                // Only an open hot spot is flagged; every other mode passes.
                if (lWiFiHotSpotConfiguration.HotSpotMode == HotSpotMode.Open)
                {
                    Logger.Write("WiFi компонент настроен с ошибками.");
                    aInspectionDetails.Messages.Add(ConfigurationScenarioType.WiFiHotSpotConfiguration, Localizable.NetworkNotSecured);
                }
                Logger.Write("Отпускаем потоки, ожидающие окончания проверки конфигурации WiFi компонента.");
                lEvent.Set();
            };

            Logger.Write("Начата проверка конфигурации WiFi компонента в отдельном потоке.");
            lRoutine.BeginExecution();
            Logger.Write("Ожидаем завершения работы потока...");
            lEvent.WaitOne(30000);
            Logger.Write("Вышел из ResolveTimeConfigurationInspector.CheckWiFiHotSpot");
        }

        private void CheckHomePlug(InspectionDetails aInspectionDetails)
        {
            Logger.Write("Вошёл в ResolveTimeConfigurationInspector.CheckHomePlug");

            var lEvent = new AutoResetEvent(false);
            // Written inside the completion handler and read on this thread after the wait, which
            // keeps the nested button check out of the handler.
            bool lIsEncryptButtonCheckNeeded = false;

            var lRoutine = new GetHomePlugBaseParametersStateRoutine()
            {
                TelnetClient = TelnetClient,
                CommandFactory = DeviceToInspect.CommandFactory
            };

            lRoutine.ExecutionCompleted += (aSender, aArgs) =>
            {
                Logger.Write("Проверка конфигурации HomePlug компонента завершена.");
                bool lIsConfigurationOk = true;

                // A HomePlug component that is turned off is never flagged.
                if (lRoutine.OutHomePlugIsTurnedOn)
                {
                    if (HasDeviceEncryptButton())
                    {
                        // The nested button routine runs after the wait on the calling thread; a
                        // timeout there reads as not used and flags the device.
                        lIsEncryptButtonCheckNeeded = true;
                    }
                    else if (lRoutine.OutHomePlugNMK == cDefaultNmk)
                    {
                        // Without an encrypt button, keeping the default NMK means the network is
                        // unsecured; any other NMK passes.
                        lIsConfigurationOk = false;
                    }
                }
                if (!lIsConfigurationOk)
                {
                    Logger.Write("HomePlug компонент настроен с ошибками.");
                    aInspectionDetails.Messages.Add(ConfigurationScenarioType.HomePlugConfiguration, Localizable.NetworkNotSecured);
                }
                Logger.Write("Отпускаем потоки, ожидающие окончания проверки конфигурации HomePlug компонента.");
                lEvent.Set();
            };

            Logger.Write("Начата проверка конфигурации HomePlug компонента в отдельном потоке.");
            lRoutine.BeginExecution();
            Logger.Write("Ожидаем завершения работы потока...");
            // Shorter 10-second limit than the other checks; the nested button check runs after
            // it, so its warning is added before return.
            if (lEvent.WaitOne(10000) && lIsEncryptButtonCheckNeeded && !IsEncryptButtonUsed())
            {
                // The button path leaves lIsConfigurationOk true, so this message and the
                // handler's own message never both occur, and the key is added once.
                Logger.Write("HomePlug компонент настроен с ошибками.");
                aInspectionDetails.Messages.Add(ConfigurationScenarioType.HomePlugConfiguration, Localizable.NetworkNotSecured);
            }
            Logger.Write("Вышел из ResolveTimeConfigurationInspector.CheckHomePlug");
        }

        /// <summary>
        /// Reads the HomePlug firmware part. Any non-null parameter value, whatever its text,
        /// counts as having the button.
        /// </summary>
        private bool HasDeviceEncryptButton()
        {
            var lHomePlugComponent = DeviceToInspect.FirmwareInfo.GetDevicePart<IHomePlugPart>();
            string lParameterValue = lHomePlugComponent[cHasEncryptButtonParameterName];
            bool lResult = lParameterValue != null;
            return lResult;
        }

        private bool IsEncryptButtonUsed()
        {
            // Stays false unless the handler runs within the 10000 ms wait below, whose return
            // value is ignored. A timeout therefore reads as "not used".
            bool lResult = false;
            var lEvent = new AutoResetEvent(false);

            var lRoutine = new CheckHomePlugEncryptButtonUsedStateRoutine()
            {
                TelnetClient = TelnetClient,
                CommandFactory = DeviceToInspect.CommandFactory
            };
            lRoutine.ExecutionCompleted += (aSender, aArgs) =>
            {
                lResult = lRoutine.Result == cEncryptButtonUsedResult;
                lEvent.Set();
            };

            lRoutine.BeginExecution();
            lEvent.WaitOne(10000);
            return lResult;
        }
    }
}
