/*
 * Describes one firmware of a device: its command factory id, the version strings it covers, its
 * functional parts and its configuration scenarios; GetDevicePart picks a part by interface type.
 */
using System;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    public interface IFirmwareInfo
    {
        string Name { get; set; }
        Guid CommandFactoryId { get; set; }
        IEnumerable<string> SupportedVersions { get; }
        IEnumerable<IDevicePart> DeviceParts { get; }
        IEnumerable<IConfigurationScenario> ConfigurationScenarios { get; }
        T GetDevicePart<T>() where T: IDevicePart;
    }
}
