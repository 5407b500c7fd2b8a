namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;
	using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
	using Ixtanix.IxleLix.Domain.Model.Infos;
	using Ixtanix.IxleLix.Domain.Services.Networking;
	using Ixtanix.IxleLix.Domain.Services.Statistics;

	using StructureMap;

	/// <summary>
	/// The "Home Plug configuration" built-in scenario model.
	/// </summary>
	public class HomePlugConfigurationScenarioModel : ConfigurationScenarioModelBase
	{
		#region Fields

		/// <summary>
		/// Home plug custom NMK key
		/// </summary>
		private string mNMKKey;

		/// <summary>
		/// Is home plug turned on
		/// </summary>
		private bool mHomePlugTurnedOn = false;

		/// <summary>
		/// The DAK device list stored on computer.
		/// </summary>
		private List<DAKDevice> mDAKDevices;

		/// <summary>
		/// The configuration error and info messages.
		/// </summary>
		private HomePlugConfigurationScenarioErrorAndInfoMessages mErrorAndInfoMessages;

		/// <summary>
		/// Store the last DAK code been edited (user's input, kind of transition data).
		/// </summary>
		private DAKCode mLastEditedDAKCode;

		/// <summary>
		/// Determine retry SetToDevice or query StoreCache method. Reset to Fasle when feed back SetToDevice status.
		/// </summary>
		private bool mRetrySetLastEditedDAKCodeIntoDevice;

		#endregion//Fields

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="HomePlugConfigurationScenarioModel"/> class.
		/// </summary>
		public HomePlugConfigurationScenarioModel()
		{
			// Starts with the public default NMK and loads stored DAK devices at construction, so
			// the cache is read once for each new model.
			this.IsScenarioSucceded = false;
			this.RetrySetLastEditedDAKCodeIntoDevice = false;
			this.HomePlugTurnedOn = false;

			this.NMKKey = PublicHomePlugNMK;
			this.ErrorAndInfoMessages = new HomePlugConfigurationScenarioErrorAndInfoMessages();
			this.InitDAKDevicesFromCache();
		}
		#endregion//Constructor

		#region Public Properties

		/// <summary>
		/// Default network membership key; NMKKey starts with this value until the user sets a
		/// custom one.
		/// </summary>
		public static readonly string PublicHomePlugNMK = "HomePlugAV";

		/// <summary>
		/// The Home Plug NMK Key
		/// </summary>
		/// <value>
		/// The NMK key .
		/// </value>
		public string NMKKey
		{
			get
			{
				return this.mNMKKey;
			}

			set
			{
				this.mNMKKey = value;
			}
		}

		/// <summary>
		/// Is HomePlug turned on for this device.
		/// </summary>
		/// <value>
		/// True if HomePlug is turned on
		/// </value>
		public bool HomePlugTurnedOn
		{
			get
			{
				return this.mHomePlugTurnedOn;
			}

			set
			{
				this.mHomePlugTurnedOn = value;
			}
		}

		/// <summary>
		/// Get or set the DAK device list stored on computer.
		/// </summary>
		/// <value>
		/// The DAK devices.
		/// </value>
		public List<DAKDevice> DAKDevices
		{
			get
			{
				return this.mDAKDevices;
			}

			private set
			{
				this.mDAKDevices = value;
			}
		}

		/// <summary>
		/// Gets the configuration error and info messages.
		/// </summary>
		/// <value>
		/// The Error and Info messages.
		/// </value>
		public HomePlugConfigurationScenarioErrorAndInfoMessages ErrorAndInfoMessages
		{
			get
			{
				return this.mErrorAndInfoMessages;
			}

			private set
			{
				this.mErrorAndInfoMessages = value;
			}
		}

		/// <summary>
		/// Store the last DAK code been edited(User's input, kind of temporary data).
		/// </summary>
		/// <value>
		/// The DAK code.
		/// </value>
		public DAKCode LastEditedDAKCode
		{
			get
			{
				return this.mLastEditedDAKCode;
			}

			set
			{
				this.mLastEditedDAKCode = value;
			}
		}

		/// <summary>
		/// Retry SetToDevice or query StoreCache method.
		/// </summary>
		/// <value>
		/// The retry set last edited DAK code into device.
		/// </value>
		public bool RetrySetLastEditedDAKCodeIntoDevice
		{
			get
			{
				return this.mRetrySetLastEditedDAKCodeIntoDevice;
			}

			set
			{
				this.mRetrySetLastEditedDAKCodeIntoDevice = value;
			}
		}

		public bool DeviceHasEncryptButton
		{
			get
			{
				try
				{
					IHomePlugPart homePlugPart = this.DeviceToConfigure.FirmwareInfo.GetDevicePart<IHomePlugPart>();

					// SingleOrDefault throws InvalidOperationException when the parameter appears
					// more than once. Comparison ignores case, and only the presence of the
					// parameter matters, not its value.
					return null != homePlugPart.DevicePartParameters.SingleOrDefault(aItem => aItem.Name.Equals(cHomeplugPartParamHasEncryptButton, StringComparison.OrdinalIgnoreCase));
				}
				catch (ArgumentNullException e)
				{
					// A missing part or parameter list surfaces as these exceptions, which are
					// wrapped so callers see one exception type.
					throw new InvalidOperationException("Can not get IHomePlugPart for current device", e);
				}
				catch (NullReferenceException e)
				{
					throw new InvalidOperationException("Can not get IHomePlugPart for current device", e);
				}
			}
		}

		#endregion//Public Properties

		#region Public Methods

		/// <summary>
		/// Init DAK device from caches
		/// </summary>
		public void InitDAKDevicesFromCache()
		{
			// Replaces the list each time, discarding unsaved in-memory edits. A null load leaves
			// it empty.
			DAKsCache dakCache = ObjectFactory.GetInstance<DAKsCache>();
			this.DAKDevices = new List<DAKDevice>();
			List<DAKCode> storedDAKList = dakCache.Load();

			if (storedDAKList != null)
			{
				foreach (DAKCode dak in storedDAKList)
				{
					this.DAKDevices.Add(new DAKDevice(dak));
				}
			}
		}

		/// <summary>
		/// Save DAK device into cache
		/// </summary>
		public void SaveDAKDevicesToCache()
		{
			// Writes the whole list, so devices removed from DAKDevices are dropped from the
			// cache.
			List<DAKCode> codeListToSave = new List<DAKCode>(DAKDevices.Count);

			foreach (DAKDevice device in DAKDevices)
			{
				codeListToSave.Add(device.DAKCode);
			}

			DAKsCache dakCache = ObjectFactory.GetInstance<DAKsCache>();
			dakCache.Save(codeListToSave);
		}

		/// <summary>
		/// Send diagnostics statistics.
		/// </summary>
		public void SendStatistics()
		{
			StatisticsService statisticsService = ObjectFactory.GetInstance<StatisticsService>();
			StatisticsFrame homePlugStat = new StatisticsFrame
				{
					ConfiguredDeviceMAC = this.DeviceToConfigure.MacAddress.GetDeviceFormattedMAC(),
					ProductModel = this.DeviceToConfigure.ProductModel,
					FirmwareBegin = this.DeviceToConfigure.FirmwareVersion,
					FirmwareEnd = this.DeviceToConfigure.FirmwareVersion,
					ScenarioType = ScenarioTypeEnum.HomePlug,
					IsConfigurationSucceeded = this.IsScenarioSucceded ? YesNoEnum.Yes : YesNoEnum.No,
					HomeplugConfiguredIsHomeplugOn = this.HomePlugTurnedOn ? YesNoEnum.Yes : YesNoEnum.No
				};

			statisticsService.SendStatisticsAsync(homePlugStat);
		}

		/// <summary>
		/// Set the value indicating the scenario succeeded state.
		/// </summary>
		/// <param name="aValue">
		/// if set to <c>true</c> [A value].
		/// </param>
		public void SetScenarioSucceededState(bool aValue)
		{
			this.IsScenarioSucceded = aValue;
		}

		#endregion//Public Methods

		#region Private properties
		/// <summary>
		/// Gets or sets a value indicating whether is scenario succeded.
		/// </summary>
		/// <value>
		/// if true scenario finished succeded.
		/// </value>
		public bool IsScenarioSucceded { get; private set; }

		#endregion//Private properties

		#region Internal constants (public static readonly)
		/// <summary>
		/// Name of the HomePlug part parameter whose presence marks a device as having an encrypt
		/// button.
		/// </summary>
		private const string cHomeplugPartParamHasEncryptButton = "HasEncryptButton";

		#endregion
	}
}
