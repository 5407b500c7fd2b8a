/*
 * Entity Framework entity for an ADSL device part that turns its link rows into enum values and
 * exposes its port mappings. The annex and modulation link collections are private. The public
 * enumerations read them, loading from the store on first use when the entity has a key, and cast
 * each row's integer id to its enum. Port mappings appear both as the raw entity collection the
 * relationship manager works with and as an interface sequence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Workflow.Runtime;
using System.Xml.Serialization;
using Ixtanix.IxleLix.Domain.InfoBase.Common;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
  [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="AdslPart")]
  [Serializable()]
  [DataContractAttribute(IsReference=true)]
  public class AdslPart : DevicePart, IAdslPart
  {
    #region Factory Method
    
    /// <summary>
    /// Create a new AdslPart object.
    /// </summary>
    /// <param name="id">Initial value of the Id property.</param>
    public static AdslPart CreateAdslPart(global::System.Guid id)
    {
        AdslPart adslPart = new AdslPart();
        adslPart.Id = id;
        return adslPart;
    }

    #endregion

    #region Navigation Properties
    
    /// <summary>
    /// Private, so callers see only the AnnexType values from AnnexTypes. Assigning null is
    /// ignored, while a non-null collection is handed to the relationship manager to initialize the
    /// association.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_AdslPartAnnexType_AdslPart", "AdslPartAnnexType")]
    private EntityCollection<AdslPartAnnexType> AdslPartAnnexTypes
    {
      get
      {
          return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AdslPartAnnexType>("SupportedDevicesModel.FK_AdslPartAnnexType_AdslPart", "AdslPartAnnexType");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AdslPartAnnexType>("SupportedDevicesModel.FK_AdslPartAnnexType_AdslPart", "AdslPartAnnexType", value);
        }
      }
    }
    
    /// <summary>
    /// Private counterpart of ModulationTypes, with the same null-ignoring setter.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_AdslPartModulationType_AdslPart", "AdslPartModulationType")]
    private EntityCollection<AdslPartModulationType> AdslPartModulationTypes
    {
      get
      {
          return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AdslPartModulationType>("SupportedDevicesModel.FK_AdslPartModulationType_AdslPart", "AdslPartModulationType");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AdslPartModulationType>("SupportedDevicesModel.FK_AdslPartModulationType_AdslPart", "AdslPartModulationType", value);
        }
      }
    }
    
    /// <summary>
    /// Public entity collection behind PortMappings. Assigning null leaves the association
    /// unchanged.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_PortMapping_AdslPart", "PortMapping")]
    public EntityCollection<PortMapping> InternalPortMappings
    {
      get
      {
          return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PortMapping>("SupportedDevicesModel.FK_PortMapping_AdslPart", "PortMapping");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PortMapping>("SupportedDevicesModel.FK_PortMapping_AdslPart", "PortMapping", value);
        }
      }
    }

    #endregion

    #region IAdslPart Members
    /// <summary>
    /// This getter is an iterator, so nothing runs until enumeration starts. Only then is the
    /// collection loaded, and only if the part has an EntityKey and is not loaded yet. A new,
    /// unsaved part has no key, so only rows added in memory are enumerated.
    /// </summary>
    public IEnumerable<ModulationType> ModulationTypes
    {
      get
      {
        if (null != EntityKey && !AdslPartModulationTypes.IsLoaded)
          AdslPartModulationTypes.Load();

        // Each row's ModulationTypeId is cast directly, so ModulationType's numbers must equal the
        // stored ids; a row holding 2 yields the member whose value is 2.
        foreach (var adslPartModulationType in AdslPartModulationTypes)
          yield return (ModulationType)adslPartModulationType.ModulationTypeId;
      }
    }

    public IEnumerable<AnnexType> AnnexTypes
    {
      get
      {
        if (null != EntityKey && !AdslPartAnnexTypes.IsLoaded)
          AdslPartAnnexTypes.Load();

        foreach (var adslPartAnnexType in AdslPartAnnexTypes)
          yield return (AnnexType)adslPartAnnexType.AnnexTypeId;
      }
    }

    /// <summary>
    /// Uses the same deferred, key-guarded load as above, but yields the PortMapping entities
    /// themselves typed as IPortMapping. Callers get a plain sequence rather than the
    /// EntityCollection.
    /// </summary>
    public IEnumerable<IPortMapping> PortMappings
    {
      get
      {
        if (null != EntityKey && !InternalPortMappings.IsLoaded)
          InternalPortMappings.Load();

        foreach (var portMapping in InternalPortMappings)
          yield return portMapping;
      }
    }
    #endregion

    /// <summary>
    /// Always Adsl for this class, whatever the stored data.
    /// </summary>
    public override DevicePartType DevicePartType
    {
      get { return DevicePartType.Adsl; }
    }
  }
}
