using System;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.DeviceResolve
{
    /// <summary>
    /// Always returns a ResolveTimeConfigurationInspector; the null checks here fail before
    /// construction so the parameter names match this method's signature.
    /// </summary>
    public class DeviceConfigurationInspectorFactory : IDeviceConfigurationInspectorFactory
    {
        /// <summary>
        /// Возвращает инспектор для проверки конфигурации сетевого устройства во время разрешения устройства.
        /// </summary>
        /// <param name="aNetworkDevice">Объект сетевого устройства, для которого необходимо получить инспектор.</param>
        /// <param name="aTelnetClient">Telnet-клиент.</param>
        /// <returns>Инспектор для проверки конфигурации сетевого устройства.</returns>
        public IDeviceConfigurationInspector GetInspector(NetworkDevice aNetworkDevice, ITelnetClient aTelnetClient)
        {
            if (aNetworkDevice == null)
            {
                throw new ArgumentNullException("aNetworkDevice", "Устройство, для которого необходимо получить инспектор, не задано.");
            }

            if (aTelnetClient == null)
            {
                throw new ArgumentNullException("aTelnetClient", "Telnet-клиент не задан.");
            }

            // A new inspector is built per call, so each detection gets its own device and Telnet
            // client with no shared state.
            IDeviceConfigurationInspector lInspector = new ResolveTimeConfigurationInspector(aNetworkDevice, aTelnetClient);

            return lInspector;
        }
    }
}
