/*
 * Adds two info messages, about an unsupported device and an unsupported firmware, to the common
 * message set. Each getter passes an id from ErrorInfos.ApplicationWorkflow to the inherited
 * GetError, so these messages are built the same way as the common ones.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    /// <summary>
    /// Defines application workflow variant of error and info messages. 
    /// </summary>
    public class ApplicationWorkflowErrorAndInfoMessages : CommonErrorMessages
    {
        #region 1. Appliacation Workflow Specific Error and info Messages

        public ErrorInfo InfoUnsupportedDeviceFirmware
        {
            get { return GetError(ErrorInfos.ApplicationWorkflow.InfoUnsupportedDeviceFirmware); }
        }

        public ErrorInfo InfoUnsupportedDevice
        {
            get { return GetError(ErrorInfos.ApplicationWorkflow.InfoUnsupportedDevice); }
        }
           
        #endregion
    }
}
