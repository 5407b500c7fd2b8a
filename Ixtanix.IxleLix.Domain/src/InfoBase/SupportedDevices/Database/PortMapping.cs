/*
 * Describes one port mapping entity with a required PortGroup, an optional PortGroupSubIndex, a
 * DisallowUserMapping flag, and links to an ADSL part and a device port. Each scalar setter
 * notifies the Entity Framework change tracker around its assignment. The IPortMapping members
 * AdslPart and DevicePort read the navigation references. On first access, they load the related
 * entity from the store when its key is known but the entity is not in memory, and they return
 * null when no related row exists.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="PortMapping")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class PortMapping : EntityObject, IPortMapping
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new PortMapping object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="portGroup">Initial value of the PortGroup property.</param>
        /// <param name="disallowUserMapping">Initial value of the DisallowUserMapping property.</param>
        public static PortMapping CreatePortMapping(global::System.Guid id, global::System.String portGroup, global::System.Boolean disallowUserMapping)
        {
            // Sets the three non-nullable scalars, while PortGroupSubIndex stays null and both
            // references stay empty. A null portGroup throws from the PortGroup setter.
            PortMapping portMapping = new PortMapping();
            portMapping.Id = id;
            portMapping.PortGroup = portGroup;
            portMapping.DisallowUserMapping = disallowUserMapping;
            return portMapping;
        }
        #endregion
        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                OnIdChanging(value);
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
                OnIdChanged();
            }
        }
        private global::System.Guid _Id;
        partial void OnIdChanging(global::System.Guid value);
        partial void OnIdChanged();
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PortGroup
        {
            get
            {
                return _PortGroup;
            }
            set
            {
                OnPortGroupChanging(value);
                ReportPropertyChanging("PortGroup");
                // The false argument marks PortGroup as required, so assigning null throws instead
                // of storing it.
                _PortGroup = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PortGroup");
                OnPortGroupChanged();
            }
        }
        private global::System.String _PortGroup;
        partial void OnPortGroupChanging(global::System.String value);
        partial void OnPortGroupChanged();
        
        /// <summary>
        /// This is the only nullable scalar here. Null is a valid stored value, and SetValidValue
        /// passes it through unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PortGroupSubIndex
        {
            get
            {
                return _PortGroupSubIndex;
            }
            set
            {
                OnPortGroupSubIndexChanging(value);
                ReportPropertyChanging("PortGroupSubIndex");
                _PortGroupSubIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PortGroupSubIndex");
                OnPortGroupSubIndexChanged();
            }
        }
        private Nullable<global::System.Int32> _PortGroupSubIndex;
        partial void OnPortGroupSubIndexChanging(Nullable<global::System.Int32> value);
        partial void OnPortGroupSubIndexChanged();
        
        /// <summary>
        /// Non-nullable, so a mapping built with new reads false until this is set.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean DisallowUserMapping
        {
            get
            {
                return _DisallowUserMapping;
            }
            set
            {
                OnDisallowUserMappingChanging(value);
                ReportPropertyChanging("DisallowUserMapping");
                _DisallowUserMapping = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DisallowUserMapping");
                OnDisallowUserMappingChanged();
            }
        }
        private global::System.Boolean _DisallowUserMapping;
        partial void OnDisallowUserMappingChanging(global::System.Boolean value);
        partial void OnDisallowUserMappingChanged();
    
        #endregion

        #region IPortMapping

        /// <summary>
        /// Loads lazily only when all three conditions hold: Value is null, the reference's
        /// EntityKey is set, and the reference has not been loaded. For example, a tracked mapping
        /// that has an ADSL key but no part in memory triggers one query. A mapping with no ADSL
        /// key returns null with no query, and reads after loading hit no database.
        /// </summary>
        public IAdslPart AdslPart
        {
            get
            {
                if (this.InternalAdslPart == null && this.InternalAdslPartReference.EntityKey != null && !this.InternalAdslPartReference.IsLoaded)
                {
                    this.InternalAdslPartReference.Load();
                }
                return this.InternalAdslPart;
            }
        }

        /// <summary>
        /// Applies the same three-part condition as AdslPart to the FK_PortMapping_DevicePort
        /// reference. Nothing catches a failing Load, so its exception reaches the caller.
        /// </summary>
        public IDevicePort DevicePort
        {
            get
            {
                if (this.InternalDevicePort == null && this.InternalDevicePortReference.EntityKey != null && !this.InternalDevicePortReference.IsLoaded)
                {
                    this.InternalDevicePortReference.Load();
                }
                return this.InternalDevicePort;
            }
        }
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Gives direct read and write access to the related AdslPart without any loading.
        /// Assigning a part, or null, changes the relationship tracked by the context. AdslPart
        /// wraps this property with lazy loading.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_PortMapping_AdslPart", "AdslPart")]
        public AdslPart InternalAdslPart
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdslPart>("SupportedDevicesModel.FK_PortMapping_AdslPart", "AdslPart").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdslPart>("SupportedDevicesModel.FK_PortMapping_AdslPart", "AdslPart").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes EntityKey, IsLoaded and Load, which AdslPart relies on. A null assignment is
        /// ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AdslPart> InternalAdslPartReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdslPart>("SupportedDevicesModel.FK_PortMapping_AdslPart", "AdslPart");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AdslPart>("SupportedDevicesModel.FK_PortMapping_AdslPart", "AdslPart", value);
                }
            }
        }
        
        /// <summary>
        /// Works like InternalAdslPart, for the FK_PortMapping_DevicePort association read by
        /// DevicePort.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_PortMapping_DevicePort", "DevicePort")]
        public DevicePort InternalDevicePort
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DevicePort>("SupportedDevicesModel.FK_PortMapping_DevicePort", "DevicePort").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DevicePort>("SupportedDevicesModel.FK_PortMapping_DevicePort", "DevicePort").Value = value;
            }
        }

        /// <summary>
        /// This is the reference that DevicePort checks and loads. As with the ADSL reference, null
        /// assignments are ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DevicePort> InternalDevicePortReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DevicePort>("SupportedDevicesModel.FK_PortMapping_DevicePort", "DevicePort");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DevicePort>("SupportedDevicesModel.FK_PortMapping_DevicePort", "DevicePort", value);
                }
            }
        }
        #endregion

    }
}
