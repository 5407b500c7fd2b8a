/*
 * Levels of the area hierarchy, from Planet down to City. Planet has value zero and carries a
 * selection prompt as its description.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum AreaType
	{
		[Description("<Выберете тип региона>")]
		Planet,
		[Description("Страна")]
		Country,
		[Description("Регион страны")]
		Region,
		[Description("Населённый пункт")]
		City
	}
}
