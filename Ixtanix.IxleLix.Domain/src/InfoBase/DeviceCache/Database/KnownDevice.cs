/*
 * Entity type of the known devices cache, mapped to the KnownDevice type of the
 * DeviceCacheInfoBaseModel by its Edm attributes and read through the KnownDevices query of
 * DeviceCacheInfoBaseEntities. Each mapped property keeps its value in a backing field and wraps
 * every assignment in ReportPropertyChanging and ReportPropertyChanged, so the object context sees
 * the change and writes it on save. The resolving result is stored as an integer column and
 * exposed as the enum through a wrapper property.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using Ixtanix.IxleLix.Domain.DeviceResolve;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.Database
{
  /// <summary>
  /// Row of the known devices cache: one network device found earlier, with its credentials.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  [EdmEntityType(NamespaceName = "DeviceCacheInfoBaseModel", Name = "KnownDevice")]
  public class KnownDevice : EntityObject
  {
    /// <summary>
    /// Writing these fields directly skips the change reports, so the context would not save the
    /// new value; code must go through the properties.
    /// </summary>
    private Guid _Id;
    private String _MacAddress;
    private String _ProductModel;
    private String _FirmwareVersion;
    private String _LastKnownIPAddress;
    private String _NetworkInterfaceId;
    private Int32 _ResolvingResultId;
    private String _Login;
    private String _Password;

    /// <summary>
    /// Stored as the integer ResolvingResultId.
    /// </summary>
    public DeviceResolvingResult ResolvingResult
    {
      get
      {
        // The cast does no range check: a stored integer that matches no member of
        // DeviceResolvingResult comes back as that undefined value, not as an error.
        return (DeviceResolvingResult)ResolvingResultId;
      }
      set
      {
        // Goes through the ResolvingResultId setter rather than the field, so the change is
        // reported to the object context and saved.
        ResolvingResultId = (int)value;
      }
    }

    /// <summary>
    /// Entity key of the row; it is not nullable and identifies the entity in the context.
    /// </summary>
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
        // Changing must come before the assignment so the context can keep the original value;
        // Changed after it marks the property modified.
        ReportPropertyChanging("Id");
        _Id = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("Id");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public global::System.String MacAddress
    {
      get
      {
        return _MacAddress;
      }
      set
      {
        ReportPropertyChanging("MacAddress");
        // The true argument allows null, matching IsNullable = true; with false, a null would
        // throw a ConstraintException.
        _MacAddress = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("MacAddress");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public global::System.String ProductModel
    {
      get
      {
        return _ProductModel;
      }
      set
      {
        ReportPropertyChanging("ProductModel");
        _ProductModel = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("ProductModel");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public global::System.String FirmwareVersion
    {
      get
      {
        return _FirmwareVersion;
      }
      set
      {
        ReportPropertyChanging("FirmwareVersion");
        _FirmwareVersion = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("FirmwareVersion");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public global::System.String LastKnownIPAddress
    {
      get
      {
        return _LastKnownIPAddress;
      }
      set
      {
        ReportPropertyChanging("LastKnownIPAddress");
        _LastKnownIPAddress = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("LastKnownIPAddress");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public global::System.String NetworkInterfaceId
    {
      get
      {
        return _NetworkInterfaceId;
      }
      set
      {
        ReportPropertyChanging("NetworkInterfaceId");
        _NetworkInterfaceId = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("NetworkInterfaceId");
      }
    }

    /// <summary>
    /// Private so that callers go through the typed ResolvingResult property.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    [DataMember()]
    private global::System.Int32 ResolvingResultId
    {
      get
      {
        return _ResolvingResultId;
      }
      set
      {
        ReportPropertyChanging("ResolvingResultId");
        // Not nullable, so a new entity whose ResolvingResult is never set keeps 0 and reads back
        // as the enum value 0.
        _ResolvingResultId = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("ResolvingResultId");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public global::System.String Login
    {
      get
      {
        return _Login;
      }
      set
      {
        ReportPropertyChanging("Login");
        _Login = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("Login");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public global::System.String Password
    {
      get
      {
        return _Password;
      }
      set
      {
        ReportPropertyChanging("Password");
        _Password = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("Password");
      }
    }
  }
}
