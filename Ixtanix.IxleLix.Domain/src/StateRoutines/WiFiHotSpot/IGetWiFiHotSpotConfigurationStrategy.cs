/*
 * Strategy for reading Wi-Fi hot spot settings through a command factory and telnet client; it
 * returns void, so results go into the passed configuration.
 */
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot
{
    public interface IGetWiFiHotSpotConfigurationStrategy
    {
        void GetWiFiHotSpotConfiguration(WiFiHotSpotConfiguration aWiFiHotSpotConfiguration,
                                                ICommandFactory aCommandFactory, ITelnetClient aTelnetClient);
    }
}
