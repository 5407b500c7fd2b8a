/*
 * Contract for a device cache that exposes devices as an observable collection and offers clear
 * and save operations.
 */
using System.Collections.ObjectModel;
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache
{
	public interface IDeviceCache
	{
		ObservableCollection<NetworkDevice> Devices
		{
			get;
		}

		void ClearDevices();

		void SaveDevices();
	}
}
