/*
 * A provider tariff that has a name, a logo, a parent provider and its configurations, and returns
 * the configuration of a requested type.
 */
using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface ITariff
	{
		String Name { get; set; }

		ILogo Logo { get; set; }

		IProvider ParentProvider { get; set; }

		IEnumerable<IConfig> Configs { get; }

		TConfig GetConfig<TConfig>() where TConfig : IConfig;
	}
}
