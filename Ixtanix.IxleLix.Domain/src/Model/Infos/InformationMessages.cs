/*
 * Gives informational messages as ErrorInfo properties, each fetched through the inherited
 * GetError with a key from ErrorInfos.Common.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    /// <summary>
    /// Each getter calls GetError on every access; the class holds no fields of its own.
    /// </summary>
    public class InformationMessages : CommonErrorMessages
    {
        public ErrorInfo ConfigurationSuccessfullyFinished
        {
            get { return GetError(ErrorInfos.Common.ConfigurationSuccessfullyFinished); }
        }

        public ErrorInfo InternetConnectionSuccessfullyConfigured
        {
            get { return GetError(ErrorInfos.Common.InternetConnectionSuccessfullyConfigured); }
        }

        public ErrorInfo PreparedToConfigure
        {
            get { return GetError(ErrorInfos.Common.PreparedToConfigure); }
        }

        public ErrorInfo InternetHasAlreadyBeenConfigured
        {
            get { return GetError(ErrorInfos.Common.InternetHasAlreadyBeenConfigured); }
        }

    }
}
