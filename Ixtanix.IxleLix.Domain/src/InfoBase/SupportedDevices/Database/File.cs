/*
 * Maps the SupportedDevicesModel entity File onto an Entity Framework EntityObject that holds a
 * Guid key, optional binary Data and an optional Name. Supported devices refer to a File through
 * two separate associations, one for the back-panel image and one for the image. Each association
 * is exposed as its own collection of SupportedDevice entities. Scalar setters report the change
 * before and after writing, so the change tracker follows it.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
  /// <summary>
  /// Представляет сущность файла.
  /// </summary>
  [Serializable()]
  [DataContract(IsReference=true)]
  [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="File")]
  public class File : EntityObject, IFile
  {
      /// <summary>
      /// Создает новый объект File.
      /// </summary>
      /// <param name="id">Исходное значение свойства Id объекта.</param>
      public static File CreateFile(global::System.Guid id)
      {
          // Only Id is set. Data and Name are nullable, so a file with neither is valid.
          return new File() { Id = id };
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
              _Id = StructuralObject.SetValidValue(value);
              ReportPropertyChanged("Id");
          }
      }
      private global::System.Guid _Id;
    
      /// <summary>
      /// Возвращает или задает значение свойства Data.
      /// </summary>
      [EdmScalarPropertyAttribute()]
      [DataMember()]
      public global::System.Byte[] Data
      {
          get
          {
              // The getter passes the array through StructuralObject.GetValidValue instead of
              // returning the field directly. It returns null when no data was stored.
              return StructuralObject.GetValidValue(_Data);
          }
          set
          {
              ReportPropertyChanging("Data");
              // True lets Data be cleared to null.
              _Data = StructuralObject.SetValidValue(value, true);
              ReportPropertyChanged("Data");
          }
      }
      private global::System.Byte[] _Data;
    
      /// <summary>
      /// Возвращает или задает значение свойства Name.
      /// </summary>
      [EdmScalarPropertyAttribute()]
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
              // Name also accepts null, unlike the required Name of DevicePartParameter in the
              // same model.
              _Name = StructuralObject.SetValidValue(value, true);
              ReportPropertyChanged("Name");
          }
      }
      private global::System.String _Name;

      #region Navigation Properties
    
      /// <summary>
      /// Возвращает или задает значение свойства SupportedDevice.
      /// </summary>
      [XmlIgnoreAttribute()]
      [SoapIgnore]
      [DataMember()]
      [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_SupportedDevice_BackPanelImageFileId", "SupportedDevice")]
      public EntityCollection<SupportedDevice> SupportedDevice
      {
          get
          {
              // Collects the devices that point at this file through
              // FK_SupportedDevice_BackPanelImageFileId. It holds only devices that are already
              // loaded or attached.
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SupportedDevice>("SupportedDevicesModel.FK_SupportedDevice_BackPanelImageFileId", "SupportedDevice");
          }
          set
          {
              // A null collection is ignored, leaving the current one in place.
              if ((value != null))
              {
                  ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SupportedDevice>("SupportedDevicesModel.FK_SupportedDevice_BackPanelImageFileId", "SupportedDevice", value);
              }
          }
      }
      /// <summary>
      /// Возвращает или задает значение свойства SupportedDevice1.
      /// </summary>
      [XmlIgnoreAttribute()]
      [SoapIgnore]
      [DataMember()]
      [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_SupportedDevice_ImageFileId", "SupportedDevice")]
      public EntityCollection<SupportedDevice> SupportedDevice1
      {
          get
          {
              // Works the same way for FK_SupportedDevice_ImageFileId. A device that uses one file
              // for both images appears in both collections of that file.
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SupportedDevice>("SupportedDevicesModel.FK_SupportedDevice_ImageFileId", "SupportedDevice");
          }
          set
          {
              if ((value != null))
              {
                  ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SupportedDevice>("SupportedDevicesModel.FK_SupportedDevice_ImageFileId", "SupportedDevice", value);
              }
          }
      }
    
      #endregion
  }
}
