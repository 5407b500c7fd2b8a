/*
 * A device part that also exposes the WAN bridges it carries.
 */
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    public interface IEthernetWanPart : IDevicePart
    {

        IEnumerable<IWanBridge> WanBridges { get; }
    }
}
