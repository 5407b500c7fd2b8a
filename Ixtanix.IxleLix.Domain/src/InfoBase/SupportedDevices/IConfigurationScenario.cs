namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// Represent service provisioning (Internet/IPTV) options
    /// supported by a device interface.
    /// </summary>
    public interface IConfigurationScenario
    {
        /// <summary>
        /// Get the key of the state machine that contains device 
        /// service activation (Internet/IPTV) logic.
        /// </summary>
        string WorkflowKey { get; }
        /// <summary>
        /// Get supported configuration scenario type.
        /// </summary>
        ConfigurationScenarioType ConfigurationScenarioType { get; }

        /// <summary>
        /// Contains formatted information about what configuration steps
        /// are not complete in order to enable this service.
        /// </summary>
        string ConfigurationProblems { get; set; }
    }
}
