using System.Linq;
using Ixtanix.IxleLix.Domain.Model.Infos;
using Ixtanix.IxleLix.Domain.Services.Updating;
using Ixtanix.IxleLix.Domain.Services.Updating.Updates;
using StructureMap;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Updating
{
	public class UpdatingScenarioModel : ConfigurationScenarioModelBase
	{
		private UpdatingScenarioErrorAndInfoMessages mErrorAndInfoMessages;
		private bool mIsNewVersionAnnouncementHasBeenShown;

		public bool IsNewVersionAnnouncementHasBeenShown
		{
			get { return mIsNewVersionAnnouncementHasBeenShown; }
			set { mIsNewVersionAnnouncementHasBeenShown = value; }
		}

		/// <summary>
		/// Fetched from the container on every access rather than cached.
		/// </summary>
		public UpdateService UpdateService
		{
			get
			{
				return ObjectFactory.GetInstance<UpdateService>();
			}
		}

		public UpdatingScenarioErrorAndInfoMessages ErrorAndInfoMessages
		{
			get
			{
				if (mErrorAndInfoMessages == null)
				{
					mErrorAndInfoMessages = new UpdatingScenarioErrorAndInfoMessages();
				}

				return mErrorAndInfoMessages;
			}
		}

		/// <summary>
		/// True only for a downloaded install-IxleLix update that is not installed, or whose
		/// install was canceled or failed.
		/// </summary>
		public bool IsIxleLixUpdateToInstallExist()
		{
			var ixleLixUpdate = UpdateService.PendingUpdates.FirstOrDefault(aItem => aItem.ActionName == UpdateService.InstallActions.InstallIxleLix);

			bool result = false;
			if (ixleLixUpdate != null)
			{
				bool isDownloaded = ixleLixUpdate.DownloadState == UpdateDownloadState.Downloaded;
				bool isNotInstalledYes = (ixleLixUpdate.InstallState == UpdateInstallState.NotInstalled) || 
					(ixleLixUpdate.InstallState == UpdateInstallState.InstallCanceled) || 
					(ixleLixUpdate.InstallState == UpdateInstallState.InstallError);
				result = isDownloaded && isNotInstalledYes;
			}

			return result;
		}

		/// <summary>
		/// Returns true only when every pending update is in the Installed state, and true for an
		/// empty list.
		/// </summary>
		public bool CheckAllUpdatesSuccessfullyInstalled()
		{
			bool result = UpdateService.PendingUpdates.All(aItem => aItem.InstallState == UpdateInstallState.Installed);

			return result;
		}
	}
}
