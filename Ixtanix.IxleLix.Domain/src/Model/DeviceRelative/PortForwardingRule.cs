/*
 * Holds one port-forwarding entry: the rule's name on the device, a port range and a target IP
 * address. It is a plain mutable holder whose properties store whatever is assigned to them, with
 * no checks.
 */
using System.Net;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative
{
    public class PortForwardingRule
    {
        ///
        ///  Имя правила в устройстве 
        ///
        private string _nameInDevice;

        private Int32Range _ports;

        private IPAddress _ipAddress;

        public string NameInDevice
        {
            get { return _nameInDevice; }
            set { _nameInDevice = value; }
        }

        public Int32Range Ports
        {
            get { return _ports; }
            set { _ports = value; }
        }

        public IPAddress IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
    }
}
