/*
 * Maps the SupportedDevicesModel entity DevicePartParameter onto an Entity Framework EntityObject
 * with a Guid key Id, a required Name, an optional Value and a link to the owning DevicePart.
 * Every scalar setter wraps the assignment in ReportPropertyChanging and ReportPropertyChanged, so
 * the change tracker and property-change listeners see both the old and the new value. DevicePart
 * and DevicePartReference reach the same relationship-manager entry, so a change made through one
 * is seen through the other.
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
  /// Представляет собой параметр части устройства.
  /// </summary>
  [Serializable()]
  [DataContract(IsReference=true)]
  [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="DevicePartParameter")]
  public class DevicePartParameter : EntityObject, IDevicePartParameter
  {
      /// <summary>
      /// Создает новый объект DevicePartParameter.
      /// </summary>
      /// <param name="id">Исходное значение свойства Id объекта.</param>
      /// <param name="name">Исходное значение свойства Name объекта.</param>
      public static DevicePartParameter CreateDevicePartParameter(global::System.Guid id, global::System.String name)
      {
        // Id and Name are set through their setters, so the Name setter rejects a null name here.
        // Value stays null and no DevicePart is linked.
        return new DevicePartParameter { Id = id, Name = name };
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
              // ReportPropertyChanging has to come before the field is written and
              // ReportPropertyChanged after it. This order lets the tracker record the value both
              // before and after the change.
              ReportPropertyChanging("Id");
              _Id = StructuralObject.SetValidValue(value);
              ReportPropertyChanged("Id");
          }
      }
      private global::System.Guid _Id;
    
      /// <summary>
      /// Возвращает или задает значение свойства Name.
      /// </summary>
      [EdmScalarPropertyAttribute(IsNullable=false)]
      [DataMember()]
      public global::System.String Name
      {
          get
          {
              return _Name;
          }
          set
          {
              ReportPropertyChanging("Name");
              // The false argument makes Name non-nullable. Assigning null throws a
              // ConstraintException, and the field keeps its old value.
              _Name = StructuralObject.SetValidValue(value, false);
              ReportPropertyChanged("Name");
          }
      }
      private global::System.String _Name;
    
      /// <summary>
      /// Возвращает или задает значение свойства Value.
      /// </summary>
      [DataMember()]
      [EdmScalarPropertyAttribute()]
      public global::System.String Value
      {
          get
          {
              return _Value;
          }
          set
          {
              ReportPropertyChanging("Value");
              // Unlike Name, Value passes true, so null is accepted and stored as it is.
              _Value = StructuralObject.SetValidValue(value, true);
              ReportPropertyChanged("Value");
          }
      }
      private global::System.String _Value;

      #region Navigation Properties
    
      /// <summary>
      /// Возвращает или задает значение свойства DevicePart.
      /// </summary>
      [XmlIgnoreAttribute()]
      [SoapIgnore]
      [DataMember()]
      [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_DevicePartParameter_DevicePart", "DevicePart")]
      public DevicePart DevicePart
      {
          get
          {
              // Returns the DevicePart held by the reference. It returns null when no DevicePart
              // is attached or the reference has not been loaded.
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DevicePart>("SupportedDevicesModel.FK_DevicePartParameter_DevicePart", "DevicePart").Value;
          }
          set
          {
              ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DevicePart>("SupportedDevicesModel.FK_DevicePartParameter_DevicePart", "DevicePart").Value = value;
          }
      }
      /// <summary>
      /// Возвращает или задает ссылку на часть устройства.
      /// </summary>
      [BrowsableAttribute(false)]
      [DataMemberAttribute()]
      public global::System.Data.Objects.DataClasses.EntityReference<DevicePart> DevicePartReference
      {
          get
          {
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DevicePart>("SupportedDevicesModel.FK_DevicePartParameter_DevicePart", "DevicePart");
          }
          set
          {
              // A null reference is ignored and the existing relationship stays in place. A
              // non-null one is attached as this entity's end of
              // FK_DevicePartParameter_DevicePart.
              if ((value != null))
              {
                  ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DevicePart>("SupportedDevicesModel.FK_DevicePartParameter_DevicePart", "DevicePart", value);
              }
          }
      }
    
      #endregion
  }
}
