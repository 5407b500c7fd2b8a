/*
 * Adds the Ethernet WAN messages to the inherited common set; each getter calls GetError on every
 * read, and the success message resolves through the same key as the Common one.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public  class EthernetWanErrorMessages : CommonErrorMessages
    {
        public ErrorInfo Err768NetworkAddressNotAssigned
        {
            get { return GetError(ErrorInfos.EthernetWan.Err768NetworkAddressNotAssigned); }
        }
        
        public ErrorInfo InternetConnectionSuccessfullyConfigured
        {
            get { return GetError(ErrorInfos.EthernetWan.InternetConnectionSuccessfullyConfigured); }
        }
    }
}
