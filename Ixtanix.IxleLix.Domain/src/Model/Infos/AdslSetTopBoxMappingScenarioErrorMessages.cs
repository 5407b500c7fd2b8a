/*
 * Exposes the error infos of the ADSL set-top-box mapping scenario as properties. Each getter
 * passes its ErrorInfos.SetTopBoxMapping key to GetError, inherited from CommonErrorMessages, and
 * returns what that gives.
 */
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos {
  public class AdslSetTopBoxMappingScenarioErrorMessages : CommonErrorMessages {

    public ErrorInfo Err084AdslSetTopBoxMappingNoRequiredPVC {
      get { return GetError(ErrorInfos.SetTopBoxMapping.Err084AdslSetTopBoxMappingNoRequiredPVC); }
    }

    public ErrorInfo Err085DeviceDoesntSupportPVCMapping {
      get { return GetError(ErrorInfos.SetTopBoxMapping.Err085DeviceDoesntSupportPVCMapping); }
    }

    public ErrorInfo Err086ProviderDoesntProvideIPTVService {
      get { return GetError(ErrorInfos.SetTopBoxMapping.Err086ProviderDoesntProvideIPTVService); }
    }
  }  /* end of not-generated class */
} /* end of ns */
