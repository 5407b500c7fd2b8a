namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl
{
    using Ixtanix.IxleLix.Domain.InfoBase.Providers;
    using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
	using Ixtanix.IxleLix.Domain.Model.Infos;
    using Ixtanix.IxleLix.Domain.Services.Networking;
    using Ixtanix.IxleLix.Domain.Services.Statistics;
    using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;

    /// <summary>
    /// Класс, представляющий данные сценария настройки доступа в сеть Интернет через VDSL линию.
    /// </summary>
	public class InternetThroughVDSLScenarioModel : ConfigurationScenarioModelBase
	{
		#region private fields

		private ConfigurationSelectorModel _configurationSelectorModel;

		#endregion

		#region constructor

		public InternetThroughVDSLScenarioModel()
		{
			ErrorMessages = new InternetThroughVDSLScenarioErrorMessages(this);
			InformationMessages = new InformationMessages();
			// Only VDSL tariffs are offered, and manual entry is not allowed by default.
			_configurationSelectorModel = new ConfigurationSelectorModel { ConfigurationFilterType = ConfigType.VDSL };
			_configurationSelectorModel.IsManualConfigurationAllowed = false;
		}

		#endregion

		#region properties

		/// <summary>
		/// Возвращает данные о VDSL-модем устройства, для настройки которого предназначен сценарий.
		/// </summary>
		public IVdslPart VdslPart
		{
			get { return DeviceToConfigure.FirmwareInfo.GetDevicePart<IVdslPart>(); }
		}

		/// <summary>
		/// Возвращает данные для настройки способа выбора данных о конфигурации VDSL-соединения.
		/// </summary>
		public ConfigurationSelectorModel ConfigurationSelectorModel
		{
			get { return _configurationSelectorModel; }
		}

		/// <summary>
		/// Возвращает/устанавливает данные для выполнения операции настройки VDSL-модема.
		/// </summary>
		public VdslConfiguration VdslConfig { get; set; }

		/// <summary>
		/// Инормационные сообщения на каждом шаге сценария.
		/// </summary>
		public InformationMessages InformationMessages { get; private set; }

		/// <summary>
		/// Coобщения об ошибках.
		/// </summary>
		public InternetThroughVDSLScenarioErrorMessages ErrorMessages { get; private set; }
		#endregion

		#region methods

		/// <summary>
		/// Инициализация основного объекта данных конфигурации из других объектов
		/// </summary>
		public void InitVDSLConfig()
		{
			// The repository resolved here is not used further in this method.
			IProvidersRepository providersRepository = StructureMap.ObjectFactory.GetInstance<IProvidersRepository>();


			// Manual entry builds an empty configuration; otherwise the settings come from the
			// tariff picked in the provider database, so Tariff must be set on that path.
			if (ConfigurationSelectorModel.IsManualConfiguration)
			{
				VdslConfig = new VdslConfiguration(VdslPart);
			}
			else
			{
				IVdslConfig vdslConfig = ConfigurationSelectorModel.Tariff.GetConfig<IVdslConfig>();
				VdslConfig = new VdslConfiguration(VdslPart, vdslConfig);
			}
		}

		/// <summary>
		/// Отправить статистику о настройке устройства.
		/// </summary>
		public void SendStatistics()
		{
			// Resolved from the container on each call, not held by the model.
			StatisticsService statisticsService = StructureMap.ObjectFactory.GetInstance<StatisticsService>();
			
			StatisticsFrame statisticsFrame = new StatisticsFrame();

			statisticsFrame.ConfiguredDeviceMAC = DeviceToConfigure.MacAddress.GetDeviceFormattedMAC();
			statisticsFrame.ProductModel = DeviceToConfigure.ProductModel;
			// Both firmware fields get the current version, since this scenario does not change
			// firmware.
			statisticsFrame.FirmwareBegin = statisticsFrame.FirmwareEnd = DeviceToConfigure.FirmwareVersion;
			statisticsFrame.ScenarioType = ScenarioTypeEnum.Internet; // Этот сценарий относится только к IP Internet
			statisticsFrame.IsConfigurationSucceeded = LastConfigurationResult ? YesNoEnum.Yes : YesNoEnum.No;
			
			// Provider details are sent only when settings came from the database; Country,
			// Region, Provider and Tariff must all be selected, or this throws.
			if (!ConfigurationSelectorModel.IsManualConfiguration)
			{
				// ISP: НАЗВАНИЕ СТРАНЫ/НАЗВАНИЕ ГОРОДА/НАЗВАНИЕ ПРОВАЙДЕРА/ТАРИФ 
				statisticsFrame.InternetConfiguredFromProvidersDatabase = YesNoEnum.Yes;
				ISPInfo ispInfo = new ISPInfo();
				ispInfo.Country = ConfigurationSelectorModel.Country.Name;
				ispInfo.City = ConfigurationSelectorModel.Region.Name;
				ispInfo.Name = ConfigurationSelectorModel.Provider.Name;
				ispInfo.Tariff = ConfigurationSelectorModel.Tariff.Name;
				statisticsFrame.ISPInformation = ispInfo;				
			}

			// Sent asynchronously; this method does not wait for delivery or report send errors.
			statisticsService.SendStatisticsAsync(statisticsFrame);
		}

		#endregion
	}
}
