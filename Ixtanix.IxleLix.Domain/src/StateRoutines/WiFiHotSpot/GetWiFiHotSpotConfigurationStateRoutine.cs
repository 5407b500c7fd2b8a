/*
 * Loads the device's current WiFi access point configuration through a strategy chosen by a
 * constant in CommandFactory. PrepareProgressItems creates an Executing progress item, and
 * StartProgress sets the completed text to zero of one with cancellation disabled. DoWorkload then
 * requires WiFiHotSpotConfiguration to be set, picks the strategy through GetStrategy and hands it
 * the configuration object, the command factory and the TelnetClient. Any exception in DoWorkload,
 * including a missing parameter or an unknown strategy, is logged and reported as FailedWithError
 * rather than thrown.
 */
using System;
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot
{
    /// <summary>
    /// Выполняет получение текущей конфигурации WiFi точки доступа на устройстве.
    /// </summary>
    public class GetWiFiHotSpotConfigurationStateRoutine : AsyncDeviceOperationStateRoutine
    {
        #region Private constants
        /// <summary>
        /// Название конфигурационной константы, содержащей имя стратегии получения конфигурации WiFi точки доступа.
        /// </summary>
        private const String cGetWiFiHotSpotConfigurationStrategyConstantName = "GetWiFiHotSpotConfigurationStrategy";
        /// <summary>
        /// Название стратегии получения конфигурации WiFi точки доступа при которой получение параметров осуществляется с помощью команд WCFG.
        /// </summary>
        private const String cWcfgStrategyName = "wcfg";
        /// <summary>
        /// Имя параметра, содержащего конфигурацию WiFi точки доступа.
        /// </summary>
        private const String cWiFiHotSpotConfigurationParameterName = "WiFiHotSpotConfiguration";
        /// <summary>
        /// Название стратегии получения конфигурации WiFi точки доступа при которой получение параметров осуществляется с помощью команд WLAN.
        /// </summary>
        private const String cWlanStrategyName = "wlan";
        #endregion

        /// <summary>
        /// Must be assigned before DoWorkload, and the same object is passed to the strategy.
        /// </summary>
        private WiFiHotSpotConfiguration _WiFiHotSpotConfiguration;
        /// <summary>
        /// Конфигурация WiFi точки доступа.
        /// </summary>
        public WiFiHotSpotConfiguration WiFiHotSpotConfiguration
        {
            get
            {
                return _WiFiHotSpotConfiguration;
            }
            set
            {
                _WiFiHotSpotConfiguration = value;
            }
        }

        protected override void DoWorkload()
        {
            try
            {
                // The missing-parameter exception is caught by the handler below, so it ends as
                // FailedWithError rather than escaping.
                if (WiFiHotSpotConfiguration == null)
                {
                    throw new NullReferenceException(String.Format(Localizable.RequiredParameterOfStateRoutineIsNotSpecified, cWiFiHotSpotConfigurationParameterName));
                }
                //Get strategy
                IGetWiFiHotSpotConfigurationStrategy strategy = GetStrategy();
                //Load WiFi configuration
                strategy.GetWiFiHotSpotConfiguration(WiFiHotSpotConfiguration, CommandFactory, TelnetClient);
                // Success is reported only after the strategy call returns without throwing.
                ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
                NotifyCompleted(StateRoutineResult.Success);
            }
            catch (Exception ex)
            {
                // Every exception type lands here, so on either path the status is set and
                // NotifyCompleted is called once.
                ExceptionHandlingPolicy.LogException(ex);
                ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
                NotifyCompleted(StateRoutineResult.FailedWithError);
            }
        }
        protected override void PrepareProgressItems()
        {
            ProgressItem = new ProgressItem()
            {
                Text = Localizable.UIGettingWiFiHotSpotConfiguration,
                Status = ProgressItemStatusEnum.Executing
            };
            if (Progress != null)
            {
                Progress.ProgressItems.Add(ProgressItem);
            }
        }
        protected override void StartProgress()
        {
            SetProgressCompletedText(0, 1);
            // Progress.CanCancel is cleared only when a Progress host exists.
            if (Progress != null)
            {
                Progress.CanCancel = false;
            }
        }
        private IGetWiFiHotSpotConfigurationStrategy GetStrategy()
        {
            IGetWiFiHotSpotConfigurationStrategy result;
            try
            {
                // A missing constant makes this indexer throw KeyNotFoundException, which is
                // caught below and wrapped in a DomainException that names the constant.
                String configurationStrategy = CommandFactory.Constants[cGetWiFiHotSpotConfigurationStrategyConstantName];

                // Matching is exact and case-sensitive: "wlan" and "wcfg" each select a strategy,
                // while "WLAN", null or any other value reaches default.
                switch (configurationStrategy)
                {
                    case cWlanStrategyName:
                        result = new WlanGetWiFiHotSpotConfigurationStrategy();
                        break;
                    case cWcfgStrategyName:
                        result = new WcfgGetWiFiHotSpotConfigurationStrategy();
                        break;
                    default:
                        // This DomainException is not a KeyNotFoundException, so it passes the
                        // catch below unchanged.
                        throw new DomainException(String.Format("Не удалось получить стратегию получения конфигурации WiFi точки доступа. Встречен неизвестный тип стратегии '{0}'.", configurationStrategy));
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                // The original KeyNotFoundException is kept as the inner exception.
                throw new DomainException(String.Format("Не удалось получить стратегию получения конфигурации WiFi точки доступа. Фабрика команд не содержит константы {0}.", cGetWiFiHotSpotConfigurationStrategyConstantName), e);
            }
            return result;
        }
    }
}
