/*
 * Adds three set-top-box mapping messages to the common message set: a success, an error and a
 * turned-off notice. Each takes its id from ErrorInfos.SetTopBoxMapping and is built by the
 * inherited GetError, like the other messages.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class EthernetSetTopBoxMappingScenarioErrorMessages : CommonErrorMessages
    {
        public ErrorInfo SetTopBoxMappingEthernetWanSuccess
        {
            get { return GetError(ErrorInfos.SetTopBoxMapping.SetTopBoxMappingEthernetWanSuccess); }
        }

        public ErrorInfo SetTopBoxMappingEthernetWanError
        {
            get { return GetError(ErrorInfos.SetTopBoxMapping.SetTopBoxMappingEthernetWanError); }
        }

        public ErrorInfo InfoSetTopBoxMappingTurnedOff
        {
            get { return GetError(ErrorInfos.SetTopBoxMapping.InfoSetTopBoxMappingTurnedOff); }
        }
    }
}
