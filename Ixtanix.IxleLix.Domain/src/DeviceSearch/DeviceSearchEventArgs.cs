using System;

namespace Ixtanix.IxleLix.Domain.DeviceSearch
{
	/// <summary>
	/// Result of a finished device search; the found devices are in <see cref="DeviceSearcher.FoundNodes"/>.
	/// </summary>
	public class DeviceSearchEventArgs : EventArgs
	{
		public DeviceSearchEventArgs(DeviceSearchResult aResult)
		{
			Result = aResult;
		}

		public DeviceSearchResult Result { get; private set; }
	}
}
