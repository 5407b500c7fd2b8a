/*
 * Adds the Wi-Fi hot spot failure message to the common set, resolved through GetError on each
 * read.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class WiFiHotSpotConfigurationErrorMessages : CommonErrorMessages
    {
        public ErrorInfo WiFiHotSpotConfigurationFailed
        {
            get { return GetError(ErrorInfos.WiFiHotSpot.WiFiHotSpotConfigurationFailed); }
        }
    }
}
