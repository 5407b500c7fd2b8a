/*
 * Presents one available update, either new firmware or a new program version, for display and a
 * details popup. The constructor picks the localized Name from the update's action name and
 * rejects any other action, so every instance is one of those two kinds. The HTML description
 * wraps the update's own markup in a UTF-8 page. Two commands open and close this same instance in
 * a popup through an IViewHostManager resolved from the StructureMap container.
 */
#region Usings

using StructureMap;
using System;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.Services.Updating;
using Ixtanix.IxleLix.Resources;

#endregion

namespace Ixtanix.IxleLix.Core.ViewModels.Updating
{
    public class UpdateViewModel : ViewModelBase
    {
        private RelayCommand mCloseDetailsCommand;
        private RelayCommand mShowUpdateDetailsPopupCommand;

        public UpdateViewModel(Update aUpdate)
        {
            if (aUpdate == null)
            {
                throw new ArgumentNullException("aUpdate", "Обновление не задано.");
            }

            Model = aUpdate;

            // Action names are compared ignoring case, and CustomData is passed as the single
            // argument to the localized format template.
            if (string.Equals(aUpdate.ActionName, UpdateService.InstallActions.InstallFirmware, StringComparison.OrdinalIgnoreCase))
            {
                Name = string.Format(Localizable.UIUpdateNameNewFirmware, aUpdate.CustomData);
            }
            else if (string.Equals(aUpdate.ActionName, UpdateService.InstallActions.InstallIxleLix, StringComparison.OrdinalIgnoreCase))
            {
                Name = string.Format(Localizable.UIUpdateNameNewIxleLixVersion, aUpdate.CustomData);
            }
            else
            {
                // Unknown actions throw here rather than producing an instance with no Name.
                throw new NotSupportedException(string.Format("UpdateViewModel doesn't support following update action: {0}", aUpdate.ActionName));
            }
        }

        /// <summary>
        /// DisplayName is the same fixed localized text for every update, unlike Name, which
        /// carries the per-update text.
        /// </summary>
        public override string DisplayName
        {
            get { return Localizable.DetailedInformation; }
        }

        private string mName;
        public string Name
        {
            get => mName;
            private set => mName = value;
        }
        public string DescriptionHTML
        {
            get
            {
                // Model.DescriptionHTML is inserted as-is inside the div, and the meta tag
                // declares UTF-8 so non-ASCII text renders correctly; the string is rebuilt on
                // each read.
                string html = string.Format("<html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8'></head><body><font face='Verdana'><div>{0}</div></font></body></html>", Model.DescriptionHTML);
                return html;
            }
        }

        public RelayCommand ShowUpdateDetailsPopupCommand
        {
            get
            {
                // Created on first access and cached, so bindings always get the same command; the
                // second lambda keeps it executable at all times.
                if (mShowUpdateDetailsPopupCommand == null)
                {
                    mShowUpdateDetailsPopupCommand = new RelayCommand(aCommand => CommandShowUpdateDetails(),
                                                                      aCommand => true);
                }

                return mShowUpdateDetailsPopupCommand;
            }
        }

        public RelayCommand CloseDetailsCommand
        {
            get
            {
                if (mCloseDetailsCommand == null)
                {
                    mCloseDetailsCommand = new RelayCommand(aCommand => CommandCloseDetails(),
                                                            aCommand => true);
                }

                return mCloseDetailsCommand;
            }
        }

        private Update mModel;
        private Update Model
        {
            get => mModel;
            set => mModel = value;
        }

        private void CommandShowUpdateDetails()
        {
            // The manager is resolved from the container on each call rather than stored; passing
            // this opens the popup for this very view model.
            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.OpenViewModelInPopupWindow(this, true);
        }

        private void CommandCloseDetails()
        {
            // Closes the popup by the same instance that was passed when it was opened.
            IViewHostManager viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.CloseViewModelPopupWindow(this);
        }
    }
}
