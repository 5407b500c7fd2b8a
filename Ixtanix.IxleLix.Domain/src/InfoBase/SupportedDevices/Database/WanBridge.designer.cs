using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="WanBridge")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class WanBridge : EntityObject, IWanBridge
    {
        private string mDisplayName;

        #region IWanBridge Members
        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(mDisplayName))
                {
                    mDisplayName = GetDisplayName();
                }

                return mDisplayName;
            }
        }

        public IEthernetWanPart EthernetWanPart
        {
            get { return InternalEthernetWanPart; }
        }
        public IEnumerable<IDevicePort> DevicePorts
        {
            get
            {
                if (EntityKey != null && !InternalWanBridgeDevicePorts.IsLoaded)
                {
                    InternalWanBridgeDevicePorts.Load();
                }
                foreach (var wanBridgeDevicePort in InternalWanBridgeDevicePorts)
                {
                    if (!wanBridgeDevicePort.InternalDevicePortReference.IsLoaded)
                    {
                        wanBridgeDevicePort.InternalDevicePortReference.Load();
                    }
                    yield return wanBridgeDevicePort.InternalDevicePort;
                }
            }
        }
        #endregion End IWanBridge Members

        private string GetDisplayName()
        {
            string displayName;
            int portCount = DevicePorts.Count();
            switch (portCount)
            {
                case 0:
                    displayName = Resources.Localizable.PortsNotSpecified;
                    break;
                case 1:
                    displayName = !string.IsNullOrEmpty(DevicePorts.First().OnBoxTitle)
                                      ? DevicePorts.First().OnBoxTitle
                                      : Resources.Localizable.PortsNotSpecified;
                    break;
                default:
                    string allPorts = string.Empty;
                    for (int index = 0; index < portCount; index++)
                    {
                        if (index < portCount - 1)
                        {
                            allPorts += string.Format("{0}, ", DevicePorts.ElementAt(index).OnBoxTitle);
                        }
                        else
                        {
                            allPorts += DevicePorts.ElementAt(index).OnBoxTitle;
                        }
                    }
                    displayName = string.Format("Mixed ({0})", allPorts);
                    break;
            }
            return displayName;
        }

        #region Factory Method
        /// <summary>
        /// Create a new WanBridge object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static WanBridge CreateWanBridge(global::System.Guid id, global::System.String name)
        {
            return new WanBridge()
            {
                Id = id,
                Name = name,
            };
        }
        #endregion
        #region Primitive Properties
        private global::System.Guid _Id;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                
            }
        }
        private global::System.String _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                
            }
        }

		#endregion
		#region Navigation Properties
		
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_WanBridge_EthernetWanPart", "EthernetWanPart")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public EthernetWanPart InternalEthernetWanPart
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EthernetWanPart>("SupportedDevicesModel.FK_WanBridge_EthernetWanPart", "EthernetWanPart").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EthernetWanPart>("SupportedDevicesModel.FK_WanBridge_EthernetWanPart", "EthernetWanPart").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EthernetWanPart> InternalEthernetWanPartReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EthernetWanPart>("SupportedDevicesModel.FK_WanBridge_EthernetWanPart", "EthernetWanPart");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EthernetWanPart>("SupportedDevicesModel.FK_WanBridge_EthernetWanPart", "EthernetWanPart", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_WanBridgeDevicePort_WanBridge", "WanBridgeDevicePort")]
        public EntityCollection<WanBridgeDevicePort> InternalWanBridgeDevicePorts
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridgeDevicePort>("SupportedDevicesModel.FK_WanBridgeDevicePort_WanBridge", "WanBridgeDevicePort");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WanBridgeDevicePort>("SupportedDevicesModel.FK_WanBridgeDevicePort_WanBridge", "WanBridgeDevicePort", value);
                }
            }
        }
    
		#endregion
    }
}
