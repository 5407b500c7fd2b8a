/*
 * Stores a base provider as an Entity Framework entity with a key, a required name, an optional
 * logo and a set of concrete providers, and exposes these through the IBaseProvider interface.
 * Public members take and return interface types, while the mapped Internal* navigation properties
 * hold the concrete Logo and Provider entities that the relationship manager tracks. Interface
 * values coming in are cast back to those concrete types and refused if they are anything else.
 * Detaching a saved provider also marks it deleted in the ProvidersEntities context obtained from
 * StructureMap, so it goes away when that context saves instead of staying behind without a base
 * provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "ProvidersRepository", Name = "BaseProvider")]
    public partial class BaseProvider : EntityObject, IBaseProvider
    {
        private Guid _Id;

        /// <summary>
        /// Логотип провайдера.
        /// </summary>
        public ILogo Logo
        {
            get
            {
                return InternalLogo;
            }
            set
            {
                // The relationship can only hold the concrete Logo entity; the as cast yields null
                // for any other ILogo, which is how a foreign object is told apart from a real
                // null.
                Logo aEntity = value as Logo;
                if (value != null && aEntity == null)
                {
                    throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }

                // A null value clears the FK_BaseProvider_Logo reference and leaves the base
                // provider without a logo.
                InternalLogo = aEntity;
            }
        }

        /// <summary>
        /// Данный конкретный провайдер.
        /// </summary>
        public IEnumerable<IProvider> Providers
        {
            get
            {
                // The iterator hides the EntityCollection, so callers can read providers but have
                // to go through Add and Remove to change the set; each enumeration reads the
                // collection as it stands at that moment.
                foreach (var aProvider in InternalProviders)
                {
                    yield return aProvider;
                }
            }
        }

        /// <summary>
        /// Добавляет новый экземпляр данного провайдера.
        /// </summary>
        /// <param name="aProvider">Добавляемый провайдер</param>
        public void Add(IProvider aProvider)
        {
            if (aProvider == null)
            {
                throw new ArgumentNullException("aProvider");
            }
            
            // Interface objects built elsewhere cannot join the relationship, so anything but the
            // Provider entity is refused before the collection is touched.
            Provider aEntity = aProvider as Provider;
            if (aEntity == null)
            {
                throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "aProvider");
            }

            // Adding to the related collection links the provider to this base provider through
            // FK_Provider_ProviderBase.
            InternalProviders.Add(aEntity);
        }

        /// <summary>
        /// Удаляет существующий экземпляр данного провайдера.
        /// </summary>
        /// <param name="aProvider">Удаляемый провайдер</param>
        public void Remove(IProvider aProvider)
        {
            if (aProvider == null)
            {
                throw new ArgumentNullException("aProvider");
            }

            Provider aEntity = aProvider as Provider;
            if (aEntity == null)
            {
                throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "aProvider");
            }

            // Removing from the collection only breaks the link; the entity itself remains unless
            // the step below deletes it.
            InternalProviders.Remove(aEntity);
            if (aEntity.EntityKey != null)
            {
                // Т.е. данный провайдер - это не новый провайдер, созданный методом Create(), а уже сохраненный, который 
                // оторван от базового провайдера в данном методе. Для того чтобы оторванный провайдер исчез "насовсем",
                // нужно вызвать метод DeleteObject.
                ProvidersEntities aContext = StructureMap.ObjectFactory.GetInstance<ProvidersEntities>();
                // DeleteObject works only on an entity tracked by that context, so this depends on
                // the container returning the same ProvidersEntities instance that tracks aEntity.
                aContext.DeleteObject(aEntity);
            }
        }

        /// <summary>
        /// Создает новый объект BaseProvider.
        /// </summary>
        /// <param name="id">Первичный ключ.</param>
        /// <param name="name">Свойство Наименование.</param>
        public static BaseProvider CreateBaseProvider(global::System.Guid id, global::System.String name)
        {
            // Name is assigned through its setter, which rejects null, so a null name fails here
            // at creation rather than later at save.
            BaseProvider baseProvider = new BaseProvider();
            baseProvider.Id = id;
            baseProvider.Name = name;
            return baseProvider;
        }

        /// <summary>
        /// Первичный ключ.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Changing is reported before the field is written so the tracker can keep the
                // original value, and Changed afterwards marks the property modified.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private string _Name;

        /// <summary>
        /// Свойство Наименование.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument makes Name non-nullable: a null value raises a constraint
                // error and the field keeps its previous value.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Создает новый объект BaseProvider.
        /// </summary>
        public BaseProvider()
        {
        }

        #region Navigation Properties

        /// <summary>
        /// Mapped end of FK_BaseProvider_Logo holding the concrete Logo; the public Logo property
        /// reads and writes through it. It is left out of XML and SOAP serialization but kept in
        /// the data contract.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_BaseProvider_Logo", "Logo")]
        public Logo InternalLogo
        {
            get
            {
                // The related logo lives in the relationship manager, not in a field, so this is
                // null both when no logo is related and when the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.FK_BaseProvider_Logo", "Logo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.FK_BaseProvider_Logo", "Logo").Value = value;
            }
        }

        /// <summary>
        /// Exposes the reference object itself so it can be loaded or restored by a serializer; the
        /// setter ignores null and otherwise initializes the relationship from the given reference.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Logo> InternalLogoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.FK_BaseProvider_Logo", "Logo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logo>("ProvidersRepository.FK_BaseProvider_Logo", "Logo", value);
                }
            }
        }

        /// <summary>
        /// Mapped collection end of FK_Provider_ProviderBase; Providers, Add and Remove wrap it and
        /// enforce the concrete Provider type.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_Provider_ProviderBase", "Provider")]
        public EntityCollection<Provider> InternalProviders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Provider>("ProvidersRepository.FK_Provider_ProviderBase", "Provider");
            }
            set
            {
                // A null assignment is ignored, so the collection is never replaced by null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Provider>("ProvidersRepository.FK_Provider_ProviderBase", "Provider", value);
                }
            }
        }

        #endregion

    }
}
