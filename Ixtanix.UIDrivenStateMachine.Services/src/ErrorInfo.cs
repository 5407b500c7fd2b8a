/*
 * Carries an error identifier with an optional parameter, both fixed at construction.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;

    public class ErrorInfo
    {
        public ErrorInfo(string aErrorId)
            : this(aErrorId, null)
        { }

        public ErrorInfo(string aErrorId, object aParameter)
        {
            // Empty ids are rejected too, still with ArgumentNullException; the one-argument
            // constructor passes a null parameter.
            if (string.IsNullOrEmpty(aErrorId))
            {
                throw new ArgumentNullException("aErrorId");
            }

            this.ErrorId = aErrorId;
            this.Parameter = aParameter;
        }

        public string ErrorId { get; private set; }
        public object Parameter { get; private set; }
    }
}
