/*
 * Exposes the five updating-scenario keys as ErrorInfo properties on top of the inherited common
 * messages. Each getter calls GetError afresh, so nothing is cached here and the object returned
 * depends on what GetError does for that key.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class UpdatingScenarioErrorAndInfoMessages : CommonErrorMessages
    {
        public ErrorInfo ApplicationRestartRequired
        {
            get { return GetError(ErrorInfos.Updating.ApplicationRestartRequired); }
        }

        public ErrorInfo UpdatesWereSuccessfullyInstalled
        {
            get { return GetError(ErrorInfos.Updating.UpdatesWereSuccessfullyInstalled); }
        }

        public ErrorInfo Err971ErrorWhileInstallingUpdates
        {
            get { return GetError(ErrorInfos.Updating.Err971ErrorWhileInstallingUpdates); }
        }

        public ErrorInfo Err973ErrorWhileDownloadingUpdates
        {
            get { return GetError(ErrorInfos.Updating.Err973ErrorWhileDownloadingUpdates); }
        }

        public ErrorInfo ProcessUpdates
        {
            get { return GetError(ErrorInfos.Updating.ProcessUpdates); }
        }
    }
}
