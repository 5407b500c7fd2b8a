/*
 * Lists the DSL modulation standards a configuration can name. Unlike the provider enums, whose
 * Description attributes hold readable text, each Description here holds an identifier-style
 * string. Unknown is first, so it takes the default value zero.
 */
using System.ComponentModel;
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Domain.InfoBase.Common
{
	public enum ModulationType
	{
		[Description("ModulationTypeUnknown")] Unknown,
		[Description("ModulationTypeGLite")] GLite,
		[Description("ModulationTypeT1413")] T1413,
		[Description("ModulationTypeAdsl2")] Adsl2,
		[Description("ModulationTypeAdsl2Delt")] Adsl2Delt,
		[Description("ModulationTypeAdsl2Plus")] Adsl2Plus,
		[Description("ModulationTypeAdsl2PlusDelt")] Adsl2PlusDelt,
		[Description("ModulationTypeReAdsl2")] ReAdsl2,
		[Description("ModulationTypeReAdsl2Delt")] ReAdsl2Delt,
		[Description("ModulationTypeGdmt")] Gdmt,
		[Description("ModulationTypeMultimode")] Multimode
	}
}
