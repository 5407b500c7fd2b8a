/*
 * Maps a supported device to an Entity Framework entity and exposes it through ISupportedDevice as
 * localized, lazily loaded, read-only views. Scalar columns live in private fields behind
 * change-tracked setters. Every relationship is reached through the entity's RelationshipManager
 * by relationship name and role. The interface members load their related end on demand, but only
 * when the entity has an EntityKey, and then read from the loaded collection or reference.
 * GetFirmwareInfo builds on Firmwares to pick a firmware for a reported version string, falling
 * back to the firmware with the most scenarios.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Globalization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
  /// <summary>
  /// Entity type SupportedDevice in the SupportedDevicesModel conceptual model; IsReference keeps
  /// object identity during data-contract serialization, so graphs reached through the
  /// relationships keep shared and cyclic references instead of duplicating them.
  /// </summary>
  [Serializable]
  [DataContract(IsReference = true)]
  [EdmEntityType(NamespaceName = "SupportedDevicesModel", Name = "SupportedDevice")]
  public class SupportedDevice : EntityObject, ISupportedDevice
  {
    /// <summary>
    /// Backing fields for the three scalar columns; write them only through the property setters so
    /// the context sees each change.
    /// </summary>
    private Guid _Id;
    private String _Name;
    private Nullable<Guid> _ActualIxleLixVersionId;

    /// <summary>
    /// Resolves the display name for the current UI language, falls back to the first product model
    /// name, and returns null when neither exists.
    /// </summary>
    public string OfficialName
    {
      get
      {
        // The reference must be loaded first: OfficialNameResourceString is its Value, and reading
        // ResourceStringEntries on an unloaded, null Value would throw. A detached entity with a
        // null EntityKey skips both loads and uses whatever is already in memory.
        if (EntityKey != null && OfficialNameResourceStringReference.IsLoaded == false)
          OfficialNameResourceStringReference.Load();
        if (EntityKey != null && OfficialNameResourceString.ResourceStringEntries.IsLoaded == false)
          OfficialNameResourceString.ResourceStringEntries.Load();

        // Only the two-letter language is compared, so a de-AT UI matches an entry whose Culture
        // is "de", while an entry stored as "de-AT" would never match.
        var lCulture = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        var lOfficialName = OfficialNameResourceString.ResourceStringEntries
                                                      .Where(lResourceStringEntry => lResourceStringEntry.Culture == lCulture)
                                                      .Select(lResourceStringEntry => lResourceStringEntry.String)
                                                      .FirstOrDefault();

        // An empty translation counts as missing too; the fallback enumerates ProductModels, which
        // may itself trigger a load.
        if (String.IsNullOrEmpty(lOfficialName))
          lOfficialName = ProductModels.FirstOrDefault();

        return lOfficialName;
      }
    }

    /// <summary>
    /// Same lookup as OfficialName but without a fallback, so a missing translation yields null and
    /// an empty one yields an empty string.
    /// </summary>
    public string Description
    {
      get
      {
        // Loads the reference before its entries, for the same reason as in OfficialName.
        if (EntityKey != null && DescriptionResourceStringReference.IsLoaded == false)
          DescriptionResourceStringReference.Load();
        if (EntityKey != null && DescriptionResourceString.ResourceStringEntries.IsLoaded == false)
          DescriptionResourceString.ResourceStringEntries.Load();

        var lCulture = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        var lDescription = DescriptionResourceString.ResourceStringEntries
                                                    .Where(lResourceStringEntry => lResourceStringEntry.Culture == lCulture)
                                                    .Select(lResourceStringEntry => lResourceStringEntry.String)
                                                    .FirstOrDefault();

        return lDescription;
      }
    }

    /// <summary>
    /// Loads the image reference on first read of an attached entity; returns null when no image is
    /// related.
    /// </summary>
    public IFile ImageFile
    {
      get
      {
        if (EntityKey != null && InternalImageFileReference.IsLoaded == false)
          InternalImageFileReference.Load();

        return InternalImageFile;
      }
    }

    public IFile BackPanelImageFile
    {
      get
      {
        // Uses a different relationship from ImageFile, so the two images are loaded and cached
        // independently.
        if (EntityKey != null && InternalBackPanelImageFileReference.IsLoaded == false)
          InternalBackPanelImageFileReference.Load();

        return InternalBackPanelImageFile;
      }
    }

    /// <summary>
    /// Iterator: the load check runs on the first MoveNext, not when the property is read, and
    /// again on each new enumeration, though it loads only while IsLoaded is false.
    /// </summary>
    public IEnumerable<string> ProductModels 
    {
      get
      {
        if (EntityKey != null && InternalProductModels.IsLoaded == false)
          InternalProductModels.Load();

        foreach (var lProductModel in InternalProductModels)
          yield return lProductModel.Name;
      }
    }

    /// <summary>
    /// Yields the tracked DevicePort entities themselves, typed as IDevicePort, so callers get the
    /// same objects the context tracks.
    /// </summary>
    public IEnumerable<IDevicePort> DevicePorts
    {
      get
      {
        if (EntityKey != null && InternalDevicePorts.IsLoaded == false)
          InternalDevicePorts.Load();

        foreach (var lDevicePort in InternalDevicePorts)
          yield return lDevicePort;
      }
    }

    /// <summary>
    /// As with the other collection views, an empty result may mean either no related rows or a
    /// detached entity whose collection was never filled.
    /// </summary>
    public IEnumerable<IFirmwareInfo> Firmwares
    {
      get
      {
        if (EntityKey != null && InternalFirmwares.IsLoaded == false)
          InternalFirmwares.Load();

        foreach (var lFirmware in InternalFirmwares)
          yield return lFirmware;
      }
    }

    /// <summary>
    /// Same deferred load-then-yield pattern over the unsupported firmware update collection.
    /// </summary>
    public IEnumerable<IUnsupportedFirmwareUpdate> UnsupportedFirmwareUpdates
    {
      get
      {
        if (EntityKey != null && InternalUnsupportedFirmwareUpdates.IsLoaded == false)
          InternalUnsupportedFirmwareUpdates.Load();

        foreach (var lUnsupportedFirmwareUpdate in InternalUnsupportedFirmwareUpdates)
          yield return lUnsupportedFirmwareUpdate;
      }
    }

    /// <summary>
    /// Returns the first firmware listing aFirmwareVersion among its SupportedVersions, or else the
    /// firmware with the most configuration scenarios.
    /// </summary>
    public IFirmwareInfo GetFirmwareInfo(string aFirmwareVersion)
    {
      // Flattens every (firmware, version) pair and keeps the first exact, case-sensitive match in
      // collection order; a null version matches only a null entry.
      var lSupportedVersionFirmware = Firmwares.SelectMany(lFirmwareInfo => lFirmwareInfo.SupportedVersions,
                                                           (lFirmwareInfo, lVersion) => new { lFirmwareInfo, lVersion })
                                               .Where(e => e.lVersion == aFirmwareVersion)
                                               .Select(e => e.lFirmwareInfo)
                                               .FirstOrDefault();

      if (lSupportedVersionFirmware == null)
      {
        // With no firmwares at all the maximum defaults to 0 and the lookup below returns null.
        int lMaximumScenariosCount = Firmwares.Select(aFirmwareInfo => aFirmwareInfo.ConfigurationScenarios.Count()).DefaultIfEmpty().Max();
        // Ties go to the first firmware in collection order. For example, with A at 2 scenarios, B
        // at 5 and C at 5, the maximum is 5 and B is returned. Firmwares is enumerated again here,
        // so each scenario list is counted twice.
        lSupportedVersionFirmware = Firmwares.FirstOrDefault(aFirmwareInfo => aFirmwareInfo.ConfigurationScenarios.Count() == lMaximumScenariosCount);
      }

      return lSupportedVersionFirmware;
    }

    /// <summary>
    /// Create a new SupportedDevice object.
    /// </summary>
    /// <param name="id">Initial value of Id.</param>
    /// <param name="name">Initial value of Name.</param>
    public static SupportedDevice CreateSupportedDevice(global::System.Guid id, global::System.String name)
    {
      // Assigning through the setters rather than the fields runs change reporting and the Name
      // null check.
      SupportedDevice lSupportedDevice = new SupportedDevice();
      lSupportedDevice.Id = id;
      lSupportedDevice.Name = name;
      return lSupportedDevice;
    }

    /// <summary>
    /// Id is the entity key property; ReportPropertyChanging and ReportPropertyChanged bracket the
    /// field write so the state manager records the change.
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
        // The false argument marks Name as non-nullable, so assigning null throws instead of
        // storing it.
        _Name = StructuralObject.SetValidValue(value, false);
        ReportPropertyChanged("Name");
      }
    }

    /// <summary>
    /// Nullable column; null is accepted and stored as is.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public Nullable<global::System.Guid> ActualIxleLixVersionId
    {
      get
      {
        return _ActualIxleLixVersionId;
      }
      set
      {
        ReportPropertyChanging("ActualIxleLixVersionId");
        _ActualIxleLixVersionId = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("ActualIxleLixVersionId");
      }
    }
    
    /// <summary>
    /// Private navigation collection surfaced only through DevicePorts. XmlIgnore and SoapIgnore
    /// keep it out of XML and SOAP serializers, while DataMember keeps it in data-contract graphs.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_DevicePort_SupportedDevice", "DevicePort")]
    private EntityCollection<DevicePort> InternalDevicePorts
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DevicePort>("SupportedDevicesModel.FK_DevicePort_SupportedDevice", "DevicePort");
      }
      set
      {
        // A null value is ignored rather than clearing the relationship; a non-null collection is
        // adopted by the RelationshipManager, for example during data-contract deserialization.
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DevicePort>("SupportedDevicesModel.FK_DevicePort_SupportedDevice", "DevicePort", value);
        }
      }
    }
    
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_Firmware_SupportedDevice", "Firmware")]
    public EntityCollection<Firmware> InternalFirmwares
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Firmware>("SupportedDevicesModel.FK_Firmware_SupportedDevice", "Firmware");
      }
      private set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Firmware>("SupportedDevicesModel.FK_Firmware_SupportedDevice", "Firmware", value);
        }
      }
    }
    
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_ProductModel_SupportedDevice", "ProductModel")]
    public EntityCollection<ProductModel> InternalProductModels
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductModel>("SupportedDevicesModel.FK_ProductModel_SupportedDevice", "ProductModel");
      }
      private set
      {
        // Null is ignored here as in the other navigation setters.
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductModel>("SupportedDevicesModel.FK_ProductModel_SupportedDevice", "ProductModel", value);
        }
      }
    }
    
    /// <summary>
    /// Value side of the description reference; it is null until DescriptionResourceStringReference
    /// is loaded or a ResourceString is assigned.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_SupportedDevice_ResourceStringDescription", "ResourceString")]
    private ResourceString DescriptionResourceString
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("SupportedDevicesModel.FK_SupportedDevice_ResourceStringDescription", "ResourceString").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("SupportedDevicesModel.FK_SupportedDevice_ResourceStringDescription", "ResourceString").Value = value;
      }
    }

    /// <summary>
    /// Gives Description access to IsLoaded and Load; hidden from property grids.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMember()]
    private EntityReference<ResourceString> DescriptionResourceStringReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("SupportedDevicesModel.FK_SupportedDevice_ResourceStringDescription", "ResourceString");
      }
      set 
      {
        // Only a non-null reference is adopted; null leaves the existing one in place.
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ResourceString>("SupportedDevicesModel.FK_SupportedDevice_ResourceStringDescription", "ResourceString", value);
        }
      }
    }
    
    /// <summary>
    /// Value side of the official name reference, read by OfficialName after the reference is
    /// loaded.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_SupportedDevice_ResourceStringOfficialName", "ResourceString")]
    private ResourceString OfficialNameResourceString
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("SupportedDevicesModel.FK_SupportedDevice_ResourceStringOfficialName", "ResourceString").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("SupportedDevicesModel.FK_SupportedDevice_ResourceStringOfficialName", "ResourceString").Value = value;
      }
    }

    /// <summary>
    /// Hidden from property grids; OfficialName loads this reference before the related entity's
    /// entries.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMember()]
    private EntityReference<ResourceString> OfficialNameResourceStringReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("SupportedDevicesModel.FK_SupportedDevice_ResourceStringOfficialName", "ResourceString");
      }
      set 
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ResourceString>("SupportedDevicesModel.FK_SupportedDevice_ResourceStringOfficialName", "ResourceString", value);
        }
      }
    }

    /// <summary>
    /// Private collection reached only through UnsupportedFirmwareUpdates; the null-ignoring setter
    /// matches the other navigation collections.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_UnsupportedFirmwareUpdate_SupportedDevice", "UnsupportedFirmwareUpdate")]
    private EntityCollection<UnsupportedFirmwareUpdate> InternalUnsupportedFirmwareUpdates
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UnsupportedFirmwareUpdate>("SupportedDevicesModel.FK_UnsupportedFirmwareUpdate_SupportedDevice", "UnsupportedFirmwareUpdate");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UnsupportedFirmwareUpdate>("SupportedDevicesModel.FK_UnsupportedFirmwareUpdate_SupportedDevice", "UnsupportedFirmwareUpdate", value);
        }
      }
    }
  
    /// <summary>
    /// Both file relationships use the File role but differ by relationship name, which is what
    /// keeps the back panel image apart from the main image.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_SupportedDevice_BackPanelImageFileId", "File")]
    public File InternalBackPanelImageFile
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<File>("SupportedDevicesModel.FK_SupportedDevice_BackPanelImageFileId", "File").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<File>("SupportedDevicesModel.FK_SupportedDevice_BackPanelImageFileId", "File").Value = value;
      }
    }

    /// <summary>
    /// Load state for BackPanelImageFile; assigning null does nothing.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMember()]
    public EntityReference<File> InternalBackPanelImageFileReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<File>("SupportedDevicesModel.FK_SupportedDevice_BackPanelImageFileId", "File");
      }
      set 
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<File>("SupportedDevicesModel.FK_SupportedDevice_BackPanelImageFileId", "File", value);
        }
      }
    }
    
    /// <summary>
    /// Main image entity behind ImageFile; null until its reference is loaded or a File is
    /// assigned.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_SupportedDevice_ImageFileId", "File")]
    public File InternalImageFile
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<File>("SupportedDevicesModel.FK_SupportedDevice_ImageFileId", "File").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<File>("SupportedDevicesModel.FK_SupportedDevice_ImageFileId", "File").Value = value;
      }
    }

    /// <summary>
    /// Load state for ImageFile; public like the back panel reference, and hidden from property
    /// grids.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMember()]
    public EntityReference<File> InternalImageFileReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<File>("SupportedDevicesModel.FK_SupportedDevice_ImageFileId", "File");
      }
      set 
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<File>("SupportedDevicesModel.FK_SupportedDevice_ImageFileId", "File", value);
        }
      }
    }
  }
}
