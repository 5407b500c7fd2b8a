namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl
{
	using Ixtanix.IxleLix.Domain.InfoBase.Providers;
	using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
	using Ixtanix.IxleLix.Domain.Model.Infos;
	using Ixtanix.IxleLix.Domain.Services.Networking;
	using Ixtanix.IxleLix.Domain.Services.Statistics;
	using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;

	/// <summary>
	/// Scenario data for setting up Internet access over an ADSL line, entered by hand or taken
	/// from a provider tariff.
	/// </summary>
	public class InternetThroughADSLScenarioModel : ConfigurationScenarioModelBase
	{
		#region private fields

		private ConfigurationSelectorModel mConfigurationSelectorModel;

		#endregion

		#region constructor

		public InternetThroughADSLScenarioModel()
		{
			ErrorMessages = new InternetThroughADSLScenarioErrorMessages(this);
			// Only ADSL tariffs are offered; manual entry stays allowed.
			mConfigurationSelectorModel = new ConfigurationSelectorModel { ConfigurationFilterType = ConfigType.Adsl };
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the ADSL part of the device this scenario configures.
		/// </summary>
		public IAdslPart AdslPart
		{
			get { return DeviceToConfigure.FirmwareInfo.GetDevicePart<IAdslPart>(); }
		}

		/// <summary>
		/// Gets the selection of the ADSL configuration source (manual or provider tariff).
		/// </summary>
		public ConfigurationSelectorModel ConfigurationSelectorModel
		{
			get { return mConfigurationSelectorModel; }
		}

		/// <summary>
		/// Gets or sets the ADSL settings to write to the device.
		/// </summary>
		public AdslConfiguration AdslConfig { get; set; }

		/// <summary>
		/// Gets the Internet PVC of the configuration, or null when there is none.
		/// </summary>
		public PvcConfiguration InternetPvc
		{
			get { return AdslConfig.GetPvcByServiceType(ServiceType.Internet); }
		}

		/// <summary>
		/// Gets or sets whether the line setup tries the modulations and annexes by itself.
		/// </summary>
		public bool AdslModulationAutoConfigure { get; set; }

		/// <summary>
		/// Error messages of the scenario.
		/// </summary>
		public InternetThroughADSLScenarioErrorMessages ErrorMessages { get; private set; }

		#endregion

		#region methods

		/// <summary>
		/// Builds the ADSL configuration from the manual choice or from the selected tariff.
		/// </summary>
		public void InitAdslConfig()
		{
			if (ConfigurationSelectorModel.IsManualConfiguration)
			{
				AdslConfig = new AdslConfiguration(AdslPart) { IsManualConfiguration = true };
			}
			else
			{
				IAdslConfig adslConfig = ConfigurationSelectorModel.Tariff.GetConfig<IAdslConfig>();
				AdslConfig = new AdslConfiguration(AdslPart, adslConfig);
			}
		}

		/// <summary>
		/// Sends the statistics of the device configuration.
		/// </summary>
		public void SendStatistics()
		{
			StatisticsService statisticsService = StructureMap.ObjectFactory.GetInstance<StatisticsService>();

			StatisticsFrame statisticsFrame = new StatisticsFrame();

			statisticsFrame.ConfiguredDeviceMAC = DeviceToConfigure.MacAddress.GetDeviceFormattedMAC();
			statisticsFrame.ProductModel = DeviceToConfigure.ProductModel;
			statisticsFrame.FirmwareBegin = statisticsFrame.FirmwareEnd = DeviceToConfigure.FirmwareVersion;
			statisticsFrame.ScenarioType = ScenarioTypeEnum.Internet;
			statisticsFrame.IsConfigurationSucceeded = LastConfigurationResult ? YesNoEnum.Yes : YesNoEnum.No;

			if (!ConfigurationSelectorModel.IsManualConfiguration)
			{
				statisticsFrame.InternetConfiguredFromProvidersDatabase = YesNoEnum.Yes;
				ISPInfo ispInfo = new ISPInfo();
				ispInfo.Country = ConfigurationSelectorModel.Country.Name;
				ispInfo.City = ConfigurationSelectorModel.Region.Name;
				ispInfo.Name = ConfigurationSelectorModel.Provider.Name;
				ispInfo.Tariff = ConfigurationSelectorModel.Tariff.Name;
				statisticsFrame.ISPInformation = ispInfo;
			}

			statisticsService.SendStatisticsAsync(statisticsFrame);
		}

		#endregion
	}
}
