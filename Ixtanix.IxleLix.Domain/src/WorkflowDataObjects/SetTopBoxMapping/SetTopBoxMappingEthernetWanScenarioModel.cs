/*
 * Carries the state of set-top-box mapping on an Ethernet WAN device: the bridges offered by the
 * device's Ethernet WAN part, the selected bridge, a success flag, and the success and error
 * message infos. SendStatistics reports the outcome, turning IsScenarioSucceded into the Yes/No
 * fields of a statistics frame.
 */
using StructureMap;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Model.Infos;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.Services.Statistics;
using System.Collections.Generic;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping
{
	public class SetTopBoxMappingEthernetWanScenarioModel : ConfigurationScenarioModelBase
	{
		private EthernetSetTopBoxMappingScenarioErrorMessages mEthernetSetTopBoxMappingScenarioErrorMessages;

		public SetTopBoxMappingEthernetWanScenarioModel()
		{
            // Starts false, so statistics report failure unless a caller sets it to true first.
            IsScenarioSucceded = false;
		}

		private bool mIsScenarioSucceded;
		public bool IsScenarioSucceded
		{
			get { return mIsScenarioSucceded; }
			set { mIsScenarioSucceded = value; }
		}

		public IEnumerable<IWanBridge> WanBridges
		{
			get
			{
                // This is an iterator, so nothing runs until it is enumerated, and each
                // enumeration reads the firmware info again. With no device or no firmware info
                // the sequence is empty.
                if (DeviceToConfigure != null && (DeviceToConfigure.FirmwareInfo != null))
				{
					var ethernetWanPart = DeviceToConfigure.FirmwareInfo.GetDevicePart<IEthernetWanPart>();
					var bridges = ethernetWanPart.WanBridges;
					foreach (var wanBridge in bridges)
						yield return wanBridge;
				}
			}
		}

		private IWanBridge mSelectedWanBridge;
		public IWanBridge SelectedWanBridge
		{
			get { return mSelectedWanBridge; }
			set { mSelectedWanBridge = value; }
		}
		
		public ErrorInfo SuccessMessageInfo
		{
			get
			{
				return EthernetSetTopBoxMappingScenarioErrorMessages.SetTopBoxMappingEthernetWanSuccess;
			}
		}

		public ErrorInfo ErrorMessageInfo
		{
			get
			{
				return EthernetSetTopBoxMappingScenarioErrorMessages.SetTopBoxMappingEthernetWanError;
			}
		}

		public EthernetSetTopBoxMappingScenarioErrorMessages EthernetSetTopBoxMappingScenarioErrorMessages
		{
			get
			{
				// The messages object is created on first access and then reused, so both message
				// info properties draw from one instance.
				if (mEthernetSetTopBoxMappingScenarioErrorMessages == null)
				{
					mEthernetSetTopBoxMappingScenarioErrorMessages = new EthernetSetTopBoxMappingScenarioErrorMessages();
				}

				return mEthernetSetTopBoxMappingScenarioErrorMessages;
			}
		}

	    public void SendStatistics()
	    {
            var statisticsService = ObjectFactory.GetInstance<StatisticsService>();

            // FirmwareBegin and FirmwareEnd both take the device's current firmware version. The
            // single success flag sets both the overall field and the IPTV-configured field.
            var statisticsFrame = new StatisticsFrame
            {
                ConfiguredDeviceMAC = DeviceToConfigure.MacAddress.GetDeviceFormattedMAC(),
                ProductModel = DeviceToConfigure.ProductModel,
                FirmwareBegin = DeviceToConfigure.FirmwareVersion,
                FirmwareEnd = DeviceToConfigure.FirmwareVersion,
                ScenarioType = ScenarioTypeEnum.IPTV,
                IsConfigurationSucceeded = IsScenarioSucceded ? YesNoEnum.Yes : YesNoEnum.No,
                IPTVConfigurationIsIpTvConfigured = IsScenarioSucceded ? YesNoEnum.Yes : YesNoEnum.No
            };

            statisticsService.SendStatisticsAsync(statisticsFrame);
	    }
    }
}
