namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// One named setting of a device part, stored as text so any parameter type fits.
    /// </summary>
    public interface IDevicePartParameter
    {
        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        /// <value>The name of the parameter.</value>
        string Name { get; }

        /// <summary>
        /// Gets the value of the parameter.
        /// </summary>
        /// <value>The value of the parameter.</value>
        string Value { get; }

    }
}
