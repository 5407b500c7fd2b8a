/*
 * VDSL WAN settings that add three string values: NTP1, NTP2 and OPTION43.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IVdslConfig : IWanConfig
	{
		String NTP1 { get; }

		String NTP2 { get; }

		String OPTION43 { get; }
	}
}
