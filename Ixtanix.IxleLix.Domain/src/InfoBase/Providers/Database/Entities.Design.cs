/*
 * Entity Framework entity classes for a providers data model: resource strings with per-culture
 * entries, static routes under a WAN config, tariffs linked to a provider, a logo and configs, and
 * a WiFi config that owns SSIDs. Each scalar setter runs an empty hook, reports the change, checks
 * the value with StructuralObject.SetValidValue, reports again and runs a second hook. Navigation
 * goes through the RelationshipManager, keyed by relationship and role names. Interface members
 * wrap the Internal navigation properties and reject objects not built by these classes. Clearing
 * a parent or removing an SSID deletes the entity through a ProvidersEntities taken from
 * StructureMap. Editing follows MakeEditableCopy, then ApplyChangesFromCopy.
 */
#pragma warning disable 1591

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    using System;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ProvidersRepository", Name="ResourceString")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class ResourceString : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ResourceString object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ResourceString CreateResourceString(global::System.Guid id)
        {
            // The new object is detached and has no related entities; Id is assigned through its
            // setter, so change reporting runs here as for any later edit.
            ResourceString resourceString = new ResourceString();
            resourceString.Id = id;
            return resourceString;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Order matters: ReportPropertyChanging must come before the field changes so
                // change tracking can capture the old value, and ReportPropertyChanged after it so
                // the new value is recorded and listeners are notified.
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                // For a Guid, SetValidValue returns the value as given, so Guid.Empty is stored
                // without complaint.
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        /// <summary>
        /// Backing field for the key; it holds Guid.Empty until the factory or a deserializer
        /// assigns it.
        /// </summary>
        private global::System.Guid _Id;
        /// <summary>
        /// Empty hook called before the change is reported; as written it neither inspects nor
        /// rejects the value.
        /// </summary>
        private void OnIdChanging(global::System.Guid value)
        {
            
        }
        private void OnIdChanged()
        {
            
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_Area_ResourceString", "Area")]
        public EntityCollection<Area> Area
        {
            get
            {
                // Each call fetches the collection from the RelationshipManager by the full
                // relationship name and the target role "Area"; these strings must match the
                // model's association, or the call fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Area>("ProvidersRepository.FK_Area_ResourceString", "Area");
            }
            set
            {
                // A null value is ignored, so assigning null never detaches the current
                // collection; only a non-null value is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Area>("ProvidersRepository.FK_Area_ResourceString", "Area", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_ResourceStringEntry_ResourceString", "ResourceStringEntry")]
        public EntityCollection<ResourceStringEntry> ResourceStringEntries
        {
            get
            {
                // The per-culture entries of this string; each entry points back here through its
                // ResourceString reference on the same relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ResourceStringEntry>("ProvidersRepository.FK_ResourceStringEntry_ResourceString", "ResourceStringEntry");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ResourceStringEntry>("ProvidersRepository.FK_ResourceStringEntry_ResourceString", "ResourceStringEntry", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ProvidersRepository", Name="ResourceStringEntry")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class ResourceStringEntry : EntityObject, Ixtanix.IxleLix.Domain.InfoBase.Common.IResourceStringEntry
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ResourceStringEntry object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="culture">Initial value of the Culture property.</param>
        /// <param name="string_">Initial value of the String property.</param>
        public static ResourceStringEntry CreateResourceStringEntry(global::System.Guid id, global::System.String culture, global::System.String string_)
        {
            // Culture and String go through setters that call SetValidValue with nullability
            // false, so passing null for either throws before the entity is returned.
            ResourceStringEntry resourceStringEntry = new ResourceStringEntry();
            resourceStringEntry.Id = id;
            resourceStringEntry.Culture = culture;
            resourceStringEntry.String = string_;
            return resourceStringEntry;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        private global::System.Guid _Id;
        private void OnIdChanging(global::System.Guid value)
        {
            
        }
        private void OnIdChanged()
        {
            
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Culture
        {
            get
            {
                return _Culture;
            }
            set
            {
                this.OnCultureChanging(value);
                this.ReportPropertyChanging("Culture");
                // With the second argument false, a null culture throws ConstraintException; an
                // empty string is accepted because only null is checked.
                this._Culture = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Culture");
                this.OnCultureChanged();
            }
        }
        private global::System.String _Culture;
        private void OnCultureChanging(global::System.String value)
        {
            
        }
        private void OnCultureChanged()
        {
            
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String String
        {
            get
            {
                return _String;
            }
            set
            {
                this.OnStringChanging(value);
                this.ReportPropertyChanging("String");
                // Same rule as Culture: null is refused and any other string, including empty, is
                // stored.
                this._String = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("String");
                this.OnStringChanged();
            }
        }
        private global::System.String _String;
        private void OnStringChanging(global::System.String value)
        {
            
        }
        private void OnStringChanged()
        {
            
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_ResourceStringEntry_ResourceString", "ResourceString")]
        public ResourceString ResourceString
        {
            get
            {
                // Returns the Value of the reference object, which is null when no ResourceString
                // is held in the reference; assigning through the setter changes the relationship,
                // not a foreign key field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("ProvidersRepository.FK_ResourceStringEntry_ResourceString", "ResourceString").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("ProvidersRepository.FK_ResourceStringEntry_ResourceString", "ResourceString").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<ResourceString> ResourceStringReference
        {
            get
            {
                // Exposes the reference object itself, which is what callers need for Load,
                // IsLoaded or the related EntityKey rather than the related entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("ProvidersRepository.FK_ResourceStringEntry_ResourceString", "ResourceString");
            }
            set
            {
                // As with collections, a null reference object is ignored instead of clearing the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ResourceString>("ProvidersRepository.FK_ResourceStringEntry_ResourceString", "ResourceString", value);
                }
            }
        }

        #endregion

        #region IResourceStringEntry Members
        /// <summary>
        /// The copy gets a fresh Guid, takes Culture and String, and has no ResourceString link, so
        /// it is a detached scratch object and not a second row for the same key.
        /// </summary>
        public virtual Ixtanix.IxleLix.Domain.InfoBase.Common.IResourceStringEntry MakeEditableCopy()
        {
            Ixtanix.IxleLix.Domain.InfoBase.Common.IResourceStringEntry lNewEntry = CreateResourceStringEntry(Guid.NewGuid(), Culture, String);
            
            return lNewEntry;
        }

        /// <summary>
        /// Takes back edits from a copy made by MakeEditableCopy or from any other
        /// IResourceStringEntry implementation, since only interface members are read.
        /// </summary>
        public virtual void ApplyChangesFromCopy(Ixtanix.IxleLix.Domain.InfoBase.Common.IResourceStringEntry aEditableCopy)
        {
            // A null copy throws ArgumentNullException before anything on this entry changes.
            if(aEditableCopy == null)
            {
                throw new System.ArgumentNullException("aEditableCopy");
            }
            
            // Only String is taken back; Culture and Id of this entry stay as they were even if
            // the copy's differ, so a copy cannot move an entry to another culture.
            this.String = aEditableCopy.String;
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ProvidersRepository", Name="StaticRoute")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class StaticRoute : EntityObject, IStaticRoute
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new StaticRoute object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="ipAddress">Initial value of the IpAddress property.</param>
        /// <param name="ipAddressMask">Initial value of the IpAddressMask property.</param>
        /// <param name="orderIndex">Initial value of the OrderIndex property.</param>
        public static StaticRoute CreateStaticRoute(global::System.Guid id, global::System.String ipAddress, global::System.Byte ipAddressMask, global::System.Byte orderIndex)
        {
            // Every scalar is set through its setter; a null ipAddress throws in the IpAddress
            // setter, after Id has already been assigned on the discarded object.
            StaticRoute staticRoute = new StaticRoute();
            staticRoute.Id = id;
            staticRoute.IpAddress = ipAddress;
            staticRoute.IpAddressMask = ipAddressMask;
            staticRoute.OrderIndex = orderIndex;
            return staticRoute;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        private global::System.Guid _Id;
        private void OnIdChanging(global::System.Guid value)
        {
            
        }
        private void OnIdChanged()
        {
            
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String IpAddress
        {
            get
            {
                return _IpAddress;
            }
            set
            {
                this.OnIpAddressChanging(value);
                this.ReportPropertyChanging("IpAddress");
                // A null address is refused by SetValidValue; the text is stored as given, with no
                // check that it parses as an address.
                this._IpAddress = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("IpAddress");
                this.OnIpAddressChanged();
            }
        }
        private global::System.String _IpAddress;
        private void OnIpAddressChanging(global::System.String value)
        {
            
        }
        private void OnIpAddressChanged()
        {
            
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte IpAddressMask
        {
            get
            {
                return _IpAddressMask;
            }
            set
            {
                this.OnIpAddressMaskChanging(value);
                this.ReportPropertyChanging("IpAddressMask");
                // The byte type limits the mask to 0 to 255; no narrower range is enforced here.
                this._IpAddressMask = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IpAddressMask");
                this.OnIpAddressMaskChanged();
            }
        }
        private global::System.Byte _IpAddressMask;
        private void OnIpAddressMaskChanging(global::System.Byte value)
        {
            
        }
        private void OnIpAddressMaskChanged()
        {
            
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte OrderIndex
        {
            get
            {
                return _OrderIndex;
            }
            set
            {
                this.OnOrderIndexChanging(value);
                this.ReportPropertyChanging("OrderIndex");
                // OrderIndex is likewise a plain byte with no uniqueness check against sibling
                // routes.
                this._OrderIndex = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderIndex");
                this.OnOrderIndexChanged();
            }
        }
        private global::System.Byte _OrderIndex;
        private void OnOrderIndexChanging(global::System.Byte value)
        {
            
        }
        private void OnOrderIndexChanged()
        {
            
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_StaticRoute_WanConfig", "WanConfig")]
        public WanConfig InternalWanConfig
        {
            get
            {
                // Internal view of the parent; the public ParentWanConfig wraps it and adds type
                // checking and deletion on clear.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WanConfig>("ProvidersRepository.FK_StaticRoute_WanConfig", "WanConfig").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WanConfig>("ProvidersRepository.FK_StaticRoute_WanConfig", "WanConfig").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<WanConfig> InternalWanConfigReference
        {
            get
            {
                // Reference object for the parent WAN config, for loading or inspecting its key
                // without touching Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WanConfig>("ProvidersRepository.FK_StaticRoute_WanConfig", "WanConfig");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WanConfig>("ProvidersRepository.FK_StaticRoute_WanConfig", "WanConfig", value);
                }
            }
        }

        #endregion
        #region IStaticRoute Members
    
        /// <summary>
        /// Public parent accessor on the interface; reading returns the internal WanConfig
        /// reference as IWanConfig.
        /// </summary>
        public IWanConfig ParentWanConfig 
        { 
            get
            {
                return this.InternalWanConfig;
            }
            set
            {
                // The cast with as yields null both for a null argument and for an IWanConfig that
                // is not a WanConfig, so the next check separates the two.
                WanConfig lWanConfig = value as WanConfig;
                // Example: a foreign IWanConfig gives value non-null and lWanConfig null, so
                // ArgumentException is thrown and the route is untouched; a null value passes on.
                if(value != null &&  lWanConfig == null)
                {
                    throw new System.ArgumentException(
                        "Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }
                // Assigned before any deletion, so a null value first detaches the route from its
                // parent.
                this.InternalWanConfig = lWanConfig;
                // A route left without a parent is deleted only when it has an EntityKey; a route
                // that was never attached has no key and is just dropped from the relationship.
                if(lWanConfig == null && this.EntityKey != null)
                {
                    // The context comes from the StructureMap container; deletion takes effect
                    // only in the ProvidersEntities instance the container returns.
                    var lEntities = StructureMap.ObjectFactory.GetInstance<ProvidersEntities>();
                    // Marks this route for deletion in that context; the row is removed when the
                    // context later saves changes.
                    lEntities.DeleteObject(this);
                }
            }
        }

        /// <summary>
        /// Builds a detached copy holding this route's scalars for editing; the parent WAN config
        /// is not carried over.
        /// </summary>
        public IStaticRoute MakeEditableCopy()
        {
            // Unlike ResourceStringEntry, the copy keeps the same Id, so it must stay detached:
            // attaching it to a context that already tracks this route would collide on the key.
            IStaticRoute lNewStaticRoute = CreateStaticRoute(this.Id, this.IpAddress, this.IpAddressMask, this.OrderIndex);
            
            return lNewStaticRoute;
        }
        
        /// <summary>
        /// Writes the copy's editable values back onto this tracked route so the change is recorded
        /// on the original entity.
        /// </summary>
        public void ApplyChangesFromCopy(IStaticRoute aEditableCopy)
        {
            if(aEditableCopy == null)
            {
                // Thrown before any property is touched, so a null copy leaves the route
                // unchanged.
                throw new System.ArgumentNullException("aEditableCopy");
            }
            // IpAddress is assigned first and is the only one of the three that can throw (on
            // null), so a failure here leaves mask and order unchanged; Id and parent are never
            // copied.
            this.IpAddress      = aEditableCopy.IpAddress;
            this.IpAddressMask  = aEditableCopy.IpAddressMask;
            this.OrderIndex     = aEditableCopy.OrderIndex;
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ProvidersRepository", Name="Tariff")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class Tariff : EntityObject, ITariff
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Tariff object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Tariff CreateTariff(global::System.Guid id, global::System.String name)
        {
            // Name goes through its setter, so a null name throws ConstraintException during
            // creation.
            Tariff tariff = new Tariff();
            tariff.Id = id;
            tariff.Name = name;
            return tariff;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        private global::System.Guid _Id;
        private void OnIdChanging(global::System.Guid value)
        {
            
        }
        private void OnIdChanged()
        {
            
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // Null names are refused; empty and duplicate names are not checked here.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        private void OnNameChanging(global::System.String value)
        {
            
        }
        private void OnNameChanged()
        {
            
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_Config_Tariff", "Config")]
        public EntityCollection<Config> InternalConfigs
        {
            get
            {
                // Configs that point to this tariff; the public Configs property enumerates this
                // collection as IConfig.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Config>("ProvidersRepository.FK_Config_Tariff", "Config");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Config>("ProvidersRepository.FK_Config_Tariff", "Config", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_Tariff_Provider", "Provider")]
        public Provider InternalParentProvider
        {
            get
            {
                // Internal parent reference; ParentProvider wraps it with type checking and
                // deletion when cleared.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Provider>("ProvidersRepository.FK_Tariff_Provider", "Provider").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Provider>("ProvidersRepository.FK_Tariff_Provider", "Provider").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Provider> InternalParentProviderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Provider>("ProvidersRepository.FK_Tariff_Provider", "Provider");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Provider>("ProvidersRepository.FK_Tariff_Provider", "Provider", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "LogoTariff", "Logo")]
        public Logo InternalLogo
        {
            get
            {
                // Logo reference on the LogoTariff relationship, whose name lacks the FK_ prefix
                // the other relationships use.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.LogoTariff", "Logo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.LogoTariff", "Logo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Logo> InternalLogoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logo>("ProvidersRepository.LogoTariff", "Logo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logo>("ProvidersRepository.LogoTariff", "Logo", value);
                }
            }
        }

        #endregion
        #region Public methods
       
        /// <summary>
        /// Public logo accessor: reads return the internal Logo, writes accept null or a Logo
        /// entity and nothing else.
        /// </summary>
        public Ixtanix.IxleLix.Domain.InfoBase.Providers.ILogo Logo
        {
            get
            {
                return this.InternalLogo;
            }
            set
            {
                // A null value gives null here too; the following check throws only for a non-null
                // ILogo that is not a Logo.
                Logo logo = value as Logo;
                if(value != null && logo == null)
                {
                    throw new System.ArgumentException(
                        "Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }
                // Unlike ParentProvider, clearing the logo only breaks the link; neither the
                // tariff nor the logo is deleted.
                this.InternalLogo = logo;
            }
        }
        
        /// <summary>
        /// Public parent accessor: setting null detaches the tariff from its provider and deletes
        /// it when it has an EntityKey.
        /// </summary>
        public Ixtanix.IxleLix.Domain.InfoBase.Providers.IProvider ParentProvider
        {
            get
            {
                return InternalParentProvider;
            }
            set
            {
                Provider lProvider = value as Provider;
                if(value != null && lProvider == null)
                {
                    throw new System.ArgumentException(
                        "Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }
                // The relationship is changed before deletion, so the tariff is already detached
                // from the provider when it is marked deleted.
                this.InternalParentProvider = lProvider;
                // A tariff without an EntityKey was never attached, so there is nothing to delete
                // and it is just detached.
                if(lProvider == null && this.EntityKey != null)
                {
                	// Resolves the context from the StructureMap container; the deletion applies
                	// to whatever ProvidersEntities instance it returns.
                	var lEntities = StructureMap.ObjectFactory.GetInstance<ProvidersEntities>();
                	lEntities.DeleteObject(this);
                }
            }
        }

        /// <summary>
        /// Iterator property: nothing runs until enumeration starts, so the database load below
        /// happens on the first MoveNext, not when the property is read.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Ixtanix.IxleLix.Domain.InfoBase.Providers.IConfig> Configs
        {
            get
            {
                // Load is attempted only for an entity with an EntityKey; a new detached tariff
                // enumerates just the configs added to it in memory.
                if(this.EntityKey != null)
                {
                    // IsLoaded makes the load happen once; later enumerations reuse the
                    // collection, and rows added in the database after that first load are not
                    // picked up.
                    if(this.InternalConfigs.IsLoaded == false)
                    {
                        this.InternalConfigs.Load();
                    }
                }
                // Each Config is returned as IConfig; because yield is used, adding or removing
                // configs during the loop affects the live collection being enumerated.
                foreach(Config lConfig in this.InternalConfigs)
                {
                    yield return lConfig;
                }
            }
        }
        
        /// <summary>
        /// Returns the first config of the requested type, or default(TConfig), null for reference
        /// types, when none exists.
        /// </summary>
        public TConfig GetConfig<TConfig>() where TConfig : Ixtanix.IxleLix.Domain.InfoBase.Providers.IConfig
        {
            // Example: with configs [WiFiConfig A, another config B], GetConfig<IWiFiConfig>()
            // skips B by type and returns A; if two WiFi configs existed, the one first in
            // collection order wins.
            var lConfig = (from c in this.Configs.OfType<TConfig>()
                           select c).FirstOrDefault();
            return lConfig;
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ProvidersRepository", Name="WiFiConfig")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class WiFiConfig : WanConfig, IWiFiConfig
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new WiFiConfig object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="isWanIpStatic">Initial value of the IsWanIpStatic property.</param>
        public static WiFiConfig CreateWiFiConfig(global::System.Guid id, global::System.Boolean isWanIpStatic)
        {
            // Both values go through setters inherited from WanConfig; the new WiFi config has no
            // SSIDs and no authentication URL.
            WiFiConfig wiFiConfig = new WiFiConfig();
            wiFiConfig.Id = id;
            wiFiConfig.IsWanIpStatic = isWanIpStatic;
            return wiFiConfig;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String AuthenticationUrl
        {
            get
            {
                return _AuthenticationUrl;
            }
            set
            {
                this.OnAuthenticationUrlChanging(value);
                this.ReportPropertyChanging("AuthenticationUrl");
                // Unlike the required strings above, nullability true lets null be stored, so an
                // absent authentication URL is allowed.
                this._AuthenticationUrl = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AuthenticationUrl");
                this.OnAuthenticationUrlChanged();
            }
        }
        private global::System.String _AuthenticationUrl;
        private void OnAuthenticationUrlChanging(global::System.String value)
        {
            
        }
        private void OnAuthenticationUrlChanged()
        {
            
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_WiFiConfigSsid_WiFiConfig", "WiFiConfigSsid")]
        public EntityCollection<WiFiConfigSsid> InternalSsids
        {
            get
            {
                // Backing collection for the SSIDs; AddSsid and RemoveSsid change it, and Ssids
                // enumerates it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WiFiConfigSsid>("ProvidersRepository.FK_WiFiConfigSsid_WiFiConfig", "WiFiConfigSsid");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WiFiConfigSsid>("ProvidersRepository.FK_WiFiConfigSsid_WiFiConfig", "WiFiConfigSsid", value);
                }
            }
        }
    
        /// <summary>
        /// Same deferred, load-once pattern as Tariff.Configs: a keyed config loads its SSIDs on
        /// the first enumeration only.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Ixtanix.IxleLix.Domain.InfoBase.Providers.IWiFiConfigSsid> Ssids
        {
            get
            {
                // Without an EntityKey the config is new and detached, so only SSIDs added through
                // AddSsid are returned.
                if(this.EntityKey != null)
                {
                    if(this.InternalSsids.IsLoaded == false)
                    {
                        this.InternalSsids.Load();
                    }
                }
                // Each WiFiConfigSsid is handed out as IWiFiConfigSsid without copying.
                foreach(WiFiConfigSsid lSsid in this.InternalSsids)
                {
                    yield return lSsid;
                }
            }
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates but does not attach: the SSID gets a new Guid and a placeholder name and joins
        /// this config only after AddSsid is called with it.
        /// </summary>
        public Ixtanix.IxleLix.Domain.InfoBase.Providers.IWiFiConfigSsid CreateSsid()
        {
            // The placeholder name keeps the non-null name rule satisfied until the caller sets a
            // real one.
            Ixtanix.IxleLix.Domain.InfoBase.Providers.IWiFiConfigSsid lSsid = WiFiConfigSsid.CreateWiFiConfigSsid(System.Guid.NewGuid(), "<New SSID>");
            return lSsid;
        }
 
        /// <summary>
        /// Adds an SSID to this config; it must be a WiFiConfigSsid instance, such as one from
        /// CreateSsid.
        /// </summary>
        public void AddSsid(Ixtanix.IxleLix.Domain.InfoBase.Providers.IWiFiConfigSsid aSsid)
        {
            if(aSsid == null)
            {
                throw new System.ArgumentNullException("aSsid");
            }
            // A null argument is already rejected above, so a null result here means a foreign
            // IWiFiConfigSsid implementation, which is refused with ArgumentException.
            var lWiFiConfigSsid = aSsid as WiFiConfigSsid;
            if(lWiFiConfigSsid == null)
            {
                throw new System.ArgumentException(
                    "Добавляемый объект должен быть создан методом Create данного класса.", "aSsid");
            }
            // Adding to the related collection sets this config as the SSID's parent in the
            // relationship; adding the same instance twice is left to EntityCollection to handle.
            this.InternalSsids.Add(lWiFiConfigSsid);
        }
 
        /// <summary>
        /// Removes an SSID from this config and, when it has an EntityKey, marks it for deletion,
        /// so removal is permanent after the context saves.
        /// </summary>
        public void RemoveSsid(Ixtanix.IxleLix.Domain.InfoBase.Providers.IWiFiConfigSsid aSsid)
        {
            if(aSsid == null)
            {
                throw new System.ArgumentNullException("aSsid");
            }
            var lWiFiConfigSsid = aSsid as WiFiConfigSsid;
            if(lWiFiConfigSsid == null)
            {
                throw new System.ArgumentException(
                    "Добавляемый объект должен быть создан методом Create данного класса.", "aSsid");
            }
            // The link is broken first; an SSID without an EntityKey was never attached, so for it
            // removal from the collection is all that happens.
            this.InternalSsids.Remove(lWiFiConfigSsid);
            if(lWiFiConfigSsid.EntityKey != null)
            {
            	var lEntities = StructureMap.ObjectFactory.GetInstance<ProvidersEntities>();
            	// Marks the SSID deleted in the ProvidersEntities instance returned by
            	// StructureMap; the row is removed only when that context saves changes.
            	lEntities.DeleteObject(lWiFiConfigSsid);
            }
        }
        /// <summary>
        /// Fixed type tag: every WiFiConfig reports ConfigType.WiFi regardless of its data, and the
        /// value is not stored in a property of this class.
        /// </summary>
        public override Ixtanix.IxleLix.Domain.InfoBase.Providers.ConfigType ConfigType
        {
            get { return Ixtanix.IxleLix.Domain.InfoBase.Providers.ConfigType.WiFi; }
        }
        #endregion
    }
}
#pragma warning restore 1591
