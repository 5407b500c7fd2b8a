using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// Represents device 
    /// that could be connected
    /// and configured by IxleLix.
    /// </summary>
    public interface ISupportedDevice
    {
        /// <summary>
        /// Device unique identifier.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Device name that is applied by hardware developers.
        /// </summary>
        string OfficialName { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Front panel image for the device.
        /// </summary>
        IFile ImageFile { get; }

        /// <summary>
        /// Back panel image for the device.
        /// </summary>
        IFile BackPanelImageFile { get; }

        /// <summary>
        /// Product model strings that map to this device; the repository finds devices by these
        /// values.
        /// </summary>
        IEnumerable<string> ProductModels { get; }

        /// <summary>
        /// Physical ports on the back panel, each mapped by its MappingPortId.
        /// </summary>
        IEnumerable<IDevicePort> DevicePorts { get; }

        /// <summary>
        /// Contains mappings between Firmware Version (for example "ZyNOS 4.0")
        /// and particular device parameters such as FlowPath, Prefixes.
        /// </summary>
        IEnumerable<IFirmwareInfo> Firmwares { get; }

        /// <summary>
        /// Determines list of firmware updates that are NOT forwarded by device.
        /// </summary>
        /// <remarks>
        /// User have to be notified in case he/she tries to update a device from
        /// listed firmware version to the version forwarding from which is disabled.
        /// </remarks>
        IEnumerable<IUnsupportedFirmwareUpdate> UnsupportedFirmwareUpdates { get; }

        /// <summary>
        /// Picks the firmware entry whose SupportedVersions include the given version string.
        /// </summary>
        IFirmwareInfo GetFirmwareInfo(string aFirmwareVersion);
    }
}
