using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative {

  /// <summary>
  /// Groups port mappings with the existing PVCs under one PVC group name. Both lists are created
  /// empty and can never be replaced.
  /// </summary>
  public class DevicePortmappingGroup {
    public DevicePortmappingGroup() {
      PortMappingPorts = new List<IPortMapping>();
      DeviceMappingPVCs = new List<DeviceExistingPVC>();
    }


    public ADSLPVCGroupNameEnum Name { get; set; }

    /// <summary>
    /// Gets the port mapping ports.
    /// </summary>
    /// <value>The port mapping ports.</value>
    public List<IPortMapping> PortMappingPorts { get; private set; }

    /// <summary>
    /// Gets the PVCs.
    /// </summary>
    /// <value>The PVCs.</value>
    public List<DeviceExistingPVC> DeviceMappingPVCs { get; private set; }
  }
}
