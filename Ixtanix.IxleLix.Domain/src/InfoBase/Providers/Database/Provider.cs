/*
 * Maps a provider row of the ProvidersRepository entity model onto an Entity Framework
 * EntityObject and exposes it through IProvider. Each scalar setter runs a partial Changing hook,
 * notifies the change tracker, stores the value through StructuralObject.SetValidValue, notifies
 * again and then runs a partial Changed hook. The interface-typed properties ParentArea,
 * BaseProvider and Logo forward to Internal* navigation properties, which read and write the
 * RelationshipManager by relationship and role name. Those three setters refuse any implementation
 * other than the matching entity class. Tariffs ignores the InternalTariffs collection: it queries
 * a ProvidersEntities taken from the StructureMap container and orders the result by name in
 * memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using StructureMap;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "ProvidersRepository", Name = "Provider")]
    [Serializable()]
    public partial class Provider : EntityObject, IProvider
    {
        /// <summary>
        /// Builds a detached Provider from the three values the model marks non-nullable. The
        /// object initializer goes through the property setters, so a null name throws
        /// ConstraintException here. Every other property keeps its default, with null strings and
        /// no related entities, until it is set.
        /// </summary>
        public static Provider CreateProvider(global::System.Guid id, global::System.String name, global::System.Boolean isRedirectPageEnabled)
        {
            return new Provider() { Id = id, Name = name, IsRedirectPageEnabled = isRedirectPageEnabled };
        }

        /// <summary>
        /// Entity key of the Provider set. Nothing in this class generates the Guid; callers supply
        /// it, for example through CreateProvider.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // ReportPropertyChanging has to run while the field still holds the old value, and
                // ReportPropertyChanged after the write. The partial hooks bracket both calls. If
                // SetValidValue throws, the field keeps its old value.
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                // For a Guid, SetValidValue returns the value unchanged, since there is no null
                // case to reject.
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        private global::System.Guid _Id;
        partial void OnIdChanging(global::System.Guid value);
        partial void OnIdChanged();

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMember]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                // Passing false makes SetValidValue throw ConstraintException on null, which
                // matches IsNullable = false on the attribute. An empty string is still accepted.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// Interface view of the Area relationship. It reads straight from InternalParentArea and,
        /// on write, accepts only null or an Area entity.
        /// </summary>
        public IArea ParentArea
        {
            get
            {
                return InternalParentArea;
            }
            set
            {
                // The as-cast gives null both for a null argument and for an IArea that is not an
                // Area. Comparing it with value tells the two apart: null clears the link, while a
                // foreign implementation throws ArgumentException.
                var entity = value as Area;
                if (null != value
                    && null == entity)
                {
                    throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }

                // Setting the reference's Value to null removes the relationship instead of
                // keeping the previous Area.
                InternalParentArea = entity;
            }
        }

        [EdmScalarPropertyAttribute()]
        [DataMember]
        public global::System.String WebPageUrl
        {
            get
            {
                return this._WebPageUrl;
            }
            set
            {
                this.OnWebPageUrlChanging(value);
                this.ReportPropertyChanging("WebPageUrl");
                // Passing true lets SetValidValue accept null, so WebPageUrl, SupportPhones,
                // Comment and RedirectPageUrl may each be null, unlike Name.
                this._WebPageUrl = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WebPageUrl");
                this.OnWebPageUrlChanged();
            }
        }
        private global::System.String _WebPageUrl;
        partial void OnWebPageUrlChanging(global::System.String value);
        partial void OnWebPageUrlChanged();

        [EdmScalarPropertyAttribute()]
        [DataMember]
        public global::System.String SupportPhones
        {
            get
            {
                return this._SupportPhones;
            }
            set
            {
                this.OnSupportPhonesChanging(value);
                this.ReportPropertyChanging("SupportPhones");
                this._SupportPhones = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SupportPhones");
                this.OnSupportPhonesChanged();
            }
        }
        private global::System.String _SupportPhones;
        partial void OnSupportPhonesChanging(global::System.String value);
        partial void OnSupportPhonesChanged();

        [EdmScalarPropertyAttribute()]
        [DataMember]
        public global::System.String Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                this.OnCommentChanging(value);
                this.ReportPropertyChanging("Comment");
                this._Comment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comment");
                this.OnCommentChanged();
            }
        }
        private global::System.String _Comment;
        partial void OnCommentChanging(global::System.String value);
        partial void OnCommentChanged();

        [EdmScalarPropertyAttribute()]
        [DataMember]
        public global::System.String RedirectPageUrl
        {
            get
            {
                return this._RedirectPageUrl;
            }
            set
            {
                this.OnRedirectPageUrlChanging(value);
                this.ReportPropertyChanging("RedirectPageUrl");
                this._RedirectPageUrl = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RedirectPageUrl");
                this.OnRedirectPageUrlChanged();
            }
        }
        private global::System.String _RedirectPageUrl;
        partial void OnRedirectPageUrlChanging(global::System.String value);
        partial void OnRedirectPageUrlChanged();

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMember]
        public global::System.Boolean IsRedirectPageEnabled
        {
            get
            {
                return this._IsRedirectPageEnabled;
            }
            set
            {
                this.OnIsRedirectPageEnabledChanging(value);
                this.ReportPropertyChanging("IsRedirectPageEnabled");
                this._IsRedirectPageEnabled = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsRedirectPageEnabled");
                this.OnIsRedirectPageEnabledChanged();
            }
        }
        private global::System.Boolean _IsRedirectPageEnabled;
        partial void OnIsRedirectPageEnabledChanging(global::System.Boolean value);
        partial void OnIsRedirectPageEnabledChanged();

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_Provider_Area", "Area")]
        public Area InternalParentArea
        {
            get
            {
                // Reads the Area end of FK_Provider_Area. The relationship and role strings must
                // match the EdmRelationshipNavigationProperty attribute above and
                // InternalParentAreaReference. Value may be null when no Area is related or the
                // reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("ProvidersRepository.FK_Provider_Area", "Area").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("ProvidersRepository.FK_Provider_Area", "Area").Value = value;
            }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<Area> InternalParentAreaReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can Load the Area or check
                // IsLoaded without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("ProvidersRepository.FK_Provider_Area", "Area");
            }
            set
            {
                // InitializeRelatedReference runs only for a non-null reference; assigning null
                // leaves the current reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Area>("ProvidersRepository.FK_Provider_Area", "Area", value);
                }
            }
        }

        /// <summary>
        /// Tariffs of this provider, read from the database by the provider's Id rather than from
        /// InternalTariffs.
        /// </summary>
        public IEnumerable<ITariff> Tariffs
        {
            get
            {
                // The getter is an iterator, so reading the property runs nothing. The container
                // lookup and the query happen on the first MoveNext and again on every new
                // enumeration.
                ProvidersEntities repo = 
                    StructureMap.ObjectFactory.GetInstance<ProvidersEntities>();
                // The where clause is translated into the store query and matches each tariff's
                // parent provider Id against this.Id. AsEnumerable then switches to LINQ to
                // Objects, so OrderBy sorts by Name in memory with the default .NET string
                // comparer, not the database collation. A tariff added to InternalTariffs but not
                // yet saved is not returned.
                IOrderedEnumerable<Tariff> tariffs = 
                    (from Tariff lTariff
                    in repo.Tariffs
                    where lTariff.InternalParentProvider.Id == this.Id
                    select lTariff).AsEnumerable().OrderBy(lTariff => lTariff.Name);
                foreach (var lTariff in tariffs)
                {
                    yield return lTariff;
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_Tariff_Provider", "Tariff")]
        public EntityCollection<Tariff> InternalTariffs
        {
            get
            {

                // Live EntityCollection of FK_Tariff_Provider. Adding or removing tariffs here
                // changes the relationship that SaveChanges persists, but Tariffs above does not
                // see such changes until they are saved.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tariff>("ProvidersRepository.FK_Tariff_Provider", "Tariff");
            }
            set
            {
                // Null is ignored here, as in the reference setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tariff>("ProvidersRepository.FK_Tariff_Provider", "Tariff", value);
                }
            }
        }

        /// <summary>
        /// Same rule as ParentArea. Null clears the FK_Provider_ProviderBase link, a BaseProvider
        /// entity sets it, and any other IBaseProvider throws ArgumentException.
        /// </summary>
        public IBaseProvider BaseProvider
        {
            get
            {
                return InternalBaseProvider;
            }
            set
            {
                var entity = value as BaseProvider;
                if (null != value
                    && null == entity)
                {
                    throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }

                InternalBaseProvider = entity;
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_Provider_ProviderBase", "BaseProvider")]
        public BaseProvider InternalBaseProvider
        {
            get
            {
                // The relationship name FK_Provider_ProviderBase and role BaseProvider must stay
                // in step with the attribute and with InternalBaseProviderReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BaseProvider>("ProvidersRepository.FK_Provider_ProviderBase", "BaseProvider").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BaseProvider>("ProvidersRepository.FK_Provider_ProviderBase", "BaseProvider").Value = value;
            }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<BaseProvider> InternalBaseProviderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BaseProvider>("ProvidersRepository.FK_Provider_ProviderBase", "BaseProvider");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BaseProvider>("ProvidersRepository.FK_Provider_ProviderBase", "BaseProvider", value);
                }
            }
        }

        /// <summary>
        /// Same rule as ParentArea, applied to the LogoProvider relationship: only a Logo entity or
        /// null is accepted.
        /// </summary>
        public ILogo Logo
        {
            get
            {
                return InternalLogo;
            }
            set
            {
                var entity = value as Logo;
                if (null != value
                    && null == entity)
                {
                    throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }

                InternalLogo = entity;
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "LogoProvider", "Logo")]
        public Logo InternalLogo
        {
            get
            {
                // This relationship is named LogoProvider, without the FK_ prefix the other two
                // references use. The string must match the model and InternalLogoReference
                // exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.LogoProvider", "Logo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.LogoProvider", "Logo").Value = value;
            }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<Logo> InternalLogoReference
        {
            get
            {
                // Exposes the reference so the Logo end can be loaded or attached. The setter
                // below ignores null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.LogoProvider", "Logo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logo>("ProvidersRepository.LogoProvider", "Logo", value);
                }
            }
        }
    }
}
