using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile
{
    /// <summary>
    /// Represents one unknown device for the firmware release adapter.
    /// </summary>
    public class DAKDevice : ICloneable
    {
        /// <summary>
        /// The only available constructor.
        /// </summary>
        public DAKDevice(DAKCode dakCode)
        {
            this.DAKCode = dakCode;
            // A new device always starts as Unknown; only State can change afterwards, since
            // DAKCode has a private setter.
            State = DAKDeviceStateEnum.Unknown;
        }

        public DAKCode DAKCode { get; private set; }
        public DAKDeviceStateEnum State { get; set; }

        #region Implementation of ICloneable

        public DAKDevice Clone()
        {
            // The DAKCode reference is shared, not copied. State is carried over explicitly
            // because the constructor resets it to Unknown.
            return new DAKDevice(DAKCode) { State = State };
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
