/*
 * Data holder for a port forwarding rule: device name, application name resource ID and port
 * range.
 */
namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative
{
    public class PortForwardingRuleTemplate
    {
        public string NameInDevice { get; set; }
        public string ApplicationNameResID { get; set; }
        public Parsing.Int32Range Ports { get; set; }
    }
}
