/*
 * An abstract Entity Framework entity for a tariff's configuration in the ProvidersRepository
 * model, with a Guid key and a link to its parent Tariff. Subclasses supply ConfigType, and the
 * KnownType attributes let data contract serialization handle WanConfig and SipConfig.
 * ParentTariff is the interface-facing wrapper around the InternalParentTariff navigation
 * property. Setting ParentTariff to null also marks the config for deletion in a ProvidersEntities
 * context taken from the StructureMap container.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using StructureMap;

using System.Data.Objects.DataClasses;


namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
	[Serializable]
	[EdmEntityType(NamespaceName = "ProvidersRepository", Name = "Config")]
	[KnownType(typeof(WanConfig))]
	[KnownType(typeof(SipConfig))]
	[DataContract(IsReference = true)]
    public abstract class Config : EntityObject, IConfig
	{
		private Guid _Id;

		public abstract ConfigType ConfigType
		{
			get;
		}

		public ITariff ParentTariff
		{
			get
			{
				return InternalParentTariff;
			}
			set
			{
				// Only the concrete Tariff entity can sit on the relationship, so any other
				// ITariff implementation is rejected with ArgumentException; null is allowed.
				if (value != null && !(value is Tariff))
				{
					throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
				}
				InternalParentTariff = (Tariff)value;
				// Setting the parent to null also deletes the config. It is removed from the
				// database at that context's next SaveChanges, and the context must be the one
				// that tracks this entity, or DeleteObject throws.
				if (InternalParentTariff == null)
				{
					ProvidersEntities providersEntities = ObjectFactory.GetInstance<ProvidersEntities>();
					providersEntities.DeleteObject(this);
				}
			}
		}

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		public Guid Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// The Changing and Changed calls around the write let the object context's change
				// tracker record the new key value.
				ReportPropertyChanging("Id");
				_Id = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Id");
			}
		}

		[EdmRelationshipNavigationProperty("ProvidersRepository", "FK_Config_Tariff", "Tariff")]
		[SoapIgnore]
		[DataMember]
		[XmlIgnore]
		public Tariff InternalParentTariff
		{
			get
			{
				// The association and role names must match FK_Config_Tariff in the
				// ProvidersRepository model.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Tariff>("ProvidersRepository.FK_Config_Tariff", "Tariff").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Tariff>("ProvidersRepository.FK_Config_Tariff", "Tariff").Value = value;
			}
		}

		[DataMember]
		[Browsable(false)]
		public EntityReference<Tariff> InternalParentTariffReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Tariff>("ProvidersRepository.FK_Config_Tariff", "Tariff");
			}
			set
			{
				// A null value is ignored and the existing reference stays.
				if (value != null)
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Tariff>("ProvidersRepository.FK_Config_Tariff", "Tariff", value);
				}
			}
		}

		protected Config()
		{
		}
	}
}
