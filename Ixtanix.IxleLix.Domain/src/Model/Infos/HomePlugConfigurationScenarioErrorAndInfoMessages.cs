/*
 * Exposes the three HomePlug errors shown during the scenario as properties. Each getter passes an
 * identifier from ErrorInfos.HomePlug to the overriding GetError, so every read builds a fresh
 * ErrorInfo.
 */
namespace Ixtanix.IxleLix.Domain.Model.Infos
{
	using Ixtanix.UIDrivenStateMachine.Services;    

    /// <summary>
    /// Сообщения об ошибках и информационные сообщения, отображаемые во время работы сценария конфигурирования PLC-сети через PLC-линию.
    /// </summary>
    public class HomePlugConfigurationScenarioErrorAndInfoMessages : CommonErrorMessages
    {
    	#region properties

		public ErrorInfo Err059HomePlugDAKRegistrationFailed
		{
			get { return GetError(ErrorInfos.HomePlug.Err059HomePlugDAKRegistrationFailed); }
		}

		public ErrorInfo HomePlugTurnedOff
		{
			get { return GetError(ErrorInfos.HomePlug.HomePlugTurnedOff); }
		}

		public ErrorInfo HomePlugEncryptButtonHasBeenUsed
		{
			get { return GetError(ErrorInfos.HomePlug.HomePlugEncryptButtonHasBeenUsed); }
		}

		#endregion

		#region private methods

		/// <summary>
		/// Overrides the base lookup: only the id is wrapped, and the details object is always left
		/// null.
		/// </summary>
		internal override ErrorInfo GetError(string aId)
        {
            ErrorDetailsObject errorDetailsObject = null;
            ErrorInfo errorInfo = new ErrorInfo(aId, errorDetailsObject);
            return errorInfo;
        }

        #endregion
    }
}
