using System.Workflow.Activities;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// Represents certain device port
    /// (exists both on the device back panel and 
    /// in the Ixlelix information database).
    /// </summary>
    public interface IDevicePort
    {
        /// <summary>
        /// Id that port mappings use to refer to this port, kept apart from the title the user sees
        /// on the box.
        /// </summary>
        string MappingPortId { get; set; }

        /// <summary>
        /// Port title that user sees on device OnBox.
        /// </summary>
        string OnBoxTitle { get; set; }

        /// <summary>
        /// Represents type of device port.
        /// </summary>
        DevicePortType DevicePortType { get; }

        /// <summary>
        /// Path data that describes port location 
        /// at the back panel of a device 
        /// (scaled to the range (0,0 ; 550,105)).
        /// </summary>
        string OnBackPanelPathData { get; set; }
    }
}
