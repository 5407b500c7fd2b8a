/*
 * Exposes a fixed set of common error and info messages as read-only properties. Each getter
 * passes a fixed id from ErrorInfos.Common to GetError, which by default wraps that id in a new
 * ErrorInfo. Nothing is cached, so every read builds a new object. Scenario-specific subclasses
 * add their own properties through the same GetError, so all messages share one construction path.
 */
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class CommonErrorMessages
    {
        public ErrorInfo Err016CanNotGetDeviceInformation
        {
            get { return GetError(ErrorInfos.Common.Err016CanNotGetDeviceInformation); }
        }
        public ErrorInfo Err022TelnetDeviceConnectionFailed
        {
            get { return GetError(ErrorInfos.Common.Err022TelnetDeviceConnectionFailed); }
        }
        public ErrorInfo Err026DeviceNotFound
        {
            get { return GetError(ErrorInfos.Common.Err026DeviceNotFound); }
        }
        public ErrorInfo Err031AllAdaptersDisabled
        {
            get { return GetError(ErrorInfos.Common.Err031AllAdaptersDisabled); }
        }

        public ErrorInfo Err032EthernetAdapterNotPresent
        {
            get { return GetError(ErrorInfos.Common.Err032EthernetAdapterNotPresent); }
        }
        public ErrorInfo Err033NetworkCableIsNotConnected
        {
            get { return GetError(ErrorInfos.Common.Err033NetworkCableIsNotConnected); }       
        }
        public ErrorInfo Err040WanCableNotConnected
        {
            get { return GetError(ErrorInfos.Common.Err040WanCableNotConnected); }
        }
        public ErrorInfo Err049ConnectionFailed
        {
            get { return GetError(ErrorInfos.Common.Err049ConnectionFailed); }
        }
        public ErrorInfo Err060DnsLookupErrorOnComputer
        {
            get { return GetError(ErrorInfos.Common.Err060DnsLookupErrorOnComputer); }
        }
        public ErrorInfo Err061ConnectionErrorCausedByProvider
        {
            get { return GetError(ErrorInfos.Common.Err061ConnectionErrorCausedByProvider); }
        }
        public ErrorInfo Err062ConnectionErrorCausedByDevice
        {
            get { return GetError(ErrorInfos.Common.Err062ConnectionErrorCausedByDevice); }
        }
        public ErrorInfo Err063DnsLookupErrorOnDevice
        {
            get { return GetError(ErrorInfos.Common.Err063DnsLookupErrorOnDevice); }
        }
        public ErrorInfo Err064DeviceRoutingError
        {
            get { return GetError(ErrorInfos.Common.Err064DeviceRoutingError); }
        }
        public ErrorInfo Err691InvalidCredentials
        {
            get { return GetError(ErrorInfos.Common.Err691InvalidCredentials); }
        }
        public ErrorInfo Err734AuthenticationServerError
        {
            get { return GetError(ErrorInfos.Common.Err734AuthenticationServerError); }
        }
        public ErrorInfo Err900UnknownError
        {
            get { return GetError(ErrorInfos.Common.Err900UnknownError); }
        }

        public ErrorInfo Err901NoWorkflowBranch
        {
            get { return GetError(ErrorInfos.Common.Err901NoWorkflowBranch); }
        }

        public ErrorInfo Err902StateRoutineExceptionBeforeWorkflowTermination
        {
            get { return GetError(ErrorInfos.Common.Err902StateRoutineExceptionBeforeWorkflowTermination); }
        }

        public ErrorInfo Err903ExceptionLeadedToWorkflowTermination
        {
            get { return GetError(ErrorInfos.Common.Err903ExceptionLeadedToWorkflowTermination); }
        }

        /// <summary>
        /// The introduction text goes through GetError as well, so it comes back as an ErrorInfo
        /// just like the errors.
        /// </summary>
        public ErrorInfo IntroductionMessage
        {
            get { return GetError(ErrorInfos.Common.IntroductionMessage); }
        }

        /// <summary>
        /// Two reads of the same property return distinct ErrorInfo objects with the same id. Being
        /// internal virtual, this can be overridden only by classes in the same assembly. An
        /// override changes how every property here and in the subclasses is built.
        /// </summary>
        virtual internal ErrorInfo GetError(string aId)
        {
            return new ErrorInfo(aId);
        }
    }
}
