/*
 * Stores a logo image as an Entity Framework entity with a key, the required image bytes and an
 * optional file name. Three mapped collections list the base providers, tariffs and providers that
 * refer to this logo; the first is the other end of the reference that BaseProvider keeps as
 * InternalLogo. Each scalar setter reports the change to the tracker before and after the write.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="ProvidersRepository", Name="Logo")]
    public partial class Logo : EntityObject, ILogo
    {
        private Guid _Id;
        /// <summary>
        /// Not exposed directly; all reads and writes go through ImageData.
        /// </summary>
        private byte[] _ImageData;
        private string _Name;

        /// <summary>
        /// Create a new Logo object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="imageData">Initial value of the ImageData property.</param>
        public static Logo CreateLogo(global::System.Guid id, global::System.Byte[] imageData)
        {
            // ImageData is required, so a null array throws here; Name is left null.
            Logo logo = new Logo();
            logo.Id = id;
            logo.ImageData = imageData;
            return logo;
        }
        /// <summary>
        /// Первичный ключ.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
    
        /// <summary>
        /// Изображение.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public byte[] ImageData
        {
            get
            {
                // GetValidValue hands back a copy of the stored array, so editing the returned
                // bytes in place does not alter the entity or mark it modified; assign a new array
                // to record a change.
                return StructuralObject.GetValidValue(_ImageData);
            }
            set
            {
                this.ReportPropertyChanging("ImageData");
                // Non-nullable: a null array raises a constraint error before the field changes.
                this._ImageData = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ImageData");
            }
        }
    
        /// <summary>
        /// Имя файла.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Nullable, so null clears the file name.
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Создает новый объект Logo.
        /// </summary>
        public Logo()
        {
        }

        #region Navigation Properties
    
        /// <summary>
        /// Inverse end of FK_BaseProvider_Logo, so giving a base provider this logo and adding the
        /// base provider here describe the same link.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_BaseProvider_Logo", "BaseProvider")]
        public EntityCollection<BaseProvider> BaseProvider
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BaseProvider>("ProvidersRepository.FK_BaseProvider_Logo", "BaseProvider");
            }
            set
            {
                // Null is ignored so the collection is never replaced by null; a non-null value
                // initializes the relationship from it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BaseProvider>("ProvidersRepository.FK_BaseProvider_Logo", "BaseProvider", value);
                }
            }
        }
        
        /// <summary>
        /// Tariffs linked through LogoTariff, with the same getter and setter rules as the
        /// collection above.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "LogoTariff", "Tariff")]
        public EntityCollection<Tariff> Tariff
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tariff>("ProvidersRepository.LogoTariff", "Tariff");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tariff>("ProvidersRepository.LogoTariff", "Tariff", value);
                }
            }
        }
        
        /// <summary>
        /// Providers linked through LogoProvider, a relationship separate from
        /// FK_BaseProvider_Logo, so membership here says nothing about the base providers listed
        /// above.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "LogoProvider", "Provider")]
        public EntityCollection<Provider> Provider
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Provider>("ProvidersRepository.LogoProvider", "Provider");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Provider>("ProvidersRepository.LogoProvider", "Provider", value);
                }
            }
        }

        #endregion

    }
}
