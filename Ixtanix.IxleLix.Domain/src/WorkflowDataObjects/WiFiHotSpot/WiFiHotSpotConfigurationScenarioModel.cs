/*
 * Model for the Wi-Fi hotspot scenario. It builds a hotspot configuration from the device's Wi-Fi
 * part, records whether the scenario succeeded and reports the outcome as a statistics frame.
 * InitializeConfiguration needs DeviceToConfigure and its firmware info to be set. SendStatistics
 * reports failure unless SetScenarioSucceededState(true) was called first.
 */
using System;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Services.Statistics;
using Ixtanix.IxleLix.Domain.Services.Networking;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot
{
	public class WiFiHotSpotConfigurationScenarioModel : ConfigurationScenarioModelBase
	{
		private WiFiHotSpotConfiguration mWiFiHotSpotConfiguration;
		private Boolean mIsScenarioSucceded;

		public WiFiHotSpotConfiguration WiFiHotSpotConfiguration
		{
			get { return this.mWiFiHotSpotConfiguration; }
			private set { this.mWiFiHotSpotConfiguration = value; }
		}

		public Boolean IsScenarioSucceded
		{
			get { return this.mIsScenarioSucceded; }
			private set { this.mIsScenarioSucceded = value; }
		}

		
		/// <summary>
		/// Replaces any earlier configuration with a new one built from the Wi-Fi part that the
		/// device's firmware info reports.
		/// </summary>
		public void InitializeConfiguration()
		{
			IWiFiPart wiFiPart = this.DeviceToConfigure.FirmwareInfo.GetDevicePart<IWiFiPart>();
			this.WiFiHotSpotConfiguration = new WiFiHotSpotConfiguration(wiFiPart);
		}

		public void SetScenarioSucceededState(Boolean aValue)
		{
			this.IsScenarioSucceded = aValue;
		}

		/// <summary>
		/// FirmwareBegin and FirmwareEnd both take the current firmware version, so the frame
		/// records no firmware change. The frame goes to SendStatisticsAsync, which is not awaited
		/// here, so this method returns before the send completes.
		/// </summary>
		public void SendStatistics()
		{
			var wiFiHotSpotStatisticsFrame = new StatisticsFrame
			{
				ConfiguredDeviceMAC = this.DeviceToConfigure.MacAddress.GetDeviceFormattedMAC(),
				ProductModel = this.DeviceToConfigure.ProductModel,
				FirmwareBegin = this.DeviceToConfigure.FirmwareVersion,
				FirmwareEnd = this.DeviceToConfigure.FirmwareVersion,
				ScenarioType = ScenarioTypeEnum.WiFiHotSpot,
				IsConfigurationSucceeded = this.IsScenarioSucceded ? YesNoEnum.Yes : YesNoEnum.No
			};

			var statisticsService = StructureMap.ObjectFactory.GetInstance<StatisticsService>();
			statisticsService.SendStatisticsAsync(wiFiHotSpotStatisticsFrame);
		}
	}
}
