/*
 * Reads the Wi-Fi hot spot settings of a device by executing one Telnet command and copying the
 * variables it returns onto a WiFiHotSpotConfiguration. GetWiFiHotSpotConfiguration checks its
 * arguments, creates the command through the factory, binds it to the Telnet client and runs it.
 * It then fills HotSpotMode, HotSpotName and AccessKey in that order. The access key step reads
 * the mode already written to the configuration, so the mode must be filled first. The private
 * readers turn a missing variable, an empty value or an unknown token into a
 * DeviceCommandingException, and every exception raised after the argument checks reaches the
 * caller wrapped in a DomainException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot
{
    /// <summary>
    /// Стратегия получения конфигурации WiFi 
    /// точки доступа для устройства Ixtanix WAP-3205.
    /// </summary>
    public class WcfgGetWiFiHotSpotConfigurationStrategy : IGetWiFiHotSpotConfigurationStrategy
    {
        /// <summary>
        /// Identifier passed to the command factory; it also names the command in the
        /// variable-not-found, hot spot name and access key error messages.
        /// </summary>
        private const string cGetWiFiHotSpotConfigurationCommandName = "GetWiFiHotSpotConfiguration";

        /// <summary>
        /// Keys looked up in the executed command's Variables collection; an absent key makes the
        /// KeyedCollection indexer throw KeyNotFoundException, which each reader turns into a
        /// CommandVariableNotFound error.
        /// </summary>
        private const string cHotSpotModeVariableName = "HotSpotMode";
        private const string cHotSpotNameVariableName = "HotSpotName";
        private const string cIsActiveVariableName = "IsActive";
        /// <summary>
        /// Mode and WEP type tokens are compared with device values after invariant lowercasing, so
        /// they must stay lowercase to match.
        /// </summary>
        private const string cOpen = "open";
        private const string cPresharedKeyVariableName = "PresharedKey";
        private const string cWep = "wep";
        private const string cWep128 = "wep128";
        private const string cWep256 = "wep256";
        private const string cWep64 = "wep64";
        private const string cWepKey1VariableName = "WepKey1";
        private const string cWepKeyTypeVariableName = "WepKeyType";
        private const string cWpa = "wpa";
        private const string cWpa2 = "wpa2";
        private const string cWpa2Psk = "wpa2psk";
        private const string cWpaPsk = "wpapsk";

        /// <summary>
        /// Получает конфигурацию WiFi точки доступа для устройства Ixtanix WAP-3205 через
        /// выполнение Telnet-команды.
        /// </summary>
        /// <param name="aWiFiHotSpotConfiguration">Объект конфигурации WiFi точки доступа, который необходимо
        /// заполнить данными конфигурации точки доступа, получаемыми с устройства.</param>
        /// <param name="aCommandFactory">Фабрика команд конфигурации, на основании которой определять
        /// и создавать в конкретном классе стратегии саму команду конфигурации для выполнения
        /// по Telnet.</param>
        /// <param name="aTelnetClient">Telnet-клиент, для работы которого необходимо использовать выполнение команды.</param>
        public void GetWiFiHotSpotConfiguration(
            WiFiHotSpotConfiguration aWiFiHotSpotConfiguration, 
            ICommandFactory aCommandFactory, 
            ITelnetClient aTelnetClient)
        {
            // These checks sit outside the try block, so a null argument reaches the caller as
            // ArgumentNullException and is not wrapped in DomainException.
            if (aWiFiHotSpotConfiguration == null)
            {
                throw new ArgumentNullException(
                    "aWiFiHotSpotConfiguration",
                    "Объект конфигурации WiFi точки доступа не задан.");
            }

            if (aCommandFactory == null)
            {
                throw new ArgumentNullException(
                    "aCommandFactory",
                    "Фабрика команд настройки устройства не задана.");
            }

            if (aTelnetClient == null)
            {
                throw new ArgumentNullException(
                    "aTelnetClient",
                    "Telnet-клиент не задан.");
            }
            
            try
            {
                // The factory result is cast with as; if the created command is not an
                // ITelnetCommand the reference is null and the next line throws, which the catch
                // below wraps like any other failure.
                ITelnetCommand getWiFiHotSpotConfigurationCommand =
                    aCommandFactory.CreateCommand(cGetWiFiHotSpotConfigurationCommandName)
                    as ITelnetCommand;

                getWiFiHotSpotConfigurationCommand.TelnetClient = aTelnetClient;
                getWiFiHotSpotConfigurationCommand.Execute();

                // Mode is assigned before the key because GetAccessKey switches on
                // aWiFiHotSpotConfiguration.HotSpotMode; reordering would choose the key source
                // from whatever mode the object held before.
                aWiFiHotSpotConfiguration.HotSpotMode = 
                    this.GetWiFiHotSpotMode(getWiFiHotSpotConfigurationCommand.Variables);

                aWiFiHotSpotConfiguration.HotSpotName = 
                    this.GetHotSpotName(getWiFiHotSpotConfigurationCommand.Variables);

                aWiFiHotSpotConfiguration.AccessKey =
                    this.GetAccessKey(getWiFiHotSpotConfigurationCommand.Variables, aWiFiHotSpotConfiguration);
            }
            catch (Exception ex)
            {
                // Every failure inside the try, including the DeviceCommandingException raised by
                // the readers, is rethrown as DomainException with the original as inner
                // exception, while properties assigned before the failure keep their new values.
                throw new DomainException(
                    "Не удалось получить конфигурацию WiFi точки доступа.",
                    ex);
            }
        }

        /// <summary>
        /// Decides the mode in two steps: first IsActive, and only for an active hot spot the
        /// HotSpotMode token, so an inactive device yields Inactive without HotSpotMode having to
        /// exist.
        /// </summary>
        private HotSpotMode GetWiFiHotSpotMode(KeyedCollection<string, IVariable> aVariables)
        {
            HotSpotMode result;

            IVariable isActiveVariable = null;
            bool isActive;

            try
            {
                isActiveVariable = aVariables[cIsActiveVariableName];

                // A null or empty IsActive counts as inactive; otherwise bool.Parse accepts only
                // true or false in any letter case, so a value such as 1 throws FormatException.
                isActive = !string.IsNullOrEmpty(isActiveVariable.Value) 
                    ? bool.Parse(isActiveVariable.Value) : false;
            }
            catch (KeyNotFoundException ex)
            {
                throw new DeviceCommandingException(
                    string.Format(
                        Localizable.CommandVariableNotFound,
                        cIsActiveVariableName,
                        cGetWiFiHotSpotConfigurationCommandName),
                    ex);
            }
            catch(Exception ex)
            {
                // Any other failure here, in practice a value bool.Parse rejects, is reported with
                // the raw value, or with <unknown> if no variable was obtained.
                throw new DeviceCommandingException(
                    string.Format(
                        Localizable.VariableValueCannotBeConvertedToType,
                        isActiveVariable != null ? isActiveVariable.Value : "<unknown>",
                        cIsActiveVariableName,
                        typeof(bool).Name),
                    ex);
            }

            if (!isActive)
            {
                result = HotSpotMode.Inactive;
            }
            else
            {
                try
                {
                    IVariable hotSpotModeVariable = aVariables[cHotSpotModeVariableName];

                    string modeStr = hotSpotModeVariable.Value;
                    // Matching is case-insensitive through invariant lowercasing, so WPA2PSK from
                    // the device maps to Wpa2Psk.
                    switch (modeStr.ToLower(CultureInfo.InvariantCulture))
                    {
                        case cWpa:
                            result = HotSpotMode.Wpa;
                            break;
                        case cWpaPsk:
                            result = HotSpotMode.WpaPsk;
                            break;
                        case cWpa2:
                            result = HotSpotMode.Wpa2;
                            break;
                        case cWpa2Psk:
                            result = HotSpotMode.Wpa2Psk;
                            break;
                        case cWep:
                            // A plain wep token does not give the key length; GetWepMode reads
                            // WepKeyType to choose Wep64, Wep128 or Wep256.
                            result = this.GetWepMode(aVariables);
                            break;
                        case cOpen:
                            result = HotSpotMode.Open;
                            break;
                        default:
                            // This exception is not a KeyNotFoundException, so it passes the catch
                            // below unchanged.
                            throw new DeviceCommandingException(
                                Localizable.UnsupportedWiFiHotSpotModeIsFound);
                    }
                }
                catch (KeyNotFoundException ex)
                {
                    throw new DeviceCommandingException(
                        string.Format(
                            Localizable.CommandVariableNotFound,
                            cHotSpotModeVariableName,
                            cGetWiFiHotSpotConfigurationCommandName),
                        ex);
                }
            }

            return result;
        }

        private HotSpotMode GetWepMode(KeyedCollection<string, IVariable> aVariables)
        {
            HotSpotMode result;

            try
            {
                // Здесь не проверяются значения других переменных, куда должны пойти 
                // одинаковые параметры WEP (для 64-, 128-, 256-битного шифрования), 
                // так как это слишком сильно бы увеличивало объем работ.
                IVariable wepKeyTypeVariable = aVariables[cWepKeyTypeVariableName];

                string wepTypeStr = wepKeyTypeVariable.Value;

                // A missing WepKeyType gives CommandVariableNotFound through the catch below,
                // while a present but null or empty one gives VariableValueNotSpecified.
                if (string.IsNullOrEmpty(wepTypeStr))
                {
                    throw new DeviceCommandingException(
                        string.Format(
                            Localizable.VariableValueNotSpecified,
                            cWepKeyTypeVariableName));
                }

                // For example WEP128 becomes wep128 and maps to Wep128; any other token, such as
                // wep152, throws with the lowercased value in the message.
                wepTypeStr = wepTypeStr.ToLower(CultureInfo.InvariantCulture);

                switch (wepTypeStr)
                {
                    case cWep64:
                        result = HotSpotMode.Wep64;
                        break;
                    case cWep128:
                        result = HotSpotMode.Wep128;
                        break;
                    case cWep256:
                        result = HotSpotMode.Wep256;
                        break;
                    default:
                        throw new DeviceCommandingException(
                            string.Format(
                                Localizable.UnknowWepTypeIsFound, wepTypeStr));
                }
            }
            catch (KeyNotFoundException ex)
            {
                throw new DeviceCommandingException(
                    string.Format(
                        Localizable.CommandVariableNotFound, 
                        cWepKeyTypeVariableName, 
                        cGetWiFiHotSpotConfigurationCommandName),
                    ex);
            }

            return result;
        }

        /// <summary>
        /// Requires the HotSpotName variable to exist and hold a non-empty string; a missing key
        /// and an empty value raise different messages.
        /// </summary>
        private string GetHotSpotName(KeyedCollection<string, IVariable> aVariables)
        {
            string result;

            IVariable hotSpotNameVariable;
            try
            {
                hotSpotNameVariable = aVariables[cHotSpotNameVariableName];
            }
            catch(KeyNotFoundException ex)
            {
                throw new DeviceCommandingException(
                    string.Format(
                        Localizable.CommandVariableNotFound,
                        cHotSpotNameVariableName,
                        cGetWiFiHotSpotConfigurationCommandName),
                    ex);
            }

            result = hotSpotNameVariable.Value;
            if (string.IsNullOrEmpty(result))
            {
                throw new DeviceCommandingException(
                    string.Format(
                        Localizable.CannotGetHotSpotNameInCommand,
                        cGetWiFiHotSpotConfigurationCommandName));
            }
            return result;
        }

        /// <summary>
        /// Chooses the key source from the mode already stored on the configuration, not from the
        /// command variables, so it relies on HotSpotMode having been set first.
        /// </summary>
        private string GetAccessKey(
            KeyedCollection<string, IVariable> aVariables, 
            WiFiHotSpotConfiguration aWiFiHotSpotConfiguration)
        {
            string result;

            switch (aWiFiHotSpotConfiguration.HotSpotMode)
            {
                // Inactive and open hot spots have no key, so AccessKey becomes null and no key
                // variable is read.
                case HotSpotMode.Inactive:
                case HotSpotMode.Open:
                    result = null;
                    break;
                // All three WEP lengths read the same WepKey1 variable, while the four WPA modes
                // read PresharedKey.
                case HotSpotMode.Wep64:
                case HotSpotMode.Wep128:
                case HotSpotMode.Wep256:
                    result = this.GetWepAccessKey(aVariables);
                    break;
                case HotSpotMode.Wpa:
                case HotSpotMode.WpaPsk:
                case HotSpotMode.Wpa2:
                case HotSpotMode.Wpa2Psk:
                    result = this.GetWpaAccessKey(aVariables);
                    break;
                // Within GetWiFiHotSpotConfiguration this branch is not reached, since
                // GetWiFiHotSpotMode returns only the modes listed above.
                default:
                    throw new DeviceCommandingException(
                        Localizable.UnsupportedWiFiHotSpotModeIsFound);
            }
            return result;
        }

        /// <summary>
        /// Returns the first WEP key only; an empty value throws from inside the try and, not being
        /// a KeyNotFoundException, leaves it unchanged.
        /// </summary>
        private string GetWepAccessKey(KeyedCollection<string, IVariable> aVariables)
        {
            string result;
            try
            {
                IVariable wepKey1Variable = aVariables[cWepKey1VariableName];

                result = wepKey1Variable.Value;
                if (string.IsNullOrEmpty(result))
                {
                    throw new DeviceCommandingException(
                        string.Format(
                            Localizable.CannotGetWiFiHotSpotAccessKey,
                            cGetWiFiHotSpotConfigurationCommandName));
                }
            }
            catch (KeyNotFoundException ex)
            {
                throw new DeviceCommandingException(
                    string.Format(
                        Localizable.CommandVariableNotFound,
                        cWepKey1VariableName,
                        cGetWiFiHotSpotConfigurationCommandName),
                    ex);
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as GetWepAccessKey, reading PresharedKey for the WPA family and
        /// rejecting a null or empty value.
        /// </summary>
        private string GetWpaAccessKey(KeyedCollection<string, IVariable> aVariables)
        {
            string result;
            try
            {
                IVariable preSharedKeyVariable = aVariables[cPresharedKeyVariableName];

                result = preSharedKeyVariable.Value;
                if (string.IsNullOrEmpty(result))
                {
                    throw new DeviceCommandingException(
                        string.Format(
                            Localizable.CannotGetWiFiHotSpotAccessKey, 
                            cGetWiFiHotSpotConfigurationCommandName));
                }
            }
            catch(KeyNotFoundException ex)
            {
                throw new DeviceCommandingException(
                    string.Format(
                        Localizable.CommandVariableNotFound,
                        cPresharedKeyVariableName,
                        cGetWiFiHotSpotConfigurationCommandName),
                    ex);
            }
            return result;
        }
    }
}
