/*
 * Maps the SupportedDevicesModel entity DevicePort onto an Entity Framework EntityObject that
 * describes one port of a supported device. It holds a Guid key, the required MappingPortId and
 * OnBoxTitle strings, an optional OnBackPanelPathData string, and a numeric port type kept in a
 * private column. The public DevicePortType property exposes that number as the DevicePortType
 * enum, so callers never touch the raw column. Relationships go through the relationship manager:
 * one reference to the owning SupportedDevice and two collections, for the port's PortMapping rows
 * and its WanBridgeDevicePort rows. Scalar setters report changes before and after each write, so
 * the change tracker follows them.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    /// <summary>
    /// DataContract with IsReference set to true makes the serializer write each DevicePort once
    /// and refer back to it after that. This keeps the two-way links to SupportedDevice and to the
    /// mapping collections from looping during serialization.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="DevicePort")]
    public class DevicePort : EntityObject, IDevicePort
    {
      /// <summary>
      /// Возвращает тип порта устройства.
      /// </summary>
      public DevicePortType DevicePortType { get { return (DevicePortType)DevicePortTypeId; } }

      /// <summary>
      /// Создает новый объект DevicePort.
      /// </summary>
      /// <param name="id">Исходное значение свойства Id объекта.</param>
      /// <param name="mappingPortId">Исходное значение свойства MappingPortId объекта.</param>
      /// <param name="onBoxTitle">Исходное значение свойства OnBoxTitle объекта.</param>
      public static DevicePort CreateDevicePort(global::System.Guid id, global::System.String mappingPortId, global::System.String onBoxTitle)
      {
          // Only Id, MappingPortId and OnBoxTitle are set. DevicePortTypeId keeps its default of
          // 0, so DevicePortType reads as the enum value 0 until that column gets a value. The
          // setters reject a null mappingPortId or onBoxTitle.
          return new DevicePort
                {
                  Id = id,
                  MappingPortId = mappingPortId,
                  OnBoxTitle = onBoxTitle
                };
      }
      /// <summary>
      /// Возвращает или задает значение свойства Id.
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
              ReportPropertyChanging("Id");
              // For a value type, SetValidValue does no check and returns the value unchanged.
              _Id = StructuralObject.SetValidValue(value);
              ReportPropertyChanged("Id");
          }
      }
      private global::System.Guid _Id;
    
      /// <summary>
      /// Возвращает или задает значение свойства MappingPortId.
      /// </summary>
      [EdmScalarPropertyAttribute(IsNullable=false)]
      [DataMember()]
      public global::System.String MappingPortId
      {
          get
          {
              return _MappingPortId;
          }
          set
          {
              ReportPropertyChanging("MappingPortId");
              // Passing false makes MappingPortId required. A null assignment throws a
              // ConstraintException, and the field keeps its old value.
              _MappingPortId = StructuralObject.SetValidValue(value, false);
              ReportPropertyChanged("MappingPortId");
          }
      }
      private global::System.String _MappingPortId;
    
      /// <summary>
      /// Возвращает или задает значение свойства DevicePortTypeId.
      /// </summary>
      [EdmScalarPropertyAttribute(IsNullable=false)]
      [DataMember()]
      private global::System.Int32 DevicePortTypeId
      {
          get
          {
              // The public DevicePortType property casts this raw number to the enum with no range
              // check. A stored number with no matching member therefore comes back as an unnamed
              // enum value instead of raising an error.
              return _DevicePortTypeId;
          }
          set
          {
              ReportPropertyChanging("DevicePortTypeId");
              _DevicePortTypeId = StructuralObject.SetValidValue(value);
              ReportPropertyChanged("DevicePortTypeId");
          }
      }
      private global::System.Int32 _DevicePortTypeId;
    
      /// <summary>
      /// Возвращает или задает значение свойства OnBoxTitle.
      /// </summary>
      [EdmScalarPropertyAttribute(IsNullable=false)]
      [DataMember()]
      public global::System.String OnBoxTitle
      {
          get
          {
              return _OnBoxTitle;
          }
          set
          {
              ReportPropertyChanging("OnBoxTitle");
              // OnBoxTitle is required in the same way as MappingPortId, so null is refused.
              _OnBoxTitle = StructuralObject.SetValidValue(value, false);
              ReportPropertyChanged("OnBoxTitle");
          }
      }
      private global::System.String _OnBoxTitle;

      /// <summary>
      /// Возвращает или задает значение свойства OnBackPanelPathData.
      /// </summary>
      [EdmScalarPropertyAttribute()]
      [DataMember()]
      public global::System.String OnBackPanelPathData
      {
          get
          {
              return _OnBackPanelPathData;
          }
          set
          {
              ReportPropertyChanging("OnBackPanelPathData");
              // True allows null here, so a port may have no back-panel path data.
              _OnBackPanelPathData = StructuralObject.SetValidValue(value, true);
              ReportPropertyChanged("OnBackPanelPathData");
          }
      }
      private global::System.String _OnBackPanelPathData;

      #region Navigation Properties
    
      /// <summary>
      /// Возвращает или задает значение свойства SupportedDevice.
      /// </summary>
      [XmlIgnoreAttribute()]
      [SoapIgnore]
      [DataMember()]
      [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_DevicePort_SupportedDevice", "SupportedDevice")]
      public SupportedDevice SupportedDevice
      {
          get
          {
              // Returns the SupportedDevice linked to this port through
              // FK_DevicePort_SupportedDevice, or null when that reference is not loaded or not
              // set. Assigning here changes the same reference that SupportedDeviceReference
              // exposes.
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_DevicePort_SupportedDevice", "SupportedDevice").Value;
          }
          set
          {
              ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_DevicePort_SupportedDevice", "SupportedDevice").Value = value;
          }
      }
      /// <summary>
      /// Возвращает или задает ссылку на поддерживаемое устройство.
      /// </summary>
      [BrowsableAttribute(false)]
      [DataMemberAttribute()]
      public global::System.Data.Objects.DataClasses.EntityReference<SupportedDevice> SupportedDeviceReference
      {
          get
          {
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_DevicePort_SupportedDevice", "SupportedDevice");
          }
          set
          {
              // A null value is ignored so the current reference stays. A non-null EntityReference
              // is attached as this port's end of FK_DevicePort_SupportedDevice.
              if ((value != null))
              {
                  ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_DevicePort_SupportedDevice", "SupportedDevice", value);
              }
          }
      }
      /// <summary>
      /// Возвращает список ассоциаций с портами устройства.
      /// </summary>
      [XmlIgnoreAttribute()]
      [SoapIgnore]
      [DataMember()]
      [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_PortMapping_DevicePort", "PortMapping")]
      public EntityCollection<PortMapping> InternalPortMapping
      {
          get
          {
              // Returns the EntityCollection for FK_PortMapping_DevicePort. It holds only the
              // PortMapping entities attached so far, so it may be empty until they are loaded.
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PortMapping>("SupportedDevicesModel.FK_PortMapping_DevicePort", "PortMapping");
          }
          set
          {
              // A null collection is ignored. A non-null one is installed as the related
              // collection for this association.
              if ((value != null))
              {
                  ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PortMapping>("SupportedDevicesModel.FK_PortMapping_DevicePort", "PortMapping", value);
              }
          }
      }
      /// <summary>
      /// Возвращает список мостов связи WAN с ассоциированными портами.
      /// </summary>
      [XmlIgnoreAttribute()]
      [SoapIgnore]
      [DataMember()]
      [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_WanBridgeDevicePort_DevicePort", "WanBridgeDevicePort")]
      public EntityCollection<WanBridgeDevicePort> InternalWanBridgeDevicePorts
      {
          get
          {
              // Follows the same pattern as InternalPortMapping, for the WanBridgeDevicePort rows
              // linked through FK_WanBridgeDevicePort_DevicePort.
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WanBridgeDevicePort>("SupportedDevicesModel.FK_WanBridgeDevicePort_DevicePort", "WanBridgeDevicePort");
          }
          set
          {
              if ((value != null))
              {
                  ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WanBridgeDevicePort>("SupportedDevicesModel.FK_WanBridgeDevicePort_DevicePort", "WanBridgeDevicePort", value);
              }
          }
      }
    
      #endregion
  }
}
