using System;
using System.Collections.ObjectModel;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.SetTopBoxMapping
{
    /// <summary>
    /// Wraps one WAN bridge for the list, adding a selection flag and its ports with display names.
    /// </summary>
    public class WanBridgeViewModel : ViewModelBase
    {
        #region Private Constants

        /// <summary>
        /// 定義常數cPortDescriptionPrefix
        /// </summary>
        private const string cPortDescriptionPrefix = "SetTopBoxMappingPortTypeDescription";

        #endregion Private Constants

        #region Fields

        /// <summary>
        /// 宣告mIncludedPorts
        /// </summary>
        private Collection<DisplayNameValueItemViewModel<IDevicePort>> mIncludedPorts;

        /// <summary>
        /// 宣告mIsSelected
        /// </summary>
        private bool mIsSelected;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WanBridgeViewModel"/> class.
        /// </summary>
        /// <param name="aWanBridge">a wan bridge.</param>
        public WanBridgeViewModel(IWanBridge aWanBridge)
        {
            if (aWanBridge == null)
            {
                throw new ArgumentNullException("aWanBridge");
            }

            WanBridge = aWanBridge;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return WanBridge.Name;
            }
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public override string DisplayName
        {
            get
            {
                return WanBridge.DisplayName;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        public bool IsSelected
        {
            set
            {
                // Unchanged values raise no event, which stops the loop with the owning view
                // model's handler that sets SelectedItem.
                if (mIsSelected == value)
                {
                    return;
                }

                mIsSelected = value;
                OnPropertyValueChanged("IsSelected");
            }

            get
            {
                return mIsSelected;
            }
        }

        /// <summary>
        /// Gets the wan bridge.
        /// </summary>
        /// <value>The wan bridge.</value>
        public IWanBridge WanBridge { get; private set; }

        /// <summary>
        /// Gets the included ports.
        /// </summary>
        /// <value>The included ports.</value>
        public Collection<DisplayNameValueItemViewModel<IDevicePort>> IncludedPorts
        {
            get
            {
                if (mIncludedPorts != null)
                {
                    return mIncludedPorts;
                }

                // Built once on first read; later changes to the bridge's ports are not picked up.
                mIncludedPorts = new Collection<DisplayNameValueItemViewModel<IDevicePort>>();
                foreach (var lPort in WanBridge.DevicePorts)
                {
                    var lItem = new DisplayNameValueItemViewModel<IDevicePort>
                                 {
                                     DisplayName =
                                         string.Format(Localizable.SetTopBoxMappingPortNameWithDescriptionFormat,
                                                       lPort.OnBoxTitle,
                                                       (cPortDescriptionPrefix + lPort.DevicePortType).GetLocalizableResOrOriginalString()),
                                     Value = lPort
                                 };
                    mIncludedPorts.Add(lItem);
                }

                return mIncludedPorts;
            }
        }

        #endregion Public Properties
    }
}
