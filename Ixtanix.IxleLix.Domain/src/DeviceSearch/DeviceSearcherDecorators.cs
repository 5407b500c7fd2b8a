/*
 * Defines how deep a device search goes, with fixed numeric values, and the states a searcher
 * passes through while searching or rolling back.
 */
using System.Windows;
using System.Windows.Threading;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.Infos;
using Ixtanix.IxleLix.Domain.Services.Networking;

namespace Ixtanix.IxleLix.Domain.DeviceSearch
{
	public enum DeviceSearchMode
	{
		FastRaw = 0,
		Fast = 1,
		Full = 2,
	}

	public enum DeviceSearcherState
	{
		Idle,
		Searching,
		RollingBack,
		SearchFinished,
		RollbackFinished
	}
}
