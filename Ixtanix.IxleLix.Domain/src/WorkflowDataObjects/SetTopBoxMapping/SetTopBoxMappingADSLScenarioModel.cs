/*
 * Holds the state of the ADSL set-top box port mapping scenario: the PVCs read from the device,
 * the port chosen for IPTV and the groups built from them. CreatePortMappingGroups sorts PVCs into
 * an Internet/LAN group and an IPTV group and splits the device's port mappings between them, so
 * PortMappingPVCs and IpTvPortMapping must be filled first. The query methods pick the scenario
 * path from the PVC list, and SendStatistics reports the flag set through
 * SetScenarioSucceededState.
 */
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping
{
	using System.Collections.Generic;
	using System.Linq;

	using InfoBase.SupportedDevices;

	using Model.DeviceRelative;
	using Model.Infos;

	using Services.Networking;
	using Services.Statistics;

	using StructureMap;

	using InfoBase.Providers;

	public class SetTopBoxMappingADSLScenarioModel : ConfigurationScenarioModelBase
	{
		#region Constructors

		/// <summary>
		/// Both lists start empty rather than null, so the queries and the grouping can run before
		/// any PVCs are loaded.
		/// </summary>
		public SetTopBoxMappingADSLScenarioModel()
		{
			this.ErrorMessages = new AdslSetTopBoxMappingScenarioErrorMessages();
			this.InformationMessages = new InformationMessages();
			this.PortMappingPVCs = new List<DeviceExistingPVC>();
			this.PortMappingGroups = new List<DevicePortmappingGroup>();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Looked up from the device's firmware info on every read, not cached.
		/// </summary>
		public IAdslPart AdslPart
		{
			get
			{
				IAdslPart adslPart = this.DeviceToConfigure.FirmwareInfo.GetDevicePart<IAdslPart>();
				return adslPart;
			}
		}

		private AdslSetTopBoxMappingScenarioErrorMessages mErrorMessages;

		public AdslSetTopBoxMappingScenarioErrorMessages ErrorMessages
		{
			get
			{
				return mErrorMessages;
			}

			private set
			{
				mErrorMessages = value;
			}
		}

		private InformationMessages mInformationMessages;

		public InformationMessages InformationMessages
		{
			get
			{
				return mInformationMessages;
			}

			private set
			{
				mInformationMessages = value;
			}
		}

		private IPortMapping mIpTvPortMapping;

		public IPortMapping IpTvPortMapping
		{
			get
			{
				return mIpTvPortMapping;
			}

			set
			{
				mIpTvPortMapping = value;
			}
		}

		private List<DeviceExistingPVC> mPortMappingPVCs;

		public List<DeviceExistingPVC> PortMappingPVCs
		{
			get
			{
				return mPortMappingPVCs;
			}

			set
			{
				mPortMappingPVCs = value;
			}
		}

		private List<DevicePortmappingGroup> mPortMappingGroups;

		public List<DevicePortmappingGroup> PortMappingGroups
		{
			get
			{
				return mPortMappingGroups;
			}

			set
			{
				mPortMappingGroups = value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		///     Creates two groups - Internet\LAN and IP TV, puts PVCs to groups depending on PVC names.
		///     InternetAndLan group PVCs are configured on WAN devcie part. IpTV and VOD groups PVCs are configured on IpTvPortMapping device.
		/// </summary>
		public void CreatePortMappingGroups()
		{
			// Clearing first lets the method run again without piling up duplicate groups.
			this.PortMappingGroups.Clear();

			DevicePortmappingGroup internetAndLanNameGroup = new DevicePortmappingGroup() { Name = ADSLPVCGroupNameEnum.InternetAndLan };
			DevicePortmappingGroup ipTvNameGroup = new DevicePortmappingGroup() { Name = ADSLPVCGroupNameEnum.IpTV };

			foreach (DeviceExistingPVC pvc in this.PortMappingPVCs)
			{
				// Compares the raw PVC name with the enum member names, so only PVCs named exactly
				// like IpTv or VoD go to the IPTV group and every other name, recognized or not,
				// goes to Internet/LAN.
				if (pvc.PVCName == ServiceType.IpTv.ToString() || pvc.PVCName == ServiceType.VoD.ToString())
				{
					ipTvNameGroup.DeviceMappingPVCs.Add(pvc);
				}
				else
				{
					internetAndLanNameGroup.DeviceMappingPVCs.Add(pvc);
				}
			}

			ipTvNameGroup.PortMappingPorts.Add(this.IpTvPortMapping);

			// The remaining ADSL port mappings, compared by reference, go to Internet/LAN; e.g.
			// with ports LAN1 to LAN4 and LAN4 chosen for IPTV, Internet/LAN gets LAN1 to LAN3.
			internetAndLanNameGroup.PortMappingPorts.AddRange(this.AdslPart.PortMappings.Where(aPortMapping => aPortMapping != this.IpTvPortMapping));

			// Groups are stored in a fixed order: Internet/LAN first, IPTV second.
			this.PortMappingGroups.Add(internetAndLanNameGroup);
			this.PortMappingGroups.Add(ipTvNameGroup);
		}

		/// <summary>
		/// Determines whether [is set top box mapping PVCs exists in device].
		/// </summary>
		/// <returns>True if at least one PVC of IpTv or VoD type exists.</returns>
		public bool IsSetTopBoxMappingPVCsExistsInDevice()
		{
			// Unlike CreatePortMappingGroups, this goes through CheckIsPVCOfRequiredType, so only
			// PVCs whose names resolve to a service type count.
			bool ipTvPvcExists = this.PortMappingPVCs.Any(aPvc => this.CheckIsPVCOfRequiredType(aPvc, ServiceType.IpTv));
			bool vodPvcExists = this.PortMappingPVCs.Any(aPvc => this.CheckIsPVCOfRequiredType(aPvc, ServiceType.VoD));
			bool setTopBoxPvcExists = ipTvPvcExists || vodPvcExists;

			return setTopBoxPvcExists;
		}

		/// <summary>
		/// Determines whether only one internet PVC exists in device.
		/// </summary>
		/// <returns>True if only one PVC exist and it has Internet type.</returns>
		public bool IsOnlyInternetPVCExistsInDevice()
		{
			// Exactly one PVC is needed; an empty list or two PVCs give false even when one of
			// them is Internet.
			if (this.PortMappingPVCs != null && this.PortMappingPVCs.Count == 1)
			{
				return this.CheckIsPVCOfRequiredType(this.PortMappingPVCs[0], ServiceType.Internet);
			}

			return false;
		}

		/// <summary>
		/// Both the overall success and the IPTV-configured field come from the same flag, which
		/// stays false unless SetScenarioSucceededState(true) was called.
		/// </summary>
		public void SendStatistics()
		{
			StatisticsService statisticsService = ObjectFactory.GetInstance<StatisticsService>();
			StatisticsFrame setTopBoxMappingStat = new StatisticsFrame
				{
					ConfiguredDeviceMAC = this.DeviceToConfigure.MacAddress.GetDeviceFormattedMAC(),
					ProductModel = this.DeviceToConfigure.ProductModel,
					FirmwareBegin = this.DeviceToConfigure.FirmwareVersion,
					FirmwareEnd = this.DeviceToConfigure.FirmwareVersion,
					ScenarioType = ScenarioTypeEnum.IPTV,
					IsConfigurationSucceeded = this.IsScenarioSucceded ? YesNoEnum.Yes : YesNoEnum.No,
					IPTVConfigurationIsIpTvConfigured = this.IsScenarioSucceded ? YesNoEnum.Yes : YesNoEnum.No
				};

			statisticsService.SendStatisticsAsync(setTopBoxMappingStat);
		}

		public void SetScenarioSucceededState(bool aValue)
		{
			this.IsScenarioSucceded = aValue;
		}

		/// <summary>
		/// Needs a back panel image and back-panel path data for every port the user may map; ports
		/// marked DisallowUserMapping are skipped, and with no port mappings at all the result is
		/// true.
		/// </summary>
		public bool CheckIfMappingOnBackPanelImagePossible()
		{
			if (this.DeviceToConfigure.BackPanelImageFile == null)
			{
				return false;
			}

			var adslPart = this.DeviceToConfigure.FirmwareInfo.GetDevicePart<Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>();

			foreach (IPortMapping portMapping in adslPart.PortMappings)
			{
				if (!portMapping.DisallowUserMapping && string.IsNullOrEmpty(portMapping.DevicePort.OnBackPanelPathData))
				{
					return false;
				}
			}

			return true;
		}
		#endregion

		#region Private properties

		private bool mIsScenarioSucceded;

		private bool IsScenarioSucceded
		{
			get
			{
				return mIsScenarioSucceded;
			}

			set
			{
				mIsScenarioSucceded = value;
			}
		}

		#endregion

		#region Private methods

		/// <returns>True of pvc of required type, False otherwise.</returns>
		private bool CheckIsPVCOfRequiredType(DeviceExistingPVC aDevicePvc, ServiceType aPvcCompareType)
		{
			ServiceType pvcServiceType;
			// PVCs whose names are not IxleLix service names never match any type.
			if (aDevicePvc.TryGetIxleLixConfiguredPVCName(out pvcServiceType))
			{
				// A PVC matches only when its resolved service type equals the requested one, e.g.
				// a PVC resolved as VoD gives false when asked for IpTv.
				if (pvcServiceType == aPvcCompareType)
				{
					return true;
				}
			}

			return false;
		}
		#endregion
	}
}
