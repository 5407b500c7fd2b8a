/*
 * Exposes a fixed set of ADSL scenario errors and info messages as properties, each built on
 * demand by the GetError in this class from an identifier in ErrorInfos.Adsl. Every ErrorInfo it
 * returns carries an ErrorDetailsObject that wraps the scenario model given to the constructor,
 * together with the key QuickInfoAdslErrorDetailsViewModel. Nothing is cached: each property read
 * creates new objects, and all of them refer to the same model.
 */
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class InternetThroughADSLScenarioErrorMessages : CommonErrorMessages
    {
        private InternetThroughADSLScenarioModel mScenarioModel;

        /// <summary>
        /// No null check is made, so a null model is passed on into every details object built
        /// later.
        /// </summary>
        public InternetThroughADSLScenarioErrorMessages(InternetThroughADSLScenarioModel aScenarioModel)
        {
            ScenarioModel = aScenarioModel;
        }

        /// <summary>
        /// With the GetError in this class, each read returns a new ErrorInfo, so two reads give
        /// distinct instances with the same identifier.
        /// </summary>
        public ErrorInfo Err018AdslLineIsNotStable
        {
            get { return GetError(ErrorInfos.Adsl.Err018AdslLineIsNotStable); }
        }

        public ErrorInfo Err019AdslLineIsDownAfterRetries
        {
            get { return GetError(ErrorInfos.Adsl.Err019AdslLineIsDownAfterRetries); }
        }
        public ErrorInfo Err025AdslInternetConnectionFailed
        {
            get { return GetError(ErrorInfos.Adsl.Err025AdslInternetConnectionFailed); }
        }
        public ErrorInfo Err027AdslLineIsDown
        {
            get { return GetError(ErrorInfos.Adsl.Err027AdslLineIsDown); }
        }
        public ErrorInfo Err028AdslHasBeenDisconnected
        {
            get { return GetError(ErrorInfos.Adsl.Err028AdslHasBeenDisconnected); }
        }
        public ErrorInfo Err053DeviceDNSError
        {
            get { return GetError(ErrorInfos.Adsl.Err053DeviceDNSError); }
        }
        public ErrorInfo Err054DeviceNoInternetAccess
        {
            get { return GetError(ErrorInfos.Adsl.Err054DeviceNoInternetAccess); }
        }
        public ErrorInfo Err071LocalhostDNSError
        {
            get { return GetError(ErrorInfos.Adsl.Err071LocalhostDNSError); }
        }
        public ErrorInfo Err072LocalhostNoInternetAccess
        {
            get { return GetError(ErrorInfos.Adsl.Err072LocalhostNoInternetAccess); }
        }
        public ErrorInfo Err155AdslNoPvcConfigFound
        {
            get { return GetError(ErrorInfos.Adsl.Err155AdslNoPvcConfigFound); }
        }
        public ErrorInfo Err678AdslPppTunnelDialFailed
        {
            get { return GetError(ErrorInfos.Adsl.Err678AdslPppTunnelDialFailed); }
        }

        /// <summary>
        /// The 678-numbered properties map to three different identifiers, so callers must choose
        /// the variant that matches the failure.
        /// </summary>
        public ErrorInfo Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIP
        {
            get { return GetError(ErrorInfos.Adsl.Err678AdslEnetEncapVPIVCIOrIPIncorrectStaticIP); }
        }

        public ErrorInfo Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIP
        {
            get { return GetError(ErrorInfos.Adsl.Err678AdslEnetEncapVPIVCIOrIPIncorrectDynamicIP); }
        }

        public ErrorInfo Err735AuthServerRefusedIPAddress
        {
            get { return GetError(ErrorInfos.Adsl.Err735AuthServerRefusedIPAddress); }
        }

        /// <summary>
        /// The Info entries go through the same GetError path and get the same details object as
        /// the errors.
        /// </summary>
        public ErrorInfo InfoAdslPlugInCableMessage
        {
            get { return GetError(ErrorInfos.Adsl.InfoAdslPlugInCableMessage); }
        }

        public ErrorInfo InfoAdslPlugOutCableMessage
        {
            get { return GetError(ErrorInfos.Adsl.InfoAdslPlugOutCableMessage); }
        }

        /// <summary>
        /// Does not call the base implementation. The identifier goes through unchanged, and the
        /// details object binds the scenario model to the details view model key. For example,
        /// reading Err027AdslLineIsDown yields an ErrorInfo with that identifier and this class's
        /// model.
        /// </summary>
        internal override ErrorInfo GetError(string aId)
        {
            ErrorDetailsObject errObj = new ErrorDetailsObject(ScenarioModel, "QuickInfoAdslErrorDetailsViewModel");
            ErrorInfo info = new ErrorInfo(aId, errObj);
            return info;
        }

        /// <summary>
        /// Set only from the constructor, so the model stays the same for the life of the instance.
        /// </summary>
        private InternetThroughADSLScenarioModel ScenarioModel
        {
            get { return mScenarioModel; }
            set { mScenarioModel = value; }
        }
    }
}
