using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="WiFiPart")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class WiFiPart : DevicePart, IWiFiPart
    {
        #region IWiFiPart Members
        public IEnumerable<HotSpotMode> SupportedWiFiHotSpotModes
        {
            get
            {
                if (EntityKey != null && !WiFiPartHotSpotModes.IsLoaded)
                {
                    WiFiPartHotSpotModes.Load();
                }
                foreach (WiFiPartHotSpotMode wiFiPartHotSpotMode in WiFiPartHotSpotModes)
                {
                    yield return (HotSpotMode)wiFiPartHotSpotMode.HotSpotModeId;
                }
            }
        }
        #endregion End IWiFiPart Members

        public override DevicePartType DevicePartType { get { return DevicePartType.WiFi; } }
        #region Factory Method
        /// <summary>
        /// Create a new WiFiPart object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static WiFiPart CreateWiFiPart(global::System.Guid id)
        {
            return new WiFiPart()
            {
                Id = id,
            };
        }
        #endregion
		#region Navigation Properties
		
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_WiFiPartHotSpotMode_WiFiPart", "WiFiPartHotSpotMode")]
        private EntityCollection<WiFiPartHotSpotMode> WiFiPartHotSpotModes
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPartHotSpotMode>("SupportedDevicesModel.FK_WiFiPartHotSpotMode_WiFiPart", "WiFiPartHotSpotMode");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database.WiFiPartHotSpotMode>("SupportedDevicesModel.FK_WiFiPartHotSpotMode_WiFiPart", "WiFiPartHotSpotMode", value);
                }
            }
        }
    
		#endregion
    }
}
