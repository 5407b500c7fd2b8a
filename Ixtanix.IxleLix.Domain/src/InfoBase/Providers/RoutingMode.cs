/*
 * Device operating modes, bridge or router. Unknown is the zero default and carries a prompt.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum RoutingMode
	{
		[Description("<Выберете режим работы устройства>")]
		Unknown,
		[Description("Мост")]
		Bridge,
		[Description("Роутер")]
		Route
	}
}
