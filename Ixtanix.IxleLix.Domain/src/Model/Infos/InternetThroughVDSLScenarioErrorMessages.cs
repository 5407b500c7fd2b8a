/*
 * Adds VDSL scenario messages, taken from ErrorInfos.Adsl and built through the inherited
 * GetError, to the common message set. It also keeps the scenario model it was created with.
 */
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class InternetThroughVDSLScenarioErrorMessages : CommonErrorMessages
    {
        /// <summary>
        /// The model is stored without a null check, and no parameterless constructor is declared,
        /// so every instance needs one passed in.
        /// </summary>
        public InternetThroughVDSLScenarioErrorMessages(InternetThroughVDSLScenarioModel scenarioModel)
        {
            ScenarioModel = scenarioModel;
        }

        #region Adsl Scenario specific messages
        
        public ErrorInfo Err071LocalhostDNSError
        {
            get { return GetError(ErrorInfos.Adsl.Err071LocalhostDNSError); }
        }

        public ErrorInfo Err072LocalhostNoInternetAccess
        {
            get { return GetError(ErrorInfos.Adsl.Err072LocalhostNoInternetAccess); }
        }

        private InternetThroughVDSLScenarioModel ScenarioModel { get; set; }

        #endregion     
    }
}
