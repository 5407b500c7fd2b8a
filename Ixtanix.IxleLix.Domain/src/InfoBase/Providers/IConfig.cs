/*
 * Base for every tariff configuration: it names its parent tariff and reports its kind.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public interface IConfig
	{
		ITariff ParentTariff { get; set; }

		ConfigType ConfigType { get; }
	}
}
