/*
 * Represents the SIP kind of device part as a DevicePart subtype that reports DevicePartType.Sip,
 * so code holding an IDevicePart can tell its kind. Firmware.GetDevicePart<ISipPart>() finds it by
 * type.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="SipPart")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SipPart : DevicePart, ISipPart
    {
        public override DevicePartType DevicePartType
        {
            get
            {
                return DevicePartType.Sip;
            }
        }


        #region Factory Method
    
        /// <summary>
        /// Create a new SipPart object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static SipPart CreateSipPart(global::System.Guid id)
        {
            // Sets only the key; other DevicePart data and relationships are assigned after
            // creation.
            SipPart sipPart = new SipPart();
            sipPart.Id = id;
            return sipPart;
        }

        #endregion

    }
}
