namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot
{
	using System.Text.RegularExpressions;
	using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

	public class WiFiHotSpotConfiguration : Configuration
	{
		#region consts

		// Значение для номера радиоканала по умочанию.
		private const int cDefaultChannelNumber = 6;

		#endregion

		#region constructor

		/// <summary>
		/// Конструктор передает в конструктор базового класса данные о радио-модуле, для организации HotSpot.
		/// </summary>
		/// <param name="aDevicePart">Данные о Wi-Fi радио-модуле.</param>
		public WiFiHotSpotConfiguration(IWiFiPart aDevicePart)
			: base(aDevicePart)
		{
			Channel = cDefaultChannelNumber;
		}

		#endregion

		#region properties

		/// <summary>
		/// Режим HotSpot
		/// </summary>
		public HotSpotMode HotSpotMode { get; set; }

		/// <summary>
		/// Номер радиоканала
		/// </summary>
		public int Channel { get; set; }

		/// <summary>
		/// Рекомендуемый номер радиоканала
		/// </summary>
		public int RecommendedChannel { get; set; }
		
		/// <summary>
		/// Имя (ESSID) создаваемой Wi-Fi сети
		/// </summary>
		public string HotSpotName { get; set; }

		/// <summary>
		/// Ключ безопасности для создаваемой Wi-Fi сети
		/// </summary>
		public string AccessKey { get; set; }

		/// <summary>
		/// Возвращает, может ли HotSpot работать на выбранном номере радиоканала.
		/// </summary>
		public bool IsChannelNumberValid
		{
			get
			{
				// An inactive hotspot accepts any channel; an active one needs a channel from 1 to
				// 11.
				bool isChannelNumberValid = HotSpotMode == HotSpotMode.Inactive || (Channel >= 1 && Channel <= 11);
				return isChannelNumberValid;
			}
		}

		/// <summary>
		/// Возвращает, корректно ли введено имя (ESSID) создаваемой Wi-Fi сети
		/// </summary>
		public bool IsHotSpotNameValid
		{
			get
			{
				if (HotSpotMode == HotSpotMode.Inactive) return true;

				if (HotSpotName == null) return false;
				// An active hotspot needs a name of 1 to 32 letters, digits, '-', '_' or '@'; \z
				// also rejects a trailing newline.
				bool isNameValid = Regex.IsMatch(HotSpotName, @"\A[-_@a-zA-Z0-9]{1,32}\z");
				return isNameValid;
			}
		}

		/// <summary>
		/// Возвращает, корректно ли введен ключ безопасности для создаваемой Wi-Fi сети
		/// </summary>
		public bool IsAccessKeyValid
		{
			get
			{
				bool result;
				if (HotSpotMode == HotSpotMode.Inactive || HotSpotMode == HotSpotMode.Open)
				{
					// Когда HotSpot не активен или открыт, отсутствие ключа не является ошибкой.
					result = true;
				}
				else if (AccessKey == null)
				{
					// В остальных случаях наличие ключа должно быть обязательным.
					result = false;
				}
				else
				{
					// Each WEP mode takes either "0x" with a fixed count of hex digits or a fixed
					// count of printable characters: 10 or 5 for Wep64, 26 or 13 for Wep128, 58 or
					// 29 for Wep256.
					string pattern = null;
					switch (HotSpotMode)
					{
						case HotSpotMode.Wep64:
							pattern = @"\A(?:(?(?=\A0x)\A0x[a-fA-F0-9]{10}\z|\A[]~`!@#$%^&*(){}[:""';,./<>?)a-zA-Z0-9]{5}\z))\z";
							break;
						case HotSpotMode.Wep128:
							pattern = @"\A(?:(?(?=\A0x)\A0x[a-fA-F0-9]{26}\z|\A[]~`!@#$%^&*(){}[:""';,./<>?)a-zA-Z0-9]{13}\z))\z";
							break;
						case HotSpotMode.Wep256:
							pattern = @"\A(?:(?(?=\A0x)\A0x[a-fA-F0-9]{58}\z|\A[]~`!@#$%^&*(){}[:""';,./<>?)a-zA-Z0-9]{29}\z))\z";
							break;
						case HotSpotMode.Wpa:
						case HotSpotMode.Wpa2:
							// WPA and WPA2 keys must be "0x" followed by exactly 16 hex digits.
							pattern = @"\A0x[a-fA-F0-9]{16}\z";
							break;
						case HotSpotMode.WpaPsk:
						case HotSpotMode.Wpa2Psk:
							// PSK passphrases are 8 to 63 characters from the allowed set.
							pattern = @"\A[-\]~`!@#$%^&*(){}[:""';,./<>?a-zA-Z0-9]{8,63}\z";
							break;
					}

					// Regex.IsMatch throws on a null pattern, so any mode not listed in the switch
					// makes this getter throw.
					bool isKeyValid = Regex.IsMatch(AccessKey, pattern);
					result = isKeyValid;
				}

				return result;
			}
		}

		/// <summary>
		/// Флаг сохранения конфигурации в файл.
		/// </summary>
		public bool DoSaveConfigurationIntoFile { get; set; }

		/// <summary>
		/// Путь к файлу со строками конфигурации.
		/// </summary>
		public string ConfigurationFilePath { get; set; }

		#endregion

		#region other overrides

		public override bool Equals(object aAnother)
		{
			if (aAnother == null) return false;
			if (ReferenceEquals(this, aAnother)) return true;
			if (GetType() != aAnother.GetType()) return false;

			WiFiHotSpotConfiguration another = (WiFiHotSpotConfiguration)aAnother;
			// Only mode, name, channel and key are compared; the recommended channel and the
			// file-saving settings are ignored.
			bool result = HotSpotMode == another.HotSpotMode && HotSpotName == another.HotSpotName && Channel == another.Channel && AccessKey == another.AccessKey;
			return result;
		}

		public override int GetHashCode()
		{
			// The base hash is kept, so two configurations that are equal here may still have
			// different hash codes.
			int hash = base.GetHashCode();
			return hash;
		}

		#endregion
	}
}
