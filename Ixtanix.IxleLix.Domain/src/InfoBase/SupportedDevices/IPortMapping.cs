using System.Workflow.Activities;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// Represents single port mapping
    /// (user applied or default).
    /// </summary>
    public interface IPortMapping
    {
        /// <summary>
        /// Gets the ADSL part.
        /// </summary>
        /// <value>The ADSL part.</value>
        IAdslPart AdslPart{ get; }

        /// <summary>
        /// Device port associated with the mapping.
        /// </summary>
        IDevicePort DevicePort { get; }

        /// <summary>
        /// Indicates whether port is included into the 
        /// logically-bounded port group.
        /// </summary>
        string PortGroup { get; }

        /// <summary>
        /// Index of the ADSL part in case
        /// <see cref="PortGroup"/> is set.
        /// </summary>
        int? PortGroupSubIndex { get; }

        /// <summary>
        /// User can't unmap this port, if setting is true.
        /// </summary>
        bool DisallowUserMapping { get; }
    }
}
