using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Interop.ADS3Lib;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Networking;

namespace Ixtanix.IxleLix.Domain.DeviceSearch
{
	/// <summary>
	/// Searches the local network for devices through the ADS3 search engine (COM <see cref="DSEClass"/>) and
	/// rolls back the changes it made to the network settings.
	/// </summary>
	public sealed class DeviceSearcher
	{
		#region Fields

		/// <summary>
		/// Factory address of the devices, searched in <see cref="Ixtanix.IxleLix.Domain.DeviceSearch.DeviceSearchMode.Full"/> mode
		/// even when it lies outside the computer's networks.
		/// </summary>
		private const string cDefaultDeviceAddress = "192.168.1.1";
		private const string cDefaultDeviceMask = "255.255.255.0";

		private volatile DeviceSearcherState mState;

		#endregion

		public DeviceSearcher()
		{
			DeviceSearchMode = DeviceSearchMode.Fast;
			FoundNodes = new ObservableCollection<NetworkDevice>();
		}

		#region Properties

		public DeviceSearchMode DeviceSearchMode { get; set; }

		public DeviceSearcherState State
		{
			get { return mState; }
			private set { mState = value; }
		}

		/// <summary>
		/// Devices found by the last search.
		/// </summary>
		public ObservableCollection<NetworkDevice> FoundNodes { get; private set; }

		#endregion

		/// <summary>
		/// Raised on a worker thread when the search ends or its time is up.
		/// </summary>
		public event EventHandler<DeviceSearchEventArgs> SearchFinished;

		#region Methods

		/// <summary>
		/// Starts the search and returns at once.
		/// </summary>
		/// <param name="aTimeout">Milliseconds after which the search is stopped with UnknownError.</param>
		public void BeginSearch(int aTimeout)
		{
			if (State == DeviceSearcherState.Searching || State == DeviceSearcherState.RollingBack)
			{
				throw new InvalidOperationException("Device search or rollback is already running.");
			}

			State = DeviceSearcherState.Searching;
			FoundNodes.Clear();
			var lThread = new Thread(() => WaitSearch(aTimeout)) { IsBackground = true };
			lThread.Start();
		}

		/// <summary>
		/// Starts undoing the network changes made by the searches and returns at once; the process
		/// does not end before the rollback does.
		/// </summary>
		public void BeginRollBack()
		{
			if (State == DeviceSearcherState.Searching || State == DeviceSearcherState.RollingBack)
			{
				throw new InvalidOperationException("Device search or rollback is already running.");
			}

			State = DeviceSearcherState.RollingBack;
			StartComThread(RollBack, false);
		}

		private void WaitSearch(int aTimeout)
		{
			var lResult = DeviceSearchResult.UnknownError;
			Thread lSearchThread = StartComThread(() => lResult = Search(), true);
			if (!lSearchThread.Join(aTimeout))
			{
				lSearchThread.Abort();
				lResult = DeviceSearchResult.UnknownError;
			}

			State = DeviceSearcherState.SearchFinished;
			EventHandler<DeviceSearchEventArgs> lHandler = SearchFinished;
			if (lHandler != null)
			{
				lHandler(this, new DeviceSearchEventArgs(lResult));
			}
		}

		private DeviceSearchResult Search()
		{
			try
			{
				NetworkInterface[] lAdapters = NetworkInterfaceManager.GetNetworkInterfaces()
					.Where(aInterface => aInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet).ToArray();
				if (lAdapters.Length == 0)
				{
					return DeviceSearchResult.AdapterNotPresent;
				}
				if (lAdapters.All(aInterface => aInterface.OperationalStatus != OperationalStatus.Up))
				{
					return DeviceSearchResult.CableNotConnected;
				}

				var lEngine = new DSEClass();
				lEngine.ADS_ClearAddressesList();
				if (DeviceSearchMode == DeviceSearchMode.Full)
				{
					lEngine.ADS_AddDefaultAddress(cDefaultDeviceAddress, cDefaultDeviceMask);
				}

				uint lExecuteResult;
				lEngine.ADS_Execute2(out lExecuteResult);
				if (lExecuteResult != 0)
				{
					return DeviceSearchResult.UnknownError;
				}

				string lIP, lMac, lInterface;
				for (lEngine.ADS_FirstNode(out lIP, out lMac, out lInterface);
				     !String.IsNullOrEmpty(lIP);
				     lEngine.ADS_NextNode(out lIP, out lMac, out lInterface))
				{
					// FastRaw keeps every node; the other modes only the devices of our make.
					bool lIsOurDevice = true;
					if (DeviceSearchMode != DeviceSearchMode.FastRaw)
					{
						lEngine.ADS_CheckMacIxtaNix(lMac, out lIsOurDevice);
					}
					if (lIsOurDevice)
					{
						FoundNodes.Add(new NetworkDevice
							{
								IPAddress = IPAddress.Parse(lIP),
								MacAddress = PhysicalAddress.Parse(lMac.Replace(':', '-').ToUpperInvariant()),
								NetworkInterfaceId = lInterface
							});
					}
				}

				return FoundNodes.Count > 0 ? DeviceSearchResult.Succeeded : DeviceSearchResult.DevicesNotFound;
			}
			catch (ThreadAbortException)
			{
				throw;
			}
			catch (Exception lException)
			{
				ExceptionHandlingPolicy.LogException(lException);
				return DeviceSearchResult.UnknownError;
			}
		}

		private void RollBack()
		{
			try
			{
				new DSEClass().ADS_Rollback(true);
			}
			catch (Exception lException)
			{
				ExceptionHandlingPolicy.LogException(lException);
			}
			State = DeviceSearcherState.RollbackFinished;
		}

		/// <summary>
		/// The COM engine runs on its own STA thread.
		/// </summary>
		private static Thread StartComThread(ThreadStart aStart, bool aIsBackground)
		{
			var lThread = new Thread(aStart) { IsBackground = aIsBackground };
			lThread.SetApartmentState(ApartmentState.STA);
			lThread.Start();
			return lThread;
		}

		#endregion
	}
}
