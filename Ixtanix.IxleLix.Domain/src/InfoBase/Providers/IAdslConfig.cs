/*
 * ADSL WAN settings: a modulation type plus a set of PVCs that callers can create, add, remove, or
 * look up by service type.
 */
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.Common;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IAdslConfig : IWanConfig
	{
		ModulationType ModulationType { get; set; }

		IEnumerable<IPvc> Pvcs { get; }

		IPvc GetPvcByServiceType(ServiceType aServiceType);

		IPvc CreatePvc();

		void AddPvc(IPvc aPvc);

		void RemovePvc(IPvc aPvc);
	}
}
