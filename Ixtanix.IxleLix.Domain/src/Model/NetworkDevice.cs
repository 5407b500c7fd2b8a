using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using Ixtanix.IxleLix.Domain.DeviceResolve;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using StructureMap;

namespace Ixtanix.IxleLix.Domain.Model
{
	/// <summary>
	/// A device found on the network. Model and firmware come from resolving it over Telnet;
	/// LoadDeviceInfo then looks up what the InfoBase knows about that model and firmware.
	/// </summary>
	public class NetworkDevice : INotifyPropertyChanged
	{
		#region Fields

		private PhysicalAddress mMacAddress;
		private IPAddress mIPAddress;
		private string mNetworkInterfaceId;
		private string mProductModel;
		private string mFirmwareVersion;
		private DeviceResolvingResult mResolvingResult;
		private string mLogin;
		private string mPassword;
		private ISupportedDevice mDeviceInfo;
		private IFirmwareInfo mFirmwareInfo;
		private ICommandFactory mCommandFactory;

		#endregion

		#region Properties

		public PhysicalAddress MacAddress
		{
			get { return mMacAddress; }
			set { mMacAddress = value; OnPropertyChanged("MacAddress"); }
		}

		public IPAddress IPAddress
		{
			get { return mIPAddress; }
			set { mIPAddress = value; OnPropertyChanged("IPAddress"); OnPropertyChanged("DisplayName"); }
		}

		public string NetworkInterfaceId
		{
			get { return mNetworkInterfaceId; }
			set { mNetworkInterfaceId = value; OnPropertyChanged("NetworkInterfaceId"); }
		}

		/// <summary>
		/// Model as the device reports it in "sys atsh".
		/// </summary>
		public string ProductModel
		{
			get { return mProductModel; }
			set { mProductModel = value; OnPropertyChanged("ProductModel"); OnPropertyChanged("DisplayName"); }
		}

		public string FirmwareVersion
		{
			get { return mFirmwareVersion; }
			set { mFirmwareVersion = value; OnPropertyChanged("FirmwareVersion"); }
		}

		public DeviceResolvingResult ResolvingResult
		{
			get { return mResolvingResult; }
			set { mResolvingResult = value; OnPropertyChanged("ResolvingResult"); }
		}

		public bool IsResolved
		{
			get { return ResolvingResult == DeviceResolvingResult.Resolved; }
		}

		public string Login
		{
			get { return mLogin; }
			set { mLogin = value; OnPropertyChanged("Login"); }
		}

		public string Password
		{
			get { return mPassword; }
			set { mPassword = value; OnPropertyChanged("Password"); }
		}

		/// <summary>
		/// Catalogue entry of the device's model; null until LoadDeviceInfo finds the model.
		/// </summary>
		public ISupportedDevice DeviceInfo
		{
			get { return mDeviceInfo; }
		}

		/// <summary>
		/// Catalogue entry of the device's firmware; null while DeviceInfo is null.
		/// </summary>
		public IFirmwareInfo FirmwareInfo
		{
			get { return mFirmwareInfo; }
		}

		/// <summary>
		/// Telnet commands of the device's firmware; null while FirmwareInfo is null.
		/// </summary>
		public ICommandFactory CommandFactory
		{
			get { return mCommandFactory; }
		}

		/// <summary>
		/// A device can be configured only when both its firmware and that firmware's commands are
		/// known.
		/// </summary>
		public NetworkDeviceSupportMode SupportMode
		{
			get
			{
				return (FirmwareInfo != null && CommandFactory != null)
					? NetworkDeviceSupportMode.UsingDeviceFirmware
					: NetworkDeviceSupportMode.NotSupported;
			}
		}

		public IEnumerable<IConfigurationScenario> ConfigurationScenarios
		{
			get { return (FirmwareInfo != null) ? FirmwareInfo.ConfigurationScenarios : null; }
		}

		/// <summary>
		/// The official name of a known model, else the reported model, else the address.
		/// </summary>
		public string DisplayName
		{
			get
			{
				string lName = (DeviceInfo != null) ? DeviceInfo.OfficialName : null;
				if (String.IsNullOrEmpty(lName))
					lName = ProductModel;
				if (String.IsNullOrEmpty(lName) && IPAddress != null)
					lName = IPAddress.ToString();
				return lName;
			}
		}

		public string Description
		{
			get { return (DeviceInfo != null) ? DeviceInfo.Description : null; }
		}

		public IFile ImageFile
		{
			get { return (DeviceInfo != null) ? DeviceInfo.ImageFile : null; }
		}

		public IFile BackPanelImageFile
		{
			get { return (DeviceInfo != null) ? DeviceInfo.BackPanelImageFile : null; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Looks up DeviceInfo by ProductModel, FirmwareInfo by FirmwareVersion and the firmware's
		/// CommandFactory; both must be set first. An unknown model leaves all three null.
		/// </summary>
		public void LoadDeviceInfo()
		{
			var lSupportedDevicesRepository = ObjectFactory.GetInstance<ISupportedDevicesRepository>();

			// The catalogue entities load their relations lazily from a shared context, so the
			// whole lookup runs under the repository's lock.
			lock (lSupportedDevicesRepository.SyncRoot)
			{
				mDeviceInfo = lSupportedDevicesRepository.GetDeviceInfo(ProductModel);
				mFirmwareInfo = (mDeviceInfo != null) ? mDeviceInfo.GetFirmwareInfo(FirmwareVersion) : null;
			}

			mCommandFactory = (mFirmwareInfo != null)
				? ObjectFactory.GetInstance<ICommandFactoriesRepository>().GetCommandFactory(mFirmwareInfo.CommandFactoryId)
				: null;

			OnPropertyChanged("DeviceInfo");
			OnPropertyChanged("FirmwareInfo");
			OnPropertyChanged("CommandFactory");
			OnPropertyChanged("SupportMode");
			OnPropertyChanged("DisplayName");
			OnPropertyChanged("Description");
			OnPropertyChanged("ImageFile");
		}

		private void OnPropertyChanged(string aPropertyName)
		{
			PropertyChangedEventHandler lHandler = PropertyChanged;
			if (lHandler != null)
				lHandler(this, new PropertyChangedEventArgs(aPropertyName));
		}

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
