/*
 * Presents one port forwarding rule for display, exposing its port range and target IP address as
 * text and an application name. The name is worked out once in the constructor by matching the
 * rule's device-side name against the supplied templates, so it is not updated if the rule or
 * templates change later.
 */
using System.Linq;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Core.ViewModels.PortForwarding
{
	public class PortForwardingItemViewModel : ViewModelBase
    {
		private const string cPortRangeFormatString = "{0} - {1}";

        #region Constructors

        public PortForwardingItemViewModel(PortForwardingRule aRule, IList<PortForwardingRuleTemplate> aAvailableTemplates)
        {
            AvailableTemplates = aAvailableTemplates;
            PortForwardingRule = aRule;
            // Runs last because it reads both AvailableTemplates and PortForwardingRule.
            SetApplicationName();
        }

        #endregion

        #region Public Members

        #region Properties

		public string ApplicationName { get; set; }

        public string Ports
        {
            get
            {
                // A range whose start equals its finish, such as 80 to 80, shows as "80"; 8000 to
                // 8010 shows as "8000 - 8010".
                string ports = (PortForwardingRule.Ports.Start == PortForwardingRule.Ports.Finish) ? PortForwardingRule.Ports.Start.ToString() : string.Format(cPortRangeFormatString, PortForwardingRule.Ports.Start, PortForwardingRule.Ports.Finish);
                return ports;
            }
        }

        #endregion

        #endregion

        #region Private Members

        #region Properties

        private IList<PortForwardingRuleTemplate> AvailableTemplates { get; set; }

	    #endregion
	
		#endregion

        public string TargetNode
        {
            get
            {
                return PortForwardingRule.IPAddress.ToString();
            }
        }


        public PortForwardingRule PortForwardingRule { get; private set; }

	    #region Methods

        private void SetApplicationName()
        {
            // SingleOrDefault gives null when no template matches and throws if two or more
            // templates share the same NameInDevice.
            PortForwardingRuleTemplate correspondingTemplate = AvailableTemplates.SingleOrDefault(aEntry => aEntry.NameInDevice == PortForwardingRule.NameInDevice);

            if (correspondingTemplate == null)
            {
                // With no matching template, the raw device-side name is shown as is.
                ApplicationName = PortForwardingRule.NameInDevice;
            }
            else
            {
                ApplicationName = correspondingTemplate.ApplicationNameResID.GetNonLocalizableResOrOriginalString();
            }
        }

        #endregion
	
	}

}
