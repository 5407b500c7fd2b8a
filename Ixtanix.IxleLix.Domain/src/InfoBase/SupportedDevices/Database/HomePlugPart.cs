/*
 * Represents the HomePlug kind of device part as a DevicePart subtype. It identifies itself
 * through the DevicePartType override, so code holding an IDevicePart can branch on the kind
 * without type checks.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="HomePlugPart")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class HomePlugPart : DevicePart, IHomePlugPart
    {

        /// <summary>
        /// The value is fixed for the type rather than stored, so it has no setter or change
        /// tracking.
        /// </summary>
        public override DevicePartType DevicePartType
        {
            get
            {
                return DevicePartType.HomePlug;
            }
        }

        #region Factory Method
    
        /// <summary>
        /// Create a new HomePlugPart object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static HomePlugPart CreateHomePlugPart(global::System.Guid id)
        {
            // Only the key is set; any relationships must be assigned after creation.
            HomePlugPart homePlugPart = new HomePlugPart();
            homePlugPart.Id = id;
            return homePlugPart;
        }
        #endregion

    }
}
