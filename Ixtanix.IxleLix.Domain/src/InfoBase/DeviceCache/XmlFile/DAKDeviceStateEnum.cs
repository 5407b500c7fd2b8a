/*
 * Enumerates whether a cached device is online, offline or unknown.
 */
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile
{
	public enum DAKDeviceStateEnum
	{
		Online,
		Offline,
		Unknown,
	}
}
