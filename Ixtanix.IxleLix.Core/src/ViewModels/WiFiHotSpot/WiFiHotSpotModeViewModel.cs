using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.WiFiHotSpot
{
    /// <summary>
    /// Класс ViewModel для отображения и редактирования 
    /// настроек текущего режима WiFi HotSpot.
    /// </summary>
    public class WiFiHotSpotModeViewModel : ViewModelBase
    {
        #region Constants    
    
        /// <summary>
        /// The resource key is "UI" plus the enum type name, the member name and a suffix. For
        /// example, WpaPsk gives UIHotSpotModeWpaPskText and UIHotSpotModeWpaPskDescription, so
        /// renaming an enum member breaks the lookup.
        /// </summary>
        private const string cDescriptionResourceNameFormat = "UI{0}{1}Description";
        private const string cDisplayNameResourceNameFormat = "UI{0}{1}Text";

        #endregion // Constants

        #region Constructors    
    
        /// <summary>
        /// Конструктор.
        /// </summary>        
        /// <param name="aHotSpotMode">Режим WiFi HotSpot.</param>
        public WiFiHotSpotModeViewModel(HotSpotMode aHotSpotMode)
        {
            HotSpotMode = aHotSpotMode;
        }

        #endregion // Constructors

        #region Properties    
    
        /// <summary>
        /// Режим WiFi HotSpot.
        /// </summary>
        public HotSpotMode HotSpotMode { get; private set; }

        /// <summary>
        /// Возвращает имя режима WiFi HotSpot, предназначеное для отображения
        /// в UI.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // The text is cached after the first lookup. A missing resource yields null, so
                // the lookup repeats on every read and the UI shows no text.
                if (mDisplayName == null)
                {
                    var aResourceName =
                        string.Format(
                            cDisplayNameResourceNameFormat,
                            typeof(HotSpotMode).Name,
                            HotSpotMode);

                    mDisplayName = Localizable.ResourceManager.GetString(aResourceName);
                }

                return mDisplayName;
            }
        }
    
        /// <summary>
        /// Возвращает описание режима WiFi HotSpot, предназначеное для отображения
        /// в UI.
        /// </summary>
        public string Description
        {
            get
            {
                // This uses the same caching and null behaviour as DisplayName, with the
                // Description suffix.
                if (mDescription == null)
                {
                    var aResourceName =
                        string.Format(
                            cDescriptionResourceNameFormat,
                            typeof(HotSpotMode).Name,
                            HotSpotMode);

                    mDescription = Localizable.ResourceManager.GetString(aResourceName);
                }

                return mDescription;
            }
        }
    
        #endregion // Properties

        #region Private member vars    
    
        private string mDescription;
        private string mDisplayName;

        #endregion // Private member vars
    }
}
