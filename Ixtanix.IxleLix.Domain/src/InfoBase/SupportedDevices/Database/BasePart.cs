/*
 * Entity Framework entity for a base device part whose supported connection types are stored as
 * link rows. The link collection is private. ConnectionTypes loads it from the store on first
 * enumeration when the entity has a key, then casts each row's integer id to ConnectionType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ixtanix.IxleLix.Domain.InfoBase.Common;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
  [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="BasePart")]
  [Serializable()]
  [DataContractAttribute(IsReference=true)]
  public class BasePart : DevicePart, IBasePart
  {
    #region Factory Method
    
    /// <summary>
    /// Create a new BasePart object.
    /// </summary>
    /// <param name="id">Initial value of the Id property.</param>
    public static BasePart CreateBasePart(global::System.Guid id)
    {
        BasePart basePart = new BasePart();
        basePart.Id = id;
        return basePart;
    }

    #endregion
    #region Navigation Properties
    
    /// <summary>
    /// Assigning null leaves the association untouched; a non-null collection is passed to the
    /// relationship manager to initialize it.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_BasePartConnectionType_BasePart", "BasePartConnectionType")]
    private EntityCollection<BasePartConnectionType> BasePartConnectionTypes
    {
      get
      {
          return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BasePartConnectionType>("SupportedDevicesModel.FK_BasePartConnectionType_BasePart", "BasePartConnectionType");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BasePartConnectionType>("SupportedDevicesModel.FK_BasePartConnectionType_BasePart", "BasePartConnectionType", value);
        }
      }
    }
    #endregion

    #region IBasePart Members

    public IEnumerable<ConnectionType> ConnectionTypes
    {
      get
      {
        // Checked only when enumeration begins, since the getter is an iterator. An unsaved part
        // without an EntityKey skips loading and yields only rows added in memory.
        if( null != EntityKey && !BasePartConnectionTypes.IsLoaded )
          BasePartConnectionTypes.Load();

        // The id is cast straight to the enum, so ConnectionType values must match the stored
        // ConnectionTypeId numbers.
        foreach (var basePartConnectionType in BasePartConnectionTypes)
          yield return (ConnectionType)basePartConnectionType.ConnectionTypeId;
      }
    }

    #endregion

    /// <summary>
    /// Always Base for this class.
    /// </summary>
    public override DevicePartType DevicePartType
    {
      get { return DevicePartType.Base; }
    }
  }
}
