/*
 * Holds at most one message per configuration scenario that failed inspection. The dictionary is
 * created on first access, and the details count as valid only while it is empty.
 */
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.DeviceResolve
{
    public class InspectionDetails
    {
        private IDictionary<ConfigurationScenarioType, string> mMessages;
        public IDictionary<ConfigurationScenarioType, string> Messages
        {
            get
            {
                if (mMessages == null)
                {
                    mMessages = new Dictionary<ConfigurationScenarioType, string>();
                }
                return mMessages;
            }
        }

        public bool IsValid
        {
            get { return Messages.Count == 0; }
        }
    }
}
