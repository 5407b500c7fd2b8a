/*
 * A VDSL configuration entity: a WanConfig that adds two NTP server strings and an OPTION43 string
 * and reports ConfigType.VDSL.
 */
using System;
using System.Runtime.Serialization;

using System.Data.Objects.DataClasses;


namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
	[Serializable]
	[DataContract(IsReference = true)]
	[EdmEntityType(NamespaceName = "ProvidersRepository", Name = "VdslConfig")]
	public class VdslConfig : WanConfig, IVdslConfig, IWanConfig, IConfig
	{
		private string _NTP1;

		private string _NTP2;

		private string _OPTION43;

		public override ConfigType ConfigType
		{
			get
			{
				return ConfigType.VDSL;
			}
		}

		/// <summary>
		/// The factory sets the fields that cannot be null (Id, IsWanIpStatic, NTP1); the other
		/// values keep their defaults until they are assigned.
		/// </summary>
		public static VdslConfig CreateVdslConfig(Guid id, bool isWanIpStatic, string nTP1)
		{
			return new VdslConfig
			{
				Id = id,
				IsWanIpStatic = isWanIpStatic,
				NTP1 = nTP1
			};
		}

		[DataMember]
		[EdmScalarProperty(IsNullable = false)]
		public string NTP1
		{
			get
			{
				return _NTP1;
			}
			set
			{
				ReportPropertyChanging("NTP1");
				// Because isNullable is false, assigning null throws a ConstraintException, which
				// matches IsNullable = false above.
				_NTP1 = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("NTP1");
			}
		}

		[EdmScalarProperty]
		[DataMember]
		public string NTP2
		{
			get
			{
				return _NTP2;
			}
			set
			{
				ReportPropertyChanging("NTP2");
				// Unlike NTP1, NTP2 accepts null.
				_NTP2 = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("NTP2");
			}
		}

		[EdmScalarProperty]
		[DataMember]
		public string OPTION43
		{
			get
			{
				return _OPTION43;
			}
			set
			{
				ReportPropertyChanging("OPTION43");
				_OPTION43 = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("OPTION43");
			}
		}

		public VdslConfig()
		{
		}
	}
}
