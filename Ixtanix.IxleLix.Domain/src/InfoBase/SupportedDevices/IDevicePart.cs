using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// Represents certain functional device block.
    /// </summary>
    /// <remarks>
    /// Could be typed with device part type 
    /// (such as <see cref="DevicePartType.WLAN80211N"/>
    /// or <see cref="DevicePartType.WLAN80211BG"/>
    /// provided that device supports both with one board.
    /// </remarks>
    public interface IDevicePart
    {
        /// <summary>
        /// Get device part parameter value by name.
        /// </summary>
        /// <param name="aParameterName">Parameter name (for example - "MaxDownstreamRate").</param>
        string this[string aParameterName] { get; }

        /// <summary>
        /// Get device part type.
        /// </summary>
        DevicePartType DevicePartType { get; }

        /// <summary>
        /// Parameters of this block as name/value pairs; the string indexer above looks values up
        /// by these names, so a name should appear at most once per part.
        /// </summary>
        IEnumerable<IDevicePartParameter> DevicePartParameters { get; }

    }
}
