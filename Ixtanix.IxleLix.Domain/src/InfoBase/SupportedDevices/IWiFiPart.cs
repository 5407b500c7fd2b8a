/*
 * A wireless device part listing the hot spot modes it supports.
 */
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{

    public interface IWiFiPart : IDevicePart
    {
        IEnumerable<HotSpotMode> SupportedWiFiHotSpotModes { get; }
    }
}
