/*
 * Describes the Ethernet WAN part of a device as an Entity Framework entity derived from
 * DevicePart, keyed by the inherited Id. Its part type is fixed to EthernetWan. Its WAN bridges
 * are exposed twice: as the raw EntityCollection used by the mapping, and as a read-only sequence
 * sorted by display name for callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
  [Serializable()]
  [DataContract(IsReference=true)]
  [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="EthernetWanPart")]
  public class EthernetWanPart : DevicePart, IEthernetWanPart
  {
    #region Public Properties

    /// <summary>
    /// Возвращает тип части устройства.
    /// </summary>
    public override DevicePartType DevicePartType
    {
      get
      {
        return DevicePartType.EthernetWan;
      }
    }

    /// <summary>
    /// Возвращает список мостов связи WAN.
    /// </summary>
    public IEnumerable<IWanBridge> WanBridges
    {
      get
      {
        // The sort runs each time WanBridges is enumerated, over whatever bridges the collection
        // holds at that moment. Bridges with equal names keep their collection order, and a null
        // DisplayName sorts first.
        foreach (var wanBridge in InternalWanBridges.OrderBy(aWanBridge => aWanBridge.DisplayName))
          yield return wanBridge;
      }
    }

    /// <summary>
    /// Создает новый объект EthernetWanPart.
    /// </summary>
    /// <param name="id">Исходное значение свойства Id объекта.</param>
    public static EthernetWanPart CreateEthernetWanPart(global::System.Guid id)
    {
        // Only the inherited Id is set, and the bridge collection starts empty.
        return new EthernetWanPart()
              {
                Id = id
              };
    }

    #endregion

    #region Navigation Properties
    
    /// <summary>
    /// Возвращает список мостов связи WAN.
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_WanBridge_EthernetWanPart", "WanBridge")]
    public EntityCollection<WanBridge> InternalWanBridges
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WanBridge>("SupportedDevicesModel.FK_WanBridge_EthernetWanPart", "WanBridge");
      }
      set
      {
        // A null collection is ignored and the existing one is kept.
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WanBridge>("SupportedDevicesModel.FK_WanBridge_EthernetWanPart", "WanBridge", value);
        }
      }
    }
    
    #endregion
  }
}
