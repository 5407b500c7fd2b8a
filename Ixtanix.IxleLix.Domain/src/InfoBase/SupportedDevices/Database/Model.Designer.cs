#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    #region 實體
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="AdslPartAnnexType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class AdslPartAnnexType : EntityObject
    {
        #region 執行個體私用成員
        private global::System.Guid _Id;
        private int _AnnexTypeId;
        #endregion
        /// <summary>
        /// 建立新的 AdslPartAnnexType 物件
        /// </summary>
        /// <param name="id">Id 屬性的初始值</param>
        /// <param name="annexTypeId">AnnexTypeId 屬性的初始值</param>
        public static AdslPartAnnexType CreateAdslPartAnnexType(global::System.Guid id, int annexTypeId)
        {
            global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPartAnnexType adslPartAnnexType = new AdslPartAnnexType();
            adslPartAnnexType.Id = id;
            adslPartAnnexType.AnnexTypeId = annexTypeId;
            return adslPartAnnexType;
        }
        #region 簡單值屬性
        /// <summary>
        /// No Metadata Documentation available.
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
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanging(global::System.Guid value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int AnnexTypeId
        {
            get
            {
                return _AnnexTypeId;
            }
            set
            {
                OnAnnexTypeIdChanging(value);
                ReportPropertyChanging("AnnexTypeId");
                _AnnexTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnnexTypeId");
                OnAnnexTypeIdChanged();
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnAnnexTypeIdChanging(int value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnAnnexTypeIdChanged();
        #endregion

        #region 導覽屬性
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_AdslPartAnnexType_AdslPart", "AdslPart")]
        public global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart AdslPart
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>("SupportedDevicesModel.FK_AdslPartAnnexType_AdslPart", "AdslPart").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>("SupportedDevicesModel.FK_AdslPartAnnexType_AdslPart", "AdslPart").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart> AdslPartReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>("SupportedDevicesModel.FK_AdslPartAnnexType_AdslPart", "AdslPart");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>("SupportedDevicesModel.FK_AdslPartAnnexType_AdslPart", "AdslPart", value);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="AdslPartModulationType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class AdslPartModulationType : EntityObject
    {
        #region 執行個體私用成員
        private global::System.Guid _Id;
        private int _ModulationTypeId;
        #endregion
        /// <summary>
        /// 建立新的 AdslPartModulationType 物件
        /// </summary>
        /// <param name="id">Id 屬性的初始值</param>
        /// <param name="modulationTypeId">ModulationTypeId 屬性的初始值</param>
        public static AdslPartModulationType CreateAdslPartModulationType(global::System.Guid id, int modulationTypeId)
        {
            global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPartModulationType adslPartModulationType = new AdslPartModulationType();
            adslPartModulationType.Id = id;
            adslPartModulationType.ModulationTypeId = modulationTypeId;
            return adslPartModulationType;
        }
        #region 簡單值屬性
        /// <summary>
        /// No Metadata Documentation available.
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
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanging(global::System.Guid value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ModulationTypeId
        {
            get
            {
                return _ModulationTypeId;
            }
            set
            {
                OnModulationTypeIdChanging(value);
                ReportPropertyChanging("ModulationTypeId");
                _ModulationTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModulationTypeId");
                OnModulationTypeIdChanged();
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnModulationTypeIdChanging(int value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnModulationTypeIdChanged();
        #endregion

        #region 導覽屬性
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_AdslPartModulationType_AdslPart", "AdslPart")]
        public global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart AdslPart
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>("SupportedDevicesModel.FK_AdslPartModulationType_AdslPart", "AdslPart").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>("SupportedDevicesModel.FK_AdslPartModulationType_AdslPart", "AdslPart").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart> AdslPartReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>("SupportedDevicesModel.FK_AdslPartModulationType_AdslPart", "AdslPart");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.AdslPart>("SupportedDevicesModel.FK_AdslPartModulationType_AdslPart", "AdslPart", value);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="BasePartConnectionType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class BasePartConnectionType : EntityObject
    {
        #region 執行個體私用成員
        private global::System.Guid _Id;
        private int _ConnectionTypeId;
        #endregion
        /// <summary>
        /// 建立新的 BasePartConnectionType 物件
        /// </summary>
        /// <param name="id">Id 屬性的初始值</param>
        /// <param name="connectionTypeId">ConnectionTypeId 屬性的初始值</param>
        public static BasePartConnectionType CreateBasePartConnectionType(global::System.Guid id, int connectionTypeId)
        {
            global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.BasePartConnectionType basePartConnectionType = new BasePartConnectionType();
            basePartConnectionType.Id = id;
            basePartConnectionType.ConnectionTypeId = connectionTypeId;
            return basePartConnectionType;
        }
        #region 簡單值屬性
        /// <summary>
        /// No Metadata Documentation available.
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
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanging(global::System.Guid value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ConnectionTypeId
        {
            get
            {
                return _ConnectionTypeId;
            }
            set
            {
                OnConnectionTypeIdChanging(value);
                ReportPropertyChanging("ConnectionTypeId");
                _ConnectionTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConnectionTypeId");
                OnConnectionTypeIdChanged();
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnConnectionTypeIdChanging(int value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnConnectionTypeIdChanged();
        #endregion

        #region 導覽屬性
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_BasePartConnectionType_BasePart", "BasePart")]
        public global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.BasePart BasePart
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.BasePart>("SupportedDevicesModel.FK_BasePartConnectionType_BasePart", "BasePart").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.BasePart>("SupportedDevicesModel.FK_BasePartConnectionType_BasePart", "BasePart").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.BasePart> BasePartReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.BasePart>("SupportedDevicesModel.FK_BasePartConnectionType_BasePart", "BasePart");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.BasePart>("SupportedDevicesModel.FK_BasePartConnectionType_BasePart", "BasePart", value);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="WiFiPartHotSpotMode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal partial class WiFiPartHotSpotMode : EntityObject
    {
        #region 執行個體私用成員
        private global::System.Guid _Id;
        private int _HotSpotModeId;
        #endregion
        /// <summary>
        /// 建立新的 WiFiPartHotSpotMode 物件
        /// </summary>
        /// <param name="id">Id 屬性的初始值</param>
        /// <param name="hotSpotModeId">HotSpotModeId 屬性的初始值</param>
        public static WiFiPartHotSpotMode CreateWiFiPartHotSpotMode(global::System.Guid id, int hotSpotModeId)
        {
            global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPartHotSpotMode wiFiPartHotSpotMode = new WiFiPartHotSpotMode();
            wiFiPartHotSpotMode.Id = id;
            wiFiPartHotSpotMode.HotSpotModeId = hotSpotModeId;
            return wiFiPartHotSpotMode;
        }
        #region 簡單值屬性
        /// <summary>
        /// No Metadata Documentation available.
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
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanging(global::System.Guid value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int HotSpotModeId
        {
            get
            {
                return _HotSpotModeId;
            }
            set
            {
                OnHotSpotModeIdChanging(value);
                ReportPropertyChanging("HotSpotModeId");
                _HotSpotModeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HotSpotModeId");
                OnHotSpotModeIdChanged();
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnHotSpotModeIdChanging(int value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnHotSpotModeIdChanged();
        #endregion

        #region 導覽屬性
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_WiFiPartHotSpotMode_WiFiPart", "WiFiPart")]
        public global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPart WiFiPart
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPart>("SupportedDevicesModel.FK_WiFiPartHotSpotMode_WiFiPart", "WiFiPart").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPart>("SupportedDevicesModel.FK_WiFiPartHotSpotMode_WiFiPart", "WiFiPart").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPart> WiFiPartReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPart>("SupportedDevicesModel.FK_WiFiPartHotSpotMode_WiFiPart", "WiFiPart");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPart>("SupportedDevicesModel.FK_WiFiPartHotSpotMode_WiFiPart", "WiFiPart", value);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="WanBridgeDevicePort")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class WanBridgeDevicePort : EntityObject
    {
        #region 執行個體私用成員
        private global::System.Guid _Id;
        #endregion
        /// <summary>
        /// 建立新的 WanBridgeDevicePort 物件
        /// </summary>
        /// <param name="id">Id 屬性的初始值</param>
        public static WanBridgeDevicePort CreateWanBridgeDevicePort(global::System.Guid id)
        {
            global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridgeDevicePort wanBridgeDevicePort = new WanBridgeDevicePort();
            wanBridgeDevicePort.Id = id;
            return wanBridgeDevicePort;
        }
        #region 簡單值屬性
        /// <summary>
        /// No Metadata Documentation available.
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
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanging(global::System.Guid value);
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        partial void OnIdChanged();
        #endregion

        #region 導覽屬性
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_WanBridgeDevicePort_DevicePort", "DevicePort")]
        public global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.DevicePort InternalDevicePort
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.DevicePort>("SupportedDevicesModel.FK_WanBridgeDevicePort_DevicePort", "DevicePort").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.DevicePort>("SupportedDevicesModel.FK_WanBridgeDevicePort_DevicePort", "DevicePort").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.DevicePort> InternalDevicePortReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.DevicePort>("SupportedDevicesModel.FK_WanBridgeDevicePort_DevicePort", "DevicePort");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.DevicePort>("SupportedDevicesModel.FK_WanBridgeDevicePort_DevicePort", "DevicePort", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_WanBridgeDevicePort_WanBridge", "WanBridge")]
        public global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridge InternalWanBridge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridge>("SupportedDevicesModel.FK_WanBridgeDevicePort_WanBridge", "WanBridge").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridge>("SupportedDevicesModel.FK_WanBridgeDevicePort_WanBridge", "WanBridge").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridge> InternalWanBridgeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridge>("SupportedDevicesModel.FK_WanBridgeDevicePort_WanBridge", "WanBridge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridge>("SupportedDevicesModel.FK_WanBridgeDevicePort_WanBridge", "WanBridge", value);
                }
            }
        }
        #endregion
    }
    #endregion
}
