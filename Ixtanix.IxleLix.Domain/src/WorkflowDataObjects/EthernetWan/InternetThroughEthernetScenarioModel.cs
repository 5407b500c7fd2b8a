/*
 * Holds the state of the Internet-over-Ethernet WAN scenario: the provider or manual
 * configuration, the cable prompts, the MAC setting, the connection check results and the
 * statistics report. InitializeConfiguration picks or builds an EthernetWanConfiguration from the
 * selector's mode and registers it with the StructureMap container, and it must run before
 * IsStaticRoutesRequired, which reads that configuration. IsStaticRoutesRequired may open a telnet
 * session to count the static routes already on the device, using firmware-specific constants from
 * the device command factory. SendStatistics reports the outcome from IsInternetConnectionExists
 * and, for provider setups, the selector's choices.
 */
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan
{
	using System;
	using Application;
	using InfoBase.CommandFactories;
	using InfoBase.Providers;
	using InfoBase.SupportedDevices;
	using Model;
	using Model.Infos;
	using Services.Statistics;
	using StructureMap;
	using UIDrivenStateMachine.Services;
	using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
	using Ixtanix.IxleLix.Domain.Services.Networking;

	public class InternetThroughEthernetScenarioModel : ConfigurationScenarioModelBase
	{
		#region Fields

		/// <summary>
		/// Name passed to the device's command factory to create the telnet command whose output
		/// lists static routes.
		/// </summary>
		private const string cGetStaticRoutesCommandName = "GetStaticRoutes";

		private ConfigurationSelectorModel mConfigurationSelectorModel;
		private EthernetWanErrorMessages mErrorMessages;
		private MacAddressSettingModel mMacAddressSettingModel;
		private ErrorInfo mPlugInCableMessageInfo;
		private const String cPlugInCableMessageId = "PlugInCableMessage";

		private ErrorInfo mPlugOutCableMessageInfo;
		private const String cPlugOutCableMessageId = "PlugOutCableMessage";
		#endregion

		#region Public Properties
		/// <summary>
		/// Created lazily from the container on first read; if that instance was filtered for
		/// another configuration type, it is cleared and switched to EthernetWan, so selections
		/// made for other scenarios are dropped, while one already filtered for EthernetWan keeps
		/// them.
		/// </summary>
		public ConfigurationSelectorModel ConfigurationSelectorModel
		{
			get
			{
				if (mConfigurationSelectorModel == null)
				{
					mConfigurationSelectorModel = ObjectFactory.GetInstance<ConfigurationSelectorModel>();

					if (mConfigurationSelectorModel.ConfigurationFilterType != ConfigType.EthernetWan)
					{
						mConfigurationSelectorModel.Clear();
						mConfigurationSelectorModel.ConfigurationFilterType = ConfigType.EthernetWan;
					}
				}

				return mConfigurationSelectorModel;
			}
		}

		private EthernetWanConfiguration mEthernetWanConfiguration;
		public EthernetWanConfiguration EthernetWanConfiguration
		{
			get
			{
				return mEthernetWanConfiguration;
			}

			set
			{
				mEthernetWanConfiguration = value;
			}
		}

		public MacAddressSettingModel MacAddressSettingModel
		{
			get
			{
				if (mMacAddressSettingModel == null)
				{
					mMacAddressSettingModel = new MacAddressSettingModel();
				}

				return mMacAddressSettingModel;
			}
		}

		/// <summary>
		/// Built once, on first read, from DeviceToConfigure and TelnetClient as they are at that
		/// moment, so later changes to either are not picked up; PlugOutCableMessageInfo below
		/// follows the same rule.
		/// </summary>
		public ErrorInfo PlugInCableMessageInfo
		{
			get
			{
				if (mPlugInCableMessageInfo == null)
				{
					DeviceConfigurationModel infoContext = new DeviceConfigurationModel(DeviceToConfigure, TelnetClient);
					mPlugInCableMessageInfo = new ErrorInfo(cPlugInCableMessageId, infoContext);
				}

				return mPlugInCableMessageInfo;
			}
		}

		public ErrorInfo PlugOutCableMessageInfo
		{
			get
			{
				if (mPlugOutCableMessageInfo == null)
				{
					DeviceConfigurationModel infoContext = new DeviceConfigurationModel(DeviceToConfigure, TelnetClient);
					mPlugOutCableMessageInfo = new ErrorInfo(cPlugOutCableMessageId, infoContext);
				}

				return mPlugOutCableMessageInfo;
			}
		}

		/// <summary>
		/// Defaults to 3; a command factory constant of the same name replaces it only when it
		/// parses as an integer, e.g. "4" gives 4 while "four" keeps 3. GetStaticRoutesCount
		/// subtracts this from the command's line count.
		/// </summary>
		public int NumberOfSkippedLinesInGetStaticRouteCommand
		{
			get
			{
				int result = 3; //PPPoE config has 3 items in the route if no static route is configured.

				if (DeviceCommandFactory != null && DeviceCommandFactory.Constants.ContainsKey("NumberOfSkippedLinesInGetStaticRouteCommand"))
				{
					string stringValue = DeviceCommandFactory.Constants["NumberOfSkippedLinesInGetStaticRouteCommand"];
					int integerValue;
					if (Int32.TryParse(stringValue, out integerValue))
					{
						result = integerValue;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Same lookup as above with a default of 5; IsStaticRoutesRequired treats a counted route
		/// total at or below this value as meaning the user must enter routes.
		/// </summary>
		public int MinimumNumberOfStaticRoutesToDetermineUserInputNotRequired
		{
			get
			{
				int result = 5;

				if (DeviceCommandFactory != null && DeviceCommandFactory.Constants.ContainsKey("MinimumNumberOfStaticRoutesToDetermineUserInputNotRequired"))
				{
					string stringValue = DeviceCommandFactory.Constants["MinimumNumberOfStaticRoutesToDetermineUserInputNotRequired"];
					int integerValue;
					if (Int32.TryParse(stringValue, out integerValue))
					{
						result = integerValue;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Only the PPPoE, PPTP and L2TP access types can need static routes, and only while the
		/// configuration holds none; InitializeConfiguration must have set EthernetWanConfiguration
		/// first. A static WAN IP always requires input, otherwise the device is queried over
		/// telnet.
		/// </summary>
		public bool IsStaticRoutesRequired
		{
			get
			{
				bool result = false;

				// If Access type is pppoe or pptp 
				if (this.EthernetWanConfiguration.AccessType == AccessType.Pppoe || this.EthernetWanConfiguration.AccessType == AccessType.Pptp || this.EthernetWanConfiguration.AccessType == AccessType.L2tp)
				{
					// If static route is specified no need to use telnet get command to determine if user input is required.
					if (this.EthernetWanConfiguration.StaticRoutes.Count == 0)
					{
						// If WAN IP is static user input required
						if (this.EthernetWanConfiguration.IsWanIpStatic)
						{
							result = true;
						}
						else
						{
							// Try to determine existing configuration if getStaticroute command returns records more than the specific number
							// (depends on firmware) in that case no preconfigured static routes exists.
							int countOfStaticRoutes = GetStaticRoutesCount();
							// Example with the defaults: 9 output lines minus 3 skipped gives 6
							// routes, above 5, so no input is needed; 7 lines gives 4 routes and
							// input is required. A failed query counts 0 routes and so also
							// requires input.
							result = countOfStaticRoutes <= MinimumNumberOfStaticRoutesToDetermineUserInputNotRequired;
						}
					}
				}

				return result;
			}
		}

		private Boolean mIsInternetConnectionExists;
		public Boolean IsInternetConnectionExists
		{
			get
			{
				return mIsInternetConnectionExists;
			}

			set
			{
				mIsInternetConnectionExists = value;
			}
		}

		private Boolean mIsDataCollectingSuccessful;
		public Boolean IsDataCollectingSuccessful
		{
			get
			{
				return mIsDataCollectingSuccessful;
			}

			set
			{
				mIsDataCollectingSuccessful = value;
			}
		}

		public EthernetWanErrorMessages ErrorMessages
		{
			get
			{
				if (mErrorMessages == null)
				{
					mErrorMessages = new EthernetWanErrorMessages();
				}

				return mErrorMessages;
			}
		}

		private string mCheckInternetConnectionResult;

		/// <summary>
		///     Gets or sets the result of the attempt to check the Internet connection.
		/// </summary>
		/// <value>
		///     The result of the attempt to check the Internet connection.
		/// </value>
		public string CheckInternetConnectionResult
		{
			get { return mCheckInternetConnectionResult; }
			set { mCheckInternetConnectionResult = value; }
		}

		#endregion//Public Properties

		#region Public Methods
		/// <summary>
		/// Reuses a configuration already in the container only when its manual flag matches the
		/// selector's mode; otherwise builds a new one, empty for manual mode or from the selected
		/// tariff's IEthernetConfig for provider mode. The chosen instance is then injected into
		/// the container so later steps resolve the same object.
		/// </summary>
		public void InitializeConfiguration()
		{
			IEthernetWanPart ethernetWanPart = this.DeviceToConfigure.FirmwareInfo.GetDevicePart<IEthernetWanPart>();

			if (ConfigurationSelectorModel.IsManualConfiguration)
			{
				EthernetWanConfiguration ethernetWanConfiguration = ObjectFactory.TryGetInstance<EthernetWanConfiguration>();

				if (ethernetWanConfiguration != null && ethernetWanConfiguration.IsManualConfiguration)
				{
					this.EthernetWanConfiguration = ethernetWanConfiguration;
				}
				else
				{
					this.EthernetWanConfiguration = new EthernetWanConfiguration(ethernetWanPart)
					{
						IsManualConfiguration = true
					};
				}
			}
			else
			{
				EthernetWanConfiguration ethernetWanConfiguration = ObjectFactory.TryGetInstance<EthernetWanConfiguration>();

				if (ethernetWanConfiguration != null && !ethernetWanConfiguration.IsManualConfiguration)
				{
					this.EthernetWanConfiguration = ethernetWanConfiguration;
				}
				else
				{
					IEthernetConfig ethernetConfig = ConfigurationSelectorModel.Tariff.GetConfig<IEthernetConfig>();

					this.EthernetWanConfiguration = new EthernetWanConfiguration(ethernetWanPart, ethernetConfig)
					{
						IsManualConfiguration = false
					};
				}
			}

			ObjectFactory.Inject(this.EthernetWanConfiguration);
		}

		/// <summary>
		/// Firmware begin and end both take the current version, and success comes from
		/// IsInternetConnectionExists, so that flag should be set before this is called.
		/// </summary>
		public void SendStatistics()
		{
			StatisticsService statisticsService = ObjectFactory.GetInstance<StatisticsService>();
			StatisticsFrame internetConfigurationStatistics = new StatisticsFrame();

			internetConfigurationStatistics.ConfiguredDeviceMAC = DeviceToConfigure.MacAddress.GetDeviceFormattedMAC();
			internetConfigurationStatistics.ProductModel = DeviceToConfigure.ProductModel;
			internetConfigurationStatistics.FirmwareBegin = internetConfigurationStatistics.FirmwareEnd = DeviceToConfigure.FirmwareVersion;
			internetConfigurationStatistics.ScenarioType = ScenarioTypeEnum.Internet;
			internetConfigurationStatistics.IsConfigurationSucceeded = IsInternetConnectionExists ? YesNoEnum.Yes : YesNoEnum.No;

			// ISP details are filled only for provider-database setups, which need a country,
			// region, provider and tariff selected; manual setups leave them unset.
			if (!ConfigurationSelectorModel.IsManualConfiguration)
			{
				internetConfigurationStatistics.InternetConfiguredFromProvidersDatabase = YesNoEnum.Yes;
				ISPInfo ispInfo = new ISPInfo();
				ispInfo.Country = ConfigurationSelectorModel.Country.Name;
				ispInfo.City = ConfigurationSelectorModel.Region.Name;
				ispInfo.Name = ConfigurationSelectorModel.Provider.Name;
				ispInfo.Tariff = ConfigurationSelectorModel.Tariff.Name;
				internetConfigurationStatistics.ISPInformation = ispInfo;
			}

			statisticsService.SendStatisticsAsync(internetConfigurationStatistics);
		}
		#endregion //Public Methods

		#region Private methods
		/// <summary>
		/// Connects the telnet client, runs the GetStaticRoutes command and counts its output lines
		/// split on '\n', minus NumberOfSkippedLinesInGetStaticRouteCommand. Any exception from
		/// connecting, creating or executing the command goes to the core-layer policy, and the
		/// method then returns 0.
		/// </summary>
		private int GetStaticRoutesCount()
		{
			int countOfStaticRoutes = 0;

			NetworkDevice deviceToConfigure = DeviceToConfigure;

			try
			{
				TelnetClient.Connect();

				ITelnetCommand getStaticRouteCommand = deviceToConfigure.CommandFactory.CreateCommand(cGetStaticRoutesCommandName) as ITelnetCommand;

				getStaticRouteCommand.TelnetClient = TelnetClient;
				getStaticRouteCommand.Execute();
				string getStaticRouteCommandOutput = getStaticRouteCommand.Output;
				countOfStaticRoutes = getStaticRouteCommandOutput.Split('\n').Length - NumberOfSkippedLinesInGetStaticRouteCommand;
			}
			catch (Exception e)
			{
				ExceptionHandlingPolicy.HandleCoreLayerException(e);
			}

			return countOfStaticRoutes;
		}
		#endregion
	}
}
