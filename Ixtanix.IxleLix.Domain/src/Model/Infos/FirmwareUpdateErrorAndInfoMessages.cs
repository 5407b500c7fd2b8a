/*
 * Adds the firmware-update messages to the common set. Unlike the other message classes, it passes
 * string literals to GetError instead of constants from ErrorInfos. Each id is spelled the same as
 * its property, but renaming a property does not change the id it requests.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class FirmwareUpdateErrorAndInfoMessages : CommonErrorMessages
    {
        #region Firmware Update Specific

        public ErrorInfo InfoFirmwareUpdatedSuccessfully
        {
            get { return GetError("InfoFirmwareUpdatedSuccessfully"); }
        }

        public ErrorInfo InfoFirmwareUpdateReadyToStart
        {
            get { return GetError("InfoFirmwareUpdateReadyToStart"); }
        }

        public ErrorInfo Err972ErrorWhileInstallingFirmware
        {
            get { return GetError("Err972ErrorWhileInstallingFirmware"); }
        }
        
        public ErrorInfo Err974FirmwareUploadedButDeviceFirmwareNotUpdated
        {
            get { return GetError("Err974FirmwareUploadedButDeviceFirmwareNotUpdated"); }
        } 
        #endregion
    }
}
