/*
 * Backs the popup where a single DAK code is entered, storing the value in a DAKCodeMediatorModel.
 * Save is enabled only while the view model is valid, and both Save and Cancel close the popup
 * through the view host manager. Cancel clears the code first, so a caller that reads DAKCode
 * after the popup closes treats null as cancelled. Validation rejects a missing code, then defers
 * to an optional handler supplied by the caller.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.HomePlug
{
    using System.Windows.Input;
    using Core.Services;
    using Domain.InfoBase.DeviceCache.XmlFile;
    using Domain.Services;
    using Domain.WorkflowDataObjects.Homeplug;
    using Resources;
    using StructureMap;

    public class EditDAKViewModel : ViewModelBase
    {
        public ICommand SaveCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public EditDAKViewModel(DAKCodeMediatorModel aModel)
        {
            this.Model = aModel;

            // IsValid depends on OnValidateProperty, so Save stays disabled while the code is
            // missing or the handler rejects it.
            this.SaveCommand = new RelayCommand(
                aCommand => this.CommandSave(),
                aCommand => this.IsValid);

            this.CancelCommand = new RelayCommand(
                aCommand => this.CommandCancel(),
                aCommand => true);
        }

        /// <summary>
        /// A handler returns null or an empty string for an acceptable code and an error message
        /// otherwise.
        /// </summary>
        public delegate string ValidateDAKHandlerDelegate(DAKCode aDAKCode);

        public override string DisplayName
        {
            get
            {
                return Localizable.HomePlugDeviceRegstration;
            }
        }

        [ViewModelValidationProperty]
        public DAKCode DAKCode
        {
            get { return this.Model.DAKCode; }

            set
            {
                // Change notification is raised only when the reference differs, which also
                // triggers revalidation.
                if (this.Model.DAKCode != value)
                {
                    this.Model.DAKCode = value;
                    this.OnPropertyValueChanged("DAKCode");
                }
            }
        }

        public ValidateDAKHandlerDelegate ValidateDAKHandler { get; set; }

        #region Overrides of ViewModelBase

        /// <summary>
        /// Validates the property by its name within the <paramref name="aPropertyName"/> parameter.
        /// </summary>
        /// <param name="aPropertyName">
        /// The name of the <see cref="T:System.ComponentModel.PropertyDescriptor" /> property to validate.
        /// </param>
        /// <returns>
        /// A string that describes the invalidity of the property, or empty string if the property is valid.
        /// </returns>
        protected override string OnValidateProperty(string aPropertyName)
        {
            if (aPropertyName == "DAKCode")
            {
                if (DAKCode == null)
                {
                    return Localizable.DakCodeNotEntered;
                }

                // The handler is optional; when it is unset or returns null or empty, validation
                // falls through to the base class.
                if (this.ValidateDAKHandler != null)
                {
                    string result = this.ValidateDAKHandler(this.DAKCode);
                    if (!string.IsNullOrEmpty(result))
                    {
                        return result;
                    }
                }
            }

            return base.OnValidateProperty(aPropertyName);
        }
        #endregion

        internal DAKCodeMediatorModel Model { get; private set; }

        private void CommandSave()
        {
            // Save only closes, because the setter has already stored the entered code in the
            // model.
            this.CloseView();
        }

        private void CommandCancel()
        {
            // Cleared before closing so the caller sees null once the popup has returned.
            this.DAKCode = null;
            this.CloseView();
        }

        private void CloseView()
        {
            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.CloseViewModelPopupWindow(this);
        }
    }
}
