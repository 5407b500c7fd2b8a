/*
 * Wraps a DAKDevice for display, reading its code and its state, mapped to localized text,
 * directly from the device on each get.
 */
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;
using Ixtanix.IxleLix.Resources;
namespace Ixtanix.IxleLix.Core.ViewModels.HomePlug
{
    public class DAKItemViewModel : ViewModelBase
    {
        /// <summary>
        /// The device is stored as given and never replaced, since the setter is private and only
        /// this constructor assigns it.
        /// </summary>
        public DAKItemViewModel(DAKDevice aDAKDevice)
        {
            DAKDevice = aDAKDevice;
        }

        #region Public Attribute

        public DAKCode DAKCode
        {
            get { return DAKDevice.DAKCode; }
        }

        public string LocalizedDAKState
        {
            get
            {
                switch (DAKDevice.State)
                {
                    case DAKDeviceStateEnum.Offline:
                        return Localizable.DAKDeviceStateOffline;
                    case DAKDeviceStateEnum.Online:
                        return Localizable.DAKDeviceStateOnline;
                    // A device whose state is not known yet is shown with the "unknown" text.
                    case DAKDeviceStateEnum.Unknown:
                        return Localizable.DAKDeviceStateUnknown;
                    // Any state value beyond these three throws, so each new enum member needs its
                    // own case here.
                    default:
                        throw new System.NotImplementedException();
                }
            }
        }

        #endregion

        #region Property

        internal DAKDevice DAKDevice { get; private set; }

        #endregion
    }
}
