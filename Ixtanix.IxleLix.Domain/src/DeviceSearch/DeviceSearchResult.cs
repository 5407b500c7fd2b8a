/*
 * Enumerates the outcomes of a device search: success, an unknown error, or a specific adapter,
 * cable or discovery failure.
 */
using Ixtanix.IxleLix.Domain.Services.Networking;

namespace Ixtanix.IxleLix.Domain.DeviceSearch
{
	public enum DeviceSearchResult
	{
		None,
		Succeeded,
		UnknownError,
		AdapterNotPresent,
		CableNotConnected,
		DevicesNotFound,
		AllAdaptersDisabled,
	}
}
