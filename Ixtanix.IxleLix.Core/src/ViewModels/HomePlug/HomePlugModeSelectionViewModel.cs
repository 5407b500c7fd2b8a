/*
 * Lets the user pick how a HomePlug network runs (secured with a private network key, open with
 * the public key, or off) and maps that choice onto a HomePlugConfigurationScenarioModel. The
 * constructor stores the model, then LoadFromModel derives Mode and SecuredModeNMKKey from the
 * model's on flag and key, and creates a random key when no usable one is stored. SaveToModel
 * writes the reverse mapping. OnValidateProperty checks the key only while Secured is selected.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug;
using Ixtanix.IxleLix.Resources;
using System.Text.RegularExpressions;

namespace Ixtanix.IxleLix.Core.ViewModels.HomePlug
{
    /// <summary>
    /// ViewModel for presenter <see cref="IHomePlugModeSelectionView"/>
    /// </summary>
    public sealed class HomePlugModeSelectionViewModel : ValidSaveViewModelBase
    {
        #region Constants

        public enum HomePlugMode
        {
            Secured,
            Open,
            Off
        };

        #endregion // Constants

        #region Fields

        private HomePlugMode mMode;
        private String mSecuredModeNmkKey;

        #endregion // Fields 

        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="aModel">Reference to application model <see cref="HomePlugConfigurationScenarioModel"/></param>
        public HomePlugModeSelectionViewModel(HomePlugConfigurationScenarioModel aModel)
        {
            // Must be set before LoadFromModel runs, because that method reads Model and the
            // property is null until here.
            Model = aModel;

            LoadFromModel();
        }

        #endregion // Construction

        #region Properties

        public HomePlugMode Mode
        {
            get { return mMode; }
            set
            {
                // Notifies only when the value really changes; for example, loading Secured into a
                // new instance, whose field already defaults to Secured, raises nothing.
                if (mMode != value)
                {
                    mMode = value;
                    OnPropertyValueChanged("Mode");
                }
            }
        }

        /// <summary>
        /// Key created for secure homeplug mode
        /// </summary>
        [ViewModelValidationProperty]
        public String SecuredModeNMKKey
        {
            get { return mSecuredModeNmkKey; }
            set
            {
                if (mSecuredModeNmkKey != value)
                {
                    mSecuredModeNmkKey = value;
                    OnPropertyValueChanged("SecuredModeNMKKey");
                }
            }
        }

        #endregion // Properties

        #region ValidSaveViewModelBase members

        protected override void SaveToModel()
        {
            switch (mMode)
            {
                // Off still stores the private key, so a later load of this model keeps that key
                // instead of generating a new one.
                case HomePlugMode.Off:
                    Model.NMKKey = SecuredModeNMKKey;
                    Model.HomePlugTurnedOn = false;
                    break;
                case HomePlugMode.Open:
                    // Open replaces the model key with the public one, so the private key survives
                    // only in SecuredModeNMKKey, and a reload from this model generates a fresh
                    // key.
                    Model.NMKKey = HomePlugConfigurationScenarioModel.PublicHomePlugNMK;
                    Model.HomePlugTurnedOn = true;
                    break;
                case HomePlugMode.Secured:
                    Model.NMKKey = SecuredModeNMKKey;
                    Model.HomePlugTurnedOn = true;
                    break;
                default:
                    throw new NotSupportedException("Mode value is not supported");
            }
        }

        protected override void LoadFromModel()
        {
            // A public key means Open only while HomePlug is on; when it is off, Mode is Off
            // whatever the key is, and an empty key while on counts as Secured.
            Mode = (Model.HomePlugTurnedOn)
                ? ((Model.NMKKey == HomePlugConfigurationScenarioModel.PublicHomePlugNMK) ? HomePlugMode.Open : HomePlugMode.Secured)
                : HomePlugMode.Off;
            // An empty or public model key has no private key to show, so a random one is offered;
            // any other stored key is kept, even when HomePlug is off.
            SecuredModeNMKKey = (string.IsNullOrEmpty(Model.NMKKey) || Model.NMKKey == HomePlugConfigurationScenarioModel.PublicHomePlugNMK)
                ? GenerateNMKKey()
                : Model.NMKKey;
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            // The checks run in order (empty, format, length), and the first failure is returned
            // without reaching the base validation.
            if (aPropertyName == "SecuredModeNMKKey" && Mode == HomePlugMode.Secured)
            {
                if (String.IsNullOrEmpty(SecuredModeNMKKey))
                {
                    return Localizable.UIValidationHomePlugNMKKeyEmpty;
                }

                // Needs one or more ASCII letters, digits or hyphens; for example, "my key" fails
                // because of the space.
                Regex lRegex = new Regex(@"^[a-zA-Z0-9-]+$");
                if (!lRegex.IsMatch(SecuredModeNMKKey))
                {
                    return Localizable.UIValidationHomePlugNMKKeyIncorrectFormat;
                }

                // Generated keys are 14 characters ("Ixtanix-" plus five digits), well within
                // this limit.
                if (SecuredModeNMKKey.Length > 64)
                {
                    return Localizable.UIValidationHomePlugNMKKeyExceedsMaximumLength;
                }
            }

            return base.OnValidateProperty(aPropertyName);
        }
        #endregion // ValidSaveViewModelBase members

        #region Private properties & methods

        private HomePlugConfigurationScenarioModel Model
        {
            get;
            set;
        }

        private String GenerateNMKKey()
        {
            int lNumber;
            using (RandomNumberGenerator lGenerator = RandomNumberGenerator.Create())
            {
                byte[] lBytes = new byte[4];
                lGenerator.GetBytes(lBytes);
                // The remainder lies in 0..89998, so the number is in 10000..99998 and always has
                // five digits; for example, a random value of 90000 gives 90000 % 89999 = 1 and
                // the number 10001.
                lNumber = 10000 + (int)(BitConverter.ToUInt32(lBytes, 0) % 89999);
            }
            String lRetNMKKey = String.Format("Ixtanix-{0}", lNumber);
            return lRetNMKKey;
        }

        #endregion // Private properties & methods
    }
}
