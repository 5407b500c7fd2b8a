/*
 * Holds a custom firewall service read from device data (its index, name, type and port range) and
 * lets callers ask IsValid whether the entry is usable.
 */
namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing
{
    public class FirewallCustomService
    {
        private int index;
        private string name;
        private string type;
        private Int32Range ports;

        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public Int32Range Ports
        {
            get
            {
                return this.ports;
            }
            set
            {
                this.ports = value;
            }
        }

        public bool IsValid()
        {
            // A null or empty name makes the entry invalid; Type and Index are never checked.
            if (string.IsNullOrEmpty(this.Name))
                return false;
             // Both ends must be at least 1 and the range must not be reversed: 80..80 and
             // 1000..2000 pass, while 0..80 and 2000..1000 fail.
             if (!(this.Ports.Start >= 1 && this.Ports.Finish >= 1 && this.Ports.Start <= this.Ports.Finish)) 
                return false;
            return true;
        }
    }
}
