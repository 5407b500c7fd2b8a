/*
 * Serves as one in-memory device part for tests, implementing the ADSL, WiFi, Ethernet WAN, VDSL
 * and HomePlug part interfaces at once. Tests fill Parameters, and both the indexer and
 * DevicePartParameters read that dictionary, so a value added there shows up through either. The
 * list properties start as empty arrays and can be replaced.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtanix.IxleLix.Domain.InfoBase.Common;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace IxleLix.Tests.TestDoubles
{
    /// <summary>
    /// A device part of any kind, held in memory: parameters by name and the lists the
    /// configurations read.
    /// </summary>
    public class FakeDevicePart : IAdslPart, IWiFiPart, IEthernetWanPart, IVdslPart, IHomePlugPart
    {
        public readonly Dictionary<string, string> Parameters = new Dictionary<string, string>();

        public string this[string aParameterName]
        {
            // A missing name yields null instead of throwing KeyNotFoundException.
            get { return Parameters.TryGetValue(aParameterName, out string lValue) ? lValue : null; }
        }

        public DevicePartType DevicePartType { get; set; }

        public IEnumerable<IDevicePartParameter> DevicePartParameters
        {
            // A new sequence is built from the dictionary on each enumeration, so later changes to
            // Parameters are seen. Names are unique because they are dictionary keys.
            get { return Parameters.Select(aPair => (IDevicePartParameter)new Parameter { Name = aPair.Key, Value = aPair.Value }); }
        }

        public IEnumerable<ModulationType> ModulationTypes { get; set; } = new ModulationType[0];
        public IEnumerable<AnnexType> AnnexTypes { get; set; } = new AnnexType[0];
        public IEnumerable<IPortMapping> PortMappings { get; set; } = new IPortMapping[0];
        public IEnumerable<HotSpotMode> SupportedWiFiHotSpotModes { get; set; } = new HotSpotMode[0];
        public IEnumerable<IWanBridge> WanBridges { get; set; } = new IWanBridge[0];

        private class Parameter : IDevicePartParameter
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
    }
}
