/*
 * Maps a firmware row of the SupportedDevicesModel entity model onto an Entity Framework object
 * and exposes it through IFirmwareInfo. Each scalar setter runs the same fixed sequence: partial
 * hook, change-tracker notification, validation, a second notification, then a second partial
 * hook, so the object context records every edit. The interface members wrap the navigation
 * collections. Each one checks that the entity has a key and that its collection is not loaded
 * yet, loads it from the store once, then streams the items. GetDevicePart builds on DeviceParts,
 * so calling it can trigger that same load.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="Firmware")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Firmware : EntityObject, IFirmwareInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Firmware object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="commandFactoryId">Initial value of the CommandFactoryId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Firmware CreateFirmware(global::System.Guid id, global::System.Guid commandFactoryId, global::System.String name)
        {
            // Only the three non-nullable scalars are set. The new object has no EntityKey until
            // it is added to a context, so the interface getters below skip loading for it.
            // Passing a null name throws, because the Name setter rejects null.
            Firmware firmware = new Firmware();
            firmware.Id = id;
            firmware.CommandFactoryId = commandFactoryId;
            firmware.Name = name;
            return firmware;
        }

        #endregion
        #region IFirmwareInfo

        /// <summary>
        /// Projects each related FirmwareVersion to its Name. The iterator is lazy, so the related
        /// collection is loaded and read only when a caller enumerates.
        /// </summary>
        public IEnumerable<string> SupportedVersions
        {
	        get 
	        { 
                // EntityKey is null for an object built with new or CreateFirmware and not yet
                // attached, so Load is skipped and only versions added in memory are yielded. The
                // IsLoaded check stops a second database round trip on later enumerations.
                if (EntityKey != null && this.InternalFirmwareVersions.IsLoaded == false)
                    this.InternalFirmwareVersions.Load();

                foreach (FirmwareVersion version in this.InternalFirmwareVersions)
                {
                    yield return version.Name;
                }
	        }
        }

        /// <summary>
        /// Follows the same lazy pattern as SupportedVersions, but yields the ConfigurationScenario
        /// entities themselves typed as IConfigurationScenario, so callers never touch the private
        /// EntityCollection. Loading happens on the first MoveNext, not when the property is read.
        /// </summary>
        public IEnumerable<IConfigurationScenario> ConfigurationScenarios
        {
	        get 
	        {
                if (EntityKey != null && this.InternalConfigurationScenarios.IsLoaded == false)
                    this.InternalConfigurationScenarios.Load();

                foreach (ConfigurationScenario scenario in this.InternalConfigurationScenarios)
                {
                    yield return scenario;
                }
	        }
        }

        /// <summary>
        /// Yields every related part, whatever its subtype (for example HomePlugPart or SipPart),
        /// as IDevicePart. GetDevicePart filters this sequence.
        /// </summary>
        public IEnumerable<IDevicePart> DeviceParts
        {
	        get 
	        {
                if (EntityKey != null && this.InternalDeviceParts.IsLoaded == false)
                    this.InternalDeviceParts.Load();

                foreach (DevicePart part in this.InternalDeviceParts)
                {
                    yield return part;
                }
	        }
        }

        /// <summary>
        /// Returns the first part whose runtime type is assignable to T, or default(T) when none
        /// matches, which is null for interfaces and classes. For example,
        /// GetDevicePart&lt;ISipPart&gt;() skips a HomePlugPart and returns the first SipPart. When
        /// several parts match, collection order decides which one is returned. Enumerating
        /// DeviceParts may load the parts from the store first.
        /// </summary>
        public T GetDevicePart<T>()
            where T : IDevicePart
        {
            T rv = this.DeviceParts.OfType<T>().FirstOrDefault();
            return rv;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// Entity key of the firmware. Entity Framework rejects a change to a key property once the
        /// entity is attached to a context, so set it before attaching.
        /// </summary>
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
        /// <summary>
        /// These hooks have no body here. C# removes calls to partial methods that no part of the
        /// class implements, so the setter then only notifies and assigns.
        /// </summary>
        partial void OnIdChanging(global::System.Guid value);
        partial void OnIdChanged();
        
        /// <summary>
        /// A non-nullable Guid, so a new object holds Guid.Empty here until it is set.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CommandFactoryId
        {
            get
            {
                return _CommandFactoryId;
            }
            set
            {
                OnCommandFactoryIdChanging(value);
                ReportPropertyChanging("CommandFactoryId");
                _CommandFactoryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CommandFactoryId");
                OnCommandFactoryIdChanged();
            }
        }
        private global::System.Guid _CommandFactoryId;
        partial void OnCommandFactoryIdChanging(global::System.Guid value);
        partial void OnCommandFactoryIdChanged();
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing false tells SetValidValue the value is not nullable, so assigning null
                // throws before _Name changes.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// Private collection for the FK_ConfigurationScenario_Firmware association. The qualified
        /// association and role names must match the model exactly. XmlIgnore and SoapIgnore keep
        /// it out of XML and SOAP serialization, while DataMember still includes it in
        /// data-contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_ConfigurationScenario_Firmware", "ConfigurationScenario")]
        private EntityCollection<ConfigurationScenario> InternalConfigurationScenarios
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigurationScenario>("SupportedDevicesModel.FK_ConfigurationScenario_Firmware", "ConfigurationScenario");
            }
            set
            {
                // A null assignment is ignored, so the association cannot be cleared by assigning
                // null; items are removed through the collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigurationScenario>("SupportedDevicesModel.FK_ConfigurationScenario_Firmware", "ConfigurationScenario", value);
                }
            }
        }
        
        /// <summary>
        /// This collection is publicly readable, unlike the other two, so callers can add
        /// FirmwareVersion entities or call Load on it directly. SupportedVersions reads the same
        /// collection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_FirmwareVersion_Firmware", "FirmwareVersion")]
        public EntityCollection<FirmwareVersion> InternalFirmwareVersions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FirmwareVersion>("SupportedDevicesModel.FK_FirmwareVersion_Firmware", "FirmwareVersion");
            }
            private set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FirmwareVersion>("SupportedDevicesModel.FK_FirmwareVersion_Firmware", "FirmwareVersion", value);
                }
            }
        }
        
        /// <summary>
        /// Reads the reference's Value without loading it, so this is null until the reference is
        /// loaded or the device is already tracked in the same context. Assigning a device moves
        /// this firmware to that device.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_Firmware_SupportedDevice", "SupportedDevice")]
        public SupportedDevice SupportedDevice
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_Firmware_SupportedDevice", "SupportedDevice").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_Firmware_SupportedDevice", "SupportedDevice").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself for Load and IsLoaded checks. Browsable(false) hides
        /// it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SupportedDevice> SupportedDeviceReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_Firmware_SupportedDevice", "SupportedDevice");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_Firmware_SupportedDevice", "SupportedDevice", value);
                }
            }
        }
        
        /// <summary>
        /// One association holds every DevicePart subtype. DeviceParts and GetDevicePart both read
        /// it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_DevicePart_Firmware", "DevicePart")]
        private EntityCollection<DevicePart> InternalDeviceParts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DevicePart>("SupportedDevicesModel.FK_DevicePart_Firmware", "DevicePart");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DevicePart>("SupportedDevicesModel.FK_DevicePart_Firmware", "DevicePart", value);
                }
            }
        }
        #endregion

    }
}
