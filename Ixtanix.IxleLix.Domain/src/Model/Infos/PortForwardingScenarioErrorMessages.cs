/*
 * Adds one port-forwarding error to the inherited common messages, resolved through GetError each
 * time the property is read.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class PortForwardingScenarioErrorMessages : CommonErrorMessages
    {
        public ErrorInfo Err091CurrentDevicePortForwardingConfigIsIncorrect
        {
            get { return GetError(ErrorInfos.PortForwarding.Err091CurrentDevicePortForwardingConfigIsIncorrect); }
        }
    }
}
