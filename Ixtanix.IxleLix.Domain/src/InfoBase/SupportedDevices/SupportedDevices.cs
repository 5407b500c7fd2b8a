/*
 * Contracts for two hardware parts of a supported device, both built on IDevicePart. The ADSL part
 * lists the modulation and annex types and port mappings it supports. The base part lists the
 * connection types the device offers.
 */
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.Common;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
	public interface IAdslPart : IDevicePart
	{
		IEnumerable<ModulationType> ModulationTypes
		{
			get;
		}

		IEnumerable<AnnexType> AnnexTypes
		{
			get;
		}

		IEnumerable<IPortMapping> PortMappings
		{
			get;
		}
	}

	public interface IBasePart : IDevicePart
	{
		IEnumerable<ConnectionType> ConnectionTypes
		{
			get;
		}
	}
}
