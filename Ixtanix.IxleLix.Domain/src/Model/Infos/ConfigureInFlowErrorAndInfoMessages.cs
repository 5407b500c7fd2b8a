/*
 * Adds two info messages, for an unsecured HomePlug link and an unsecured WiFi network, to the
 * common message set. Both take their ids from ErrorInfos.ConfigureInFlow and go through the
 * inherited GetError.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    /// <summary>
    /// Defines configure-in flow variant of error and info messages. 
    /// </summary>
    public class ConfigureInFlowErrorAndInfoMessages : CommonErrorMessages
    {
        #region 1. Configure-In Flow Specific Error and info Messages

        public ErrorInfo InfoUnsecuredHomePlug
        {
            get { return GetError(ErrorInfos.ConfigureInFlow.InfoUnsecuredHomePlug); }
        }

        public ErrorInfo InfoUnsecuredWiFi
        {
            get { return GetError(ErrorInfos.ConfigureInFlow.InfoUnsecuredWiFi); }       
        }
    
        #endregion
    }
}
