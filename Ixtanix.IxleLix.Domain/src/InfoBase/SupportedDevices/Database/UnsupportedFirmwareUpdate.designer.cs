using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="UnsupportedFirmwareUpdate")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class UnsupportedFirmwareUpdate : EntityObject, IUnsupportedFirmwareUpdate
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UnsupportedFirmwareUpdate object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="fromVersion">Initial value of the FromVersion property.</param>
        /// <param name="toVersion">Initial value of the ToVersion property.</param>
        public static UnsupportedFirmwareUpdate CreateUnsupportedFirmwareUpdate(System.Guid id, System.String fromVersion, System.String toVersion)
        {
            UnsupportedFirmwareUpdate unsupportedFirmwareUpdate = new UnsupportedFirmwareUpdate();
            unsupportedFirmwareUpdate.Id = id;
            unsupportedFirmwareUpdate.FromVersion = fromVersion;
            unsupportedFirmwareUpdate.ToVersion = toVersion;

            return unsupportedFirmwareUpdate;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.String FromVersion
        {
            get
            {
                return _FromVersion;
            }
            set
            {
                ReportPropertyChanging("FromVersion");
                _FromVersion = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FromVersion");
            }
        }
        private global::System.String _FromVersion;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.String ToVersion
        {
            get
            {
                return _ToVersion;
            }
            set
            {
                ReportPropertyChanging("ToVersion");
                _ToVersion = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ToVersion");
            }
        }
        private global::System.String _ToVersion;

        #endregion        
        
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_UnsupportedFirmwareUpdate_SupportedDevice", "SupportedDevice")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public SupportedDevice SupportedDevice
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_UnsupportedFirmwareUpdate_SupportedDevice", "SupportedDevice").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_UnsupportedFirmwareUpdate_SupportedDevice", "SupportedDevice").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SupportedDevice> SupportedDeviceReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_UnsupportedFirmwareUpdate_SupportedDevice", "SupportedDevice");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SupportedDevice>("SupportedDevicesModel.FK_UnsupportedFirmwareUpdate_SupportedDevice", "SupportedDevice", value);
                }
            }
        }

        #endregion
    }
}
