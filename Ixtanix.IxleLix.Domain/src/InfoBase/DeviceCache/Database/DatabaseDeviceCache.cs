/*
 * Keeps an in-memory ObservableCollection of network devices that mirrors the KnownDevices table
 * of an Entity Framework context. Each constructor builds the context from defaults, from a
 * connection string or from an existing EntityConnection, and then loads the table into Devices,
 * turning the stored MAC and IP text into PhysicalAddress and IPAddress objects. ClearDevices
 * empties both the table and the list. SaveDevices rewrites the whole table from the list inside
 * one transaction, opening the connection only if it was closed and closing it again afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.Database
{
	public sealed class DatabaseDeviceCache : IDeviceCache
	{
		/// <summary>
		/// Set only after a complete load, so repeat calls to LoadDevicesFromDatabase return early;
		/// a load that throws leaves it false.
		/// </summary>
		private bool isDevicesLoaded;

		private DeviceCacheInfoBaseEntities infoBaseEntities;

		private ObservableCollection<NetworkDevice> mDevices;

		private DeviceCacheInfoBaseEntities InfoBaseEntities
		{
			get
			{
				return infoBaseEntities;
			}
			set
			{
				infoBaseEntities = value;
			}
		}

		private bool IsDevicesLoaded
		{
			get
			{
				return isDevicesLoaded;
			}
			set
			{
				isDevicesLoaded = value;
			}
		}

		public ObservableCollection<NetworkDevice> Devices
		{
			get
			{
				// Created on first access, so Devices is never null even before any load has run.
				if (mDevices == null)
				{
					mDevices = new ObservableCollection<NetworkDevice>();
				}
				return mDevices;
			}
		}

		public DatabaseDeviceCache()
		{
			InfoBaseEntities = new DeviceCacheInfoBaseEntities();
			LoadDevicesFromDatabase();
		}

		public DatabaseDeviceCache(string aConnectionString)
		{
			InfoBaseEntities = new DeviceCacheInfoBaseEntities(aConnectionString);
			LoadDevicesFromDatabase();
		}

		public DatabaseDeviceCache(System.Data.EntityClient.EntityConnection aConnection)
		{
			InfoBaseEntities = new DeviceCacheInfoBaseEntities(aConnection);
			LoadDevicesFromDatabase();
		}

		private void LoadDevicesFromDatabase()
		{
			if (IsDevicesLoaded)
			{
				return;
			}
			// A malformed MAC or IP string makes Parse throw, which aborts the load and therefore
			// the constructor; a null LastKnownIPAddress becomes a null IPAddress.
			foreach (KnownDevice knownDevice in from lKnownDevice in InfoBaseEntities.KnownDevices
			select lKnownDevice)
			{
				NetworkDevice item = new NetworkDevice
				{
					MacAddress = PhysicalAddress.Parse(knownDevice.MacAddress),
					ProductModel = knownDevice.ProductModel,
					FirmwareVersion = knownDevice.FirmwareVersion,
					IPAddress = ((knownDevice.LastKnownIPAddress != null) ? IPAddress.Parse(knownDevice.LastKnownIPAddress) : null),
					NetworkInterfaceId = knownDevice.NetworkInterfaceId,
					ResolvingResult = knownDevice.ResolvingResult,
					Login = knownDevice.Login,
					Password = knownDevice.Password
				};
				Devices.Add(item);
			}
			IsDevicesLoaded = true;
		}

		public void ClearDevices()
		{
			// Deletions are only marked here and reach the database in the single SaveChanges
			// below.
			foreach (KnownDevice knownDevice in InfoBaseEntities.KnownDevices)
			{
				InfoBaseEntities.DeleteObject(knownDevice);
			}
			InfoBaseEntities.SaveChanges();
			// The in-memory list is cleared only after the save succeeds, so a failed save leaves
			// Devices unchanged.
			Devices.Clear();
		}

		/// <summary>
		/// Replaces every stored row with the current Devices list: all rows are deleted first, then
		/// new rows with fresh ids are added in a second save; both saves share one transaction.
		/// </summary>
		public void SaveDevices()
		{
			// The connection state is recorded so that the finally block closes the connection
			// only if this method opened it. BeginTransaction needs an open connection.
			bool wasOpen = InfoBaseEntities.Connection.State == System.Data.ConnectionState.Open;
			if (!wasOpen)
			{
				InfoBaseEntities.Connection.Open();
			}
			try
			{
			using (System.Data.Common.DbTransaction transaction = InfoBaseEntities.Connection.BeginTransaction())
			{
			foreach (KnownDevice objectToDelete in InfoBaseEntities.KnownDevices)
			{
				InfoBaseEntities.DeleteObject(objectToDelete);
			}
			// The first save flushes the deletes, and only then are the new rows queued; both
			// saves run in the same transaction.
			InfoBaseEntities.SaveChanges();
			foreach (NetworkDevice networkDevice in Devices)
			{
				// If one device fails to convert, the error is logged and that device is left out
				// of the table, while the others are still saved.
				try
				{
					// Each save gives every row a new Guid, so row ids do not stay the same across
					// saves. Null MAC or IP values are stored as null.
					KnownDevice objectToCreate = new KnownDevice
					{
						Id = Guid.NewGuid(),
						MacAddress = ((networkDevice.MacAddress != null) ? networkDevice.MacAddress.ToString() : null),
						ProductModel = networkDevice.ProductModel,
						FirmwareVersion = networkDevice.FirmwareVersion,
						LastKnownIPAddress = ((networkDevice.IPAddress != null) ? networkDevice.IPAddress.ToString() : null),
						NetworkInterfaceId = networkDevice.NetworkInterfaceId,
						ResolvingResult = networkDevice.ResolvingResult,
						Login = networkDevice.Login,
						Password = networkDevice.Password
					};
					InfoBaseEntities.AddToKnownDevices(objectToCreate);
				}
				catch (Exception ex)
				{
					ExceptionHandlingPolicy.LogException(ex);
				}
			}
			// If this save fails, the transaction is not committed and the earlier delete is
			// rolled back.
			InfoBaseEntities.SaveChanges();
			// Reached only when both saves succeed; if an exception skips it, disposing the
			// transaction undoes the deletes as well.
			transaction.Commit();
			}
			}
			finally
			{
				// A connection that was already open when the method was called stays open.
				if (!wasOpen)
				{
					InfoBaseEntities.Connection.Close();
				}
			}
		}
	}
}
