using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ixtanix.IxleLix.Domain.InfoBase.Common;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
  /// <summary>
  /// Product model name under which a supported device reports itself.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  [EdmEntityType(NamespaceName = "SupportedDevicesModel", Name = "ProductModel")]
  public class ProductModel : EntityObject
  {
    private Guid _Id;
    private String _Name;

    [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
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

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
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
        _Name = StructuralObject.SetValidValue(value, false);
        ReportPropertyChanged("Name");
      }
    }
  }

  /// <summary>
  /// Firmware version string that a firmware supports.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  [EdmEntityType(NamespaceName = "SupportedDevicesModel", Name = "FirmwareVersion")]
  public class FirmwareVersion : EntityObject
  {
    private Guid _Id;
    private String _Name;

    [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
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

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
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
        _Name = StructuralObject.SetValidValue(value, false);
        ReportPropertyChanged("Name");
      }
    }
  }

  /// <summary>
  /// Localized string of the supported devices model (official names and descriptions).
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  [EdmEntityType(NamespaceName = "SupportedDevicesModel", Name = "ResourceString")]
  public class ResourceString : EntityObject
  {
    private Guid _Id;

    [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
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

    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_ResourceStringEntry_ResourceString", "ResourceStringEntry")]
    public EntityCollection<ResourceStringEntry> ResourceStringEntries
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ResourceStringEntry>("SupportedDevicesModel.FK_ResourceStringEntry_ResourceString", "ResourceStringEntry");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ResourceStringEntry>("SupportedDevicesModel.FK_ResourceStringEntry_ResourceString", "ResourceStringEntry", value);
        }
      }
    }
  }

  /// <summary>
  /// One culture's text of a <see cref="ResourceString"/>.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  [EdmEntityType(NamespaceName = "SupportedDevicesModel", Name = "ResourceStringEntry")]
  public class ResourceStringEntry : EntityObject, IResourceStringEntry
  {
    private Guid _Id;
    private String _Culture;
    private String _String;

    [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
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

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    [DataMember()]
    public global::System.String Culture
    {
      get
      {
        return _Culture;
      }
      set
      {
        ReportPropertyChanging("Culture");
        _Culture = StructuralObject.SetValidValue(value, false);
        ReportPropertyChanged("Culture");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    [DataMember()]
    public global::System.String String
    {
      get
      {
        return _String;
      }
      set
      {
        ReportPropertyChanging("String");
        _String = StructuralObject.SetValidValue(value, false);
        ReportPropertyChanged("String");
      }
    }
  }
}
