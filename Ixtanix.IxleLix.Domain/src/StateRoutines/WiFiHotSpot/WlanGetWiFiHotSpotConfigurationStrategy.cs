/*
 * Reads a WiFi hotspot's configuration from a device by running one telnet command from a command
 * factory and mapping the named string variables it returns onto a configuration object. The
 * public method checks its arguments, runs the command, then fills mode, name, channel and access
 * key in that order. The key step reads the mode already written to the configuration object. Each
 * private reader turns a missing variable, an empty value or an unparsable value into
 * DeviceCommandingException, and the public method wraps any failure in DomainException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
using Ixtanix.IxleLix.Resources;
namespace Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot {

	/// <summary>
	/// Возвращает стратегию получения конфигурации WiFi точки доступа на беспроводной платформе.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "0#", Justification = "Имя параметра определяется контрактом.")]
	public class WlanGetWiFiHotSpotConfigurationStrategy : IGetWiFiHotSpotConfigurationStrategy {

		/// <summary>
		/// These names must match the variable keys that the GetWiFiHotSpotConfiguration command
		/// produces exactly, because the keyed collection looks them up by key. The lowercase mode
		/// and key-type values further down are matched ignoring case.
		/// </summary>
		private const string cChannelVariableName = "Channel";
		private const string cGetWiFiHotSpotConfigurationCommandName = "GetWiFiHotSpotConfiguration";
		private const string cHotSpotModeVariableName = "HotSpotMode";
		private const string cHotSpotNameVariableName = "HotSpotName";
		private const string cIsActiveVariableName = "IsActive";
		private const string cIsAuthenticationRequiredVariableName = "IsAuthenticationRequired";
		private const string cKeyVariableName = "Key";
		private const string cNone = "none";
		private const string cPresharedKeyVariableName = "PresharedKey";
		private const string cWep128 = "wep128";
		private const string cWep256 = "wep256";
		private const string cWep64 = "wep64";
		private const string cWepKeyTypeVariableName = "WepKeyType";
		private const string cWpa = "wpa";
		private const string cWpa2 = "wpa2";
		private const string cWpa2Psk = "wpa2psk";
		private const string cWpaPsk = "wpapsk";

		#region IGetWiFiHotSpotConfigurationStrategy Members

		/// <summary>
		/// Извлекает конфигурацию WiFi точки доступа на беспроводной платформе.
		/// </summary>
		/// <param name="aWiFiHotSpotConfiguration">Объект конфигурации WiFi точки доступа. Может быть ссылкой на пустую ссылку. Не может быть пустой ссылкой.</param>
		/// <param name="aCommandFactory">Фабрика команд настройки устройства. Не может быть пустой ссылкой.</param>
		/// <param name="aTelnetClient">Telnet-клиент. Не может быть пустой ссылкой.</param>
		/// <exception cref="ArgumentNullException">Если параметр <paramref name="aWiFiHotSpotConfiguration"/> является пустой ссылкой.</exception>
		/// <exception cref="ArgumentNullException">Если параметр <paramref name="aCommandFactory"/> является пустой ссылкой.</exception>
		/// <exception cref="ArgumentNullException">Если параметр <paramref name="aTelnetClient"/> является пустой ссылкой.</exception>
		/// <exception cref="DomainException">Если конфигурация WiFi точки доступа не получена.</exception>
		public void GetWiFiHotSpotConfiguration(WiFiHotSpotConfiguration aWiFiHotSpotConfiguration, ICommandFactory aCommandFactory, ITelnetClient aTelnetClient) {

			#region Проверка входных параметров.

			// The argument checks sit outside the try block, so ArgumentNullException reaches the
			// caller directly instead of being wrapped in DomainException.
			if (aWiFiHotSpotConfiguration == null) {
				throw new ArgumentNullException("aWiFiHotSpotConfiguration", "Объект конфигурации WiFi точки доступа не задан.");
			}

			if (aCommandFactory == null) {
				throw new ArgumentNullException("aCommandFactory", "Фабрика команд настройки устройства не задана.");
			}

			if (aTelnetClient == null) {
				throw new ArgumentNullException("aTelnetClient", "Telnet-клиент не задан.");
			}

			#endregion //Проверка входных параметров.

			try {

				#region Запускаем команду извлечения конфигурации WiFi точки доступа на выполнение.

				ITelnetCommand lTelnetCommand = aCommandFactory.CreateCommand(cGetWiFiHotSpotConfigurationCommandName) as ITelnetCommand;
				// The client is assigned before Execute so that the command runs over the caller's
				// connection.
				lTelnetCommand.TelnetClient = aTelnetClient;
				lTelnetCommand.Execute();

				#endregion //Запускаем команду извлечения конфигурации WiFi точки доступа на выполнение.

				#region Извлекаем результаты работы команды извлечения конфигурации WiFi точки доступа.

				// Mode must be set first: GetAccessKey reads it back from
				// aWiFiHotSpotConfiguration to decide which key variable to use. If a later step
				// throws, the fields already assigned stay on the object.
				aWiFiHotSpotConfiguration.HotSpotMode = GetWiFiHotSpotMode(lTelnetCommand.Variables);
				aWiFiHotSpotConfiguration.HotSpotName = GetHotSpotName(lTelnetCommand.Variables);
				aWiFiHotSpotConfiguration.Channel = GetChannel(lTelnetCommand.Variables);
				aWiFiHotSpotConfiguration.AccessKey = GetAccessKey(lTelnetCommand.Variables, aWiFiHotSpotConfiguration);

				#endregion //Извлекаем результаты работы команды извлечения конфигурации WiFi точки доступа.

			}
			catch (Exception lEx) {

				// Every failure is wrapped here, including DeviceCommandingException from the
				// readers below, with the original kept as the inner exception.
				throw new DomainException("Не удалось получить конфигурацию WiFi точки доступа.", lEx);

			}
		}

		#endregion //IGetWiFiHotSpotConfigurationStrategy Members

		#region Methods.

		/// <summary>
		/// Walks a decision tree over the command variables. IsActive "False" gives Inactive.
		/// Otherwise IsAuthenticationRequired "False" selects a mode from WepKeyType, so "wep128"
		/// gives Wep128, and "true" selects one from HotSpotMode, so "WPA2PSK" gives Wpa2Psk.
		/// </summary>
		private HotSpotMode GetWiFiHotSpotMode(KeyedCollection<string, IVariable> aVariables) {

			#region Работа с параметром IsActive.

			IVariable lVariable = null;

			bool lIsActive;

			// A missing key throws KeyNotFoundException, which the first catch reports as a
			// missing variable; any other failure, such as bool.Parse rejecting "1", falls to the
			// general catch as a conversion error.
			try {
				lVariable = aVariables[cIsActiveVariableName];
				lIsActive = bool.Parse(lVariable.Value);
			}
			catch (KeyNotFoundException e) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.CommandVariableNotFound, cIsActiveVariableName, cGetWiFiHotSpotConfigurationCommandName),
				  e
				);

			}
			catch (Exception e) {

				// lVariable is still null only when the failure came before the lookup returned,
				// so the message shows "<unknown>" instead of a value.
				throw new DeviceCommandingException(
				  string.Format(Localizable.VariableValueCannotBeConvertedToType, lVariable != null ? lVariable.Value : "<unknown>", cIsActiveVariableName, typeof(bool).Name),
				  e
				);

			}

			if (!lIsActive) {
				return HotSpotMode.Inactive;
			}

			#endregion //Работа с параметром IsActive.

			#region Работа с параметром IsAuthenticationRequired.

			// Reset so that a failed lookup below does not report the IsActive value in its
			// conversion message.
			lVariable = null;

			try {
				lVariable = aVariables[cIsAuthenticationRequiredVariableName];
				// From here on lIsActive holds the IsAuthenticationRequired value, not IsActive.
				lIsActive = bool.Parse(lVariable.Value);
			}
			catch (KeyNotFoundException e) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.CommandVariableNotFound, cIsAuthenticationRequiredVariableName, cGetWiFiHotSpotConfigurationCommandName),
				  e
				);

			}
			catch (Exception e) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.VariableValueCannotBeConvertedToType, lVariable != null ? lVariable.Value : "<unknown>", cIsAuthenticationRequiredVariableName, typeof(bool).Name),
				  e
				);

			}

			#endregion //Работа с параметром IsAuthenticationRequired.

			bool lWepKeyTypeIsNone;
			string lWepKeyType;

			// No authentication leads to the open and WEP modes; authentication required leads to
			// the WPA modes read from HotSpotMode.
			if (!lIsActive) {

				#region Работа с параметром WepKeyType.

				// Only KeyNotFoundException is caught here, so the DeviceCommandingException for
				// an empty value passes through unchanged.
				try {
					lVariable = aVariables[cWepKeyTypeVariableName];
					lWepKeyType = lVariable.Value;
					if (string.IsNullOrEmpty(lWepKeyType)) {
						throw new DeviceCommandingException(
						  string.Format(Localizable.VariableValueNotSpecified, cWepKeyTypeVariableName)
						);
					}
					// Ignoring case means "None" or "NONE" also yields Open.
					lWepKeyTypeIsNone = lWepKeyType.Equals(cNone, StringComparison.InvariantCultureIgnoreCase);
				}
				catch (KeyNotFoundException e) {

					throw new DeviceCommandingException(
					  string.Format(Localizable.CommandVariableNotFound, cWepKeyTypeVariableName, cGetWiFiHotSpotConfigurationCommandName),
					  e
					);

				}

				#endregion //Работа с параметром WepKeyType.

				#region Анализ типа WEP.

				if (lWepKeyTypeIsNone) {
					return HotSpotMode.Open;
				}
				else if (lWepKeyType.Equals(cWep64, StringComparison.InvariantCultureIgnoreCase)) {
					return HotSpotMode.Wep64;
				}
				else if (lWepKeyType.Equals(cWep128, StringComparison.InvariantCultureIgnoreCase)) {
					return HotSpotMode.Wep128;
				}
				else if (lWepKeyType.Equals(cWep256, StringComparison.InvariantCultureIgnoreCase)) {
					return HotSpotMode.Wep256;
				}
				else {
					// Any other key type, such as "wep40", is rejected with the value included in
					// the message.
					throw new DeviceCommandingException(
					  string.Format(Localizable.UnknowWepTypeIsFound, lWepKeyType)
					);
				}

				#endregion //Анализ типа WEP.

			}

			string lHotSpotMode;

			#region Работа с параметром HotSpotMode.

			// As with WepKeyType, an empty value is reported directly and a missing key is
			// reported as a missing variable.
			try {
				lVariable = aVariables[cHotSpotModeVariableName];
				lHotSpotMode = lVariable.Value;
				if (string.IsNullOrEmpty(lHotSpotMode)) {
					throw new DeviceCommandingException(
					  string.Format(Localizable.VariableValueNotSpecified, cHotSpotModeVariableName)
					);
				}
			}
			catch (KeyNotFoundException e) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.CommandVariableNotFound, cHotSpotModeVariableName, cGetWiFiHotSpotConfigurationCommandName),
				  e
				);

			}

			#endregion //Работа с параметром HotSpotMode.

			#region Анализ режима WiFi точки доступа.

			// Only four mode strings are accepted; anything else, including the WEP names, ends in
			// the unsupported-mode exception.
			if (lHotSpotMode.Equals(cWpa, StringComparison.InvariantCultureIgnoreCase)) {
				return HotSpotMode.Wpa;
			}
			else if (lHotSpotMode.Equals(cWpaPsk, StringComparison.InvariantCultureIgnoreCase)) {
				return HotSpotMode.WpaPsk;
			}
			else if (lHotSpotMode.Equals(cWpa2, StringComparison.InvariantCultureIgnoreCase)) {
				return HotSpotMode.Wpa2;
			}
			else if (lHotSpotMode.Equals(cWpa2Psk, StringComparison.InvariantCultureIgnoreCase)) {
				return HotSpotMode.Wpa2Psk;
			}
			else {

				throw new DeviceCommandingException(
				  Localizable.UnsupportedWiFiHotSpotModeIsFound
				);

			}

			#endregion //Анализ режима WiFi точки доступа.

		}
		
		/// <summary>
		/// Returns the hotspot name as given. It must be present and non-empty, but a
		/// whitespace-only value passes the IsNullOrEmpty check.
		/// </summary>
		private string GetHotSpotName(KeyedCollection<string, IVariable> aVariables) {

			IVariable lVariable;

			try {
				lVariable = aVariables[cHotSpotNameVariableName];
			}
			catch (KeyNotFoundException e) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.CommandVariableNotFound, cHotSpotNameVariableName, cGetWiFiHotSpotConfigurationCommandName),
				  e
				);

			}

			string lHotSpotName = lVariable.Value;

			if (string.IsNullOrEmpty(lHotSpotName)) {
				throw new DeviceCommandingException(
				  string.Format(Localizable.CannotGetHotSpotNameInCommand, cGetWiFiHotSpotConfigurationCommandName)
				);
			}

			return lHotSpotName;

		}
		
		/// <summary>
		/// Parses the channel and accepts only 1 to 11 inclusive. "6" returns 6, "12" parses but is
		/// rejected as unsupported, and "abc" fails the parse and is reported as a conversion
		/// error.
		/// </summary>
		private int GetChannel(KeyedCollection<string, IVariable> aVariables) {

			IVariable lVariable;

			try {
				lVariable = aVariables[cChannelVariableName];
			}
			catch (KeyNotFoundException e) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.CommandVariableNotFound, cChannelVariableName, cGetWiFiHotSpotConfigurationCommandName),
				  e
				);

			}

			int lChannel;

			// int.TryParse also fails on null, so a variable with no value ends in the conversion
			// error rather than a NullReferenceException.
			if (!int.TryParse(lVariable.Value, out lChannel)) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.VariableValueCannotBeConvertedToType, lVariable.Value, cChannelVariableName, typeof(int).Name)
				);

			}
			else if (lChannel < 1 || lChannel > 11) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.UnsupportedWiFiChannelIsFound, lChannel)
				);

			}

			return lChannel;

		}
		
		/// <summary>
		/// Chooses the key source from the mode already stored on the configuration. Inactive, open
		/// and non-PSK WPA modes return null. WEP modes read Key, PSK modes read PresharedKey, and
		/// any other enum value throws.
		/// </summary>
		private string GetAccessKey(KeyedCollection<string, IVariable> aVariables, WiFiHotSpotConfiguration aWiFiHotSpotConfiguration) {

			switch (aWiFiHotSpotConfiguration.HotSpotMode) {
				case HotSpotMode.Inactive:
				case HotSpotMode.Open:
				case HotSpotMode.Wpa:
				case HotSpotMode.Wpa2:
					return null;
				case HotSpotMode.Wep64:
				case HotSpotMode.Wep128:
				case HotSpotMode.Wep256:
					return GetWepAccessKey(aVariables);
				case HotSpotMode.WpaPsk:
				case HotSpotMode.Wpa2Psk:
					return GetWpaAccessKey(aVariables);
				default:
					throw new DeviceCommandingException(
					  Localizable.UnsupportedWiFiHotSpotModeIsFound
					);
			}

		}
		
		/// <summary>
		/// Returns the WEP key from the Key variable. A missing variable and an empty value raise
		/// different messages, because only KeyNotFoundException is caught.
		/// </summary>
		private string GetWepAccessKey(KeyedCollection<string, IVariable> aVariables) {

			string lAccessKey;

			try {
				IVariable lVariable = aVariables[cKeyVariableName];
				lAccessKey = lVariable.Value;
				if (string.IsNullOrEmpty(lAccessKey)) {
					throw new DeviceCommandingException(
					  string.Format(Localizable.CannotGetWiFiHotSpotAccessKey, cGetWiFiHotSpotConfigurationCommandName)
					);
				}
			}
			catch (KeyNotFoundException e) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.CommandVariableNotFound, cKeyVariableName, cGetWiFiHotSpotConfigurationCommandName),
				  e
				);

			}

			return lAccessKey;

		}
		
		/// <summary>
		/// Same as GetWepAccessKey but for the PresharedKey variable used by the PSK modes.
		/// </summary>
		private string GetWpaAccessKey(KeyedCollection<string, IVariable> aVariables) {

			string lAccessKey;

			try {
				IVariable lVariable = aVariables[cPresharedKeyVariableName];
				lAccessKey = lVariable.Value;
				if (string.IsNullOrEmpty(lAccessKey)) {
					throw new DeviceCommandingException(
					  string.Format(Localizable.CannotGetWiFiHotSpotAccessKey, cGetWiFiHotSpotConfigurationCommandName)
					);
				}
			}
			catch (KeyNotFoundException e) {

				throw new DeviceCommandingException(
				  string.Format(Localizable.CommandVariableNotFound, cPresharedKeyVariableName, cGetWiFiHotSpotConfigurationCommandName),
				  e
				);

			}

			return lAccessKey;

		}

		#endregion //Methods.
		
	}

}
