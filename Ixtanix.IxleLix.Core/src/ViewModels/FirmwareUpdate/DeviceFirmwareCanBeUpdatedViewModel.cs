/*
 * Lets the user decide whether a device's firmware should be updated in the FTP firmware update
 * scenario. The model given to the constructor supplies the device name, the device's current
 * firmware version and the new version's name for display. Its UpdateFirmware flag seeds the
 * editable property on construction. The user's choice stays in this view model until the base
 * class calls SaveToModel, which copies it back to the model.
 */
using System.ComponentModel.DataAnnotations;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.FirmwareUpdateThroughFTP;

namespace Ixtanix.IxleLix.Core.ViewModels.FirmwareUpdate
{
    public sealed class DeviceFirmwareCanBeUpdatedViewModel : ValidSaveViewModelBase
    {
        #region Fields

        bool mUpdateFirmware;

        #endregion

        #region Constructor

        public DeviceFirmwareCanBeUpdatedViewModel(FirmwareUpdateThroughFTPScenarioModel aModel)
        {
            Model = aModel;
            // Model must be set before this call because loading reads from it. A null model fails
            // here with a NullReferenceException.
            LoadFromModel();
        }

        #endregion

        #region Visual-Bound Properties

        public string NewFirmwareVersion
        {
            get
            {
                return Model.NewFirmwareVersion.Name;
            }
        }

        public string CurrentFirmwareVersion
        {
            get
            {
                return Model.DeviceToConfigure.FirmwareVersion;
            }
        }

        public string DeviceName
        {
            get
            {
                return Model.DeviceToConfigure.DisplayName;
            }
        }
        public bool UpdateFirmware
        {
            get
            {
                return mUpdateFirmware;
            }
            set
            {
                // Notifies only on a real change, so loading false into the field's default false
                // raises no event.
                if (mUpdateFirmware != value)
                {
                    mUpdateFirmware = value;
                    OnPropertyValueChanged("UpdateFirmware");
                }
            }
        }

        #endregion

        #region Base Implementation

        protected override void SaveToModel()
        {
            Model.UpdateFirmware = UpdateFirmware;
        }

        protected override void LoadFromModel()
        {
            UpdateFirmware = Model.UpdateFirmware;
        }
        #endregion

        private FirmwareUpdateThroughFTPScenarioModel Model { get; set; }
    }
}
