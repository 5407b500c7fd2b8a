/*
 * Edits the Wi-Fi hotspot settings of a device-configuration scenario and writes them to a text
 * file when the user moves on. Every bindable property except the two lists reads and writes the
 * scenario's WiFiHotSpotConfiguration object directly, so that object holds all the shared state.
 * The view model keeps no copy of it. The list of modes comes from the device's Wi-Fi part and the
 * channel list is fixed; both are built on first access and then cached. When the wizard host
 * reports an executed UI command, the settings are saved to the chosen file, but only for NEXT and
 * only if saving is switched on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Win32;

using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.Windows;

using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.WiFiHotSpot
{
    /// <summary>
    /// Класс ViewModel для отображения и редактирования
    /// настроек WiFi HotSpot.
    /// </summary>
    public class WiFiHotSpotConfigurationViewModel : ViewModelBase, INotifyUICommandExecuted
    {
        #region Constants    
    
        /// <summary>
        /// These property-name strings are passed to OnPropertyValueChanged and matched in
        /// OnValidateProperty, so each must equal the name of its property exactly.
        /// </summary>
        private const string cAccessKey = "AccessKey";
        private const string cChannel = "Channel";
        private const string cConfigurationFilePath = "ConfigurationFilePath";
        private const string cDoSaveConfigurationIntoFile = "DoSaveConfigurationIntoFile";
        private const string cHotSpotName = "HotSpotName";
        private const string cSelectedWiFiHotSpotMode = "SelectedWiFiHotSpotMode";
        /// <summary>
        /// File name used with the user's desktop folder to build the default save path.
        /// </summary>
        private const string cWirelessLanConfigurationFileName = "Wireless LAN Configuration.txt";

        /// <summary>
        /// Pairs of WEP key lengths, first in characters and then in hex digits, which are twice
        /// the character count: 5/10, 13/26 and 29/58. They are used only to fill the access-key
        /// error message.
        /// </summary>
        private const int cWep64KeyCharCount = 5;
        private const int cWep64KeyHexCharCount = 10;
        private const int cWep128KeyCharCount = 13;
        private const int cWep128KeyHexCharCount = 26;
        private const int cWep256KeyCharCount = 29;
        private const int cWep256KeyHexCharCount = 58;

        #endregion // Constants

        #region Constructors    
    
        /// <summary>
        /// Конструктор.
        /// </summary>        
        /// <param name="aScenarioModel">Сценарий настройки устройства. Не может быть null.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="aScenarioModel"/> имеет значение null.
        /// </exception>            
        public WiFiHotSpotConfigurationViewModel(WiFiHotSpotConfigurationScenarioModel aScenarioModel)
        {
            // The scenario is checked first because every configuration property below reads
            // through ScenarioModel.
            if (aScenarioModel == null)
            {
                throw new ArgumentNullException("aScenarioModel");
            }

            // This must be assigned before the two property writes that follow, since their
            // setters go through WiFiHotSpotConfiguration, which reads ScenarioModel.
            ScenarioModel = aScenarioModel;
            DoSaveConfigurationIntoFile = true;

            // The default target is the user's desktop, for example a path ending in the desktop
            // folder plus "Wireless LAN Configuration.txt". This overwrites any path already held
            // in the configuration.
            String desktopDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            ConfigurationFilePath = Path.Combine(desktopDirectory, cWirelessLanConfigurationFileName);
        }        
    
        #endregion // Constructors

        #region Properties    
    
        /// <summary>
        /// Доступные режимы WiFi HotSpot.
        /// </summary>
        public IList<WiFiHotSpotModeViewModel> SupportedWiFiHotSpotModes
        {
            get
            {
                // The list is built once on first read; later reads return the same collection.
                if (mSupportedWiFiHotSpotModes == null)
                {
                    mSupportedWiFiHotSpotModes = new Collection<WiFiHotSpotModeViewModel>();
                    GetSupportedWiFiHotSpotModes(mSupportedWiFiHotSpotModes);
                }

                return mSupportedWiFiHotSpotModes;
            }
        }
        
        /// <summary>
        /// Выбранный режим WiFi HotSpot.
        /// </summary>
        public WiFiHotSpotModeViewModel SelectedWiFiHotSpotMode
        {
            get
            {
                // The selection is not stored here but worked out again on each read from the
                // configuration's mode. If the device supports no matching mode, the result is
                // null.
                var aSelectedViewModel = SupportedWiFiHotSpotModes
                    .FirstOrDefault(aViewModel => aViewModel.HotSpotMode == WiFiHotSpotConfiguration.HotSpotMode);

                return aSelectedViewModel;
            }

            set
            {
                // The incoming value is dereferenced, so a null selection cannot be set; an
                // unchanged mode returns early without raising notifications.
                if (WiFiHotSpotConfiguration.HotSpotMode == value.HotSpotMode)
                {
                    return;
                }

                WiFiHotSpotConfiguration.HotSpotMode = value.HotSpotMode;
                Invalidate();

                // IsHotSpotEnabled and IsSecureConnection have no setters and depend only on the
                // mode, so they are announced here to make bindings refresh them.
                OnPropertyValueChanged(cSelectedWiFiHotSpotMode);
                OnPropertyValueChanged("IsHotSpotEnabled");
                OnPropertyValueChanged("IsSecureConnection");
            }
        }

        /// <summary>
        /// Доступные номера каналов.
        /// </summary>
        public Collection<ChannelNumberViewModel> SupportedChannelNumbers
        {
            get
            {
                // Channels are filled once, lazily, like the modes list.
                if (mSupportedChannelNumbers == null)
                {
                    mSupportedChannelNumbers = new Collection<ChannelNumberViewModel>();
                    GetSupportedChannelNumbers(mSupportedChannelNumbers);
                }

                return mSupportedChannelNumbers;
            }
        }

        /// <summary>
        /// Выбранный номер канала.
        /// </summary>
        [ViewModelValidationProperty]
        public ChannelNumberViewModel Channel
        {
            get
            {
                // A new wrapper is returned on every read, so equality with items in
                // SupportedChannelNumbers depends on how ChannelNumberViewModel compares. The
                // setter therefore compares the raw channel numbers.
                return new ChannelNumberViewModel(WiFiHotSpotConfiguration.Channel);
            }

            set
            {
                if (WiFiHotSpotConfiguration.Channel == value.Channel)
                {
                    return;
                }

                WiFiHotSpotConfiguration.Channel = value.Channel;
                OnPropertyValueChanged(cChannel);
            }
        }

        /// <summary>
        /// Имя HotSpot.
        /// </summary>
        [ViewModelValidationProperty]
        public String HotSpotName
        {
            get
            {
                return WiFiHotSpotConfiguration.HotSpotName;
            }

            set
            {
                // The same early return pattern as the other setters avoids change notifications
                // when the text is the same.
                if (WiFiHotSpotConfiguration.HotSpotName == value)
                {
                    return;
                }

                WiFiHotSpotConfiguration.HotSpotName = value;
                OnPropertyValueChanged(cHotSpotName);
            }
        }

        /// <summary>
        /// Ключ доступа.
        /// </summary>
        [ViewModelValidationProperty]
        public String AccessKey
        {
            get
            {
                return WiFiHotSpotConfiguration.AccessKey;
            }

            set
            {
                if (WiFiHotSpotConfiguration.AccessKey == value)
                {
                    return;
                }

                WiFiHotSpotConfiguration.AccessKey = value;
                OnPropertyValueChanged(cAccessKey);
            }
        }

        /// <summary>
        /// Возвращает True, если HotSpot включен, возвращает False, если он отключен.
        /// </summary>
        public Boolean IsHotSpotEnabled
        {
            get
            {
                // A null selection, meaning the configured mode is not among the supported ones,
                // counts as disabled.
                if (SelectedWiFiHotSpotMode == null)
                {
                    return false;
                }

                // Every mode except Inactive counts as enabled, Open included.
                var aIsEnabled = !(SelectedWiFiHotSpotMode.HotSpotMode == HotSpotMode.Inactive);

                return aIsEnabled;
            }
        }

        /// <summary>
        /// Возвращает True, если используется шифрованное соединение, возвращает False,
        /// если соединение не шифрованное.
        /// </summary>
        public Boolean IsSecureConnection
        {
            get
            {
                if (SelectedWiFiHotSpotMode == null)
                {
                    return(false);
                }

                // Secure means any mode other than Inactive and Open, which covers all the WEP
                // and WPA variants.
                var aIsSecureConnection = SelectedWiFiHotSpotMode.HotSpotMode != HotSpotMode.Inactive &&
                    !(SelectedWiFiHotSpotMode.HotSpotMode == HotSpotMode.Open);

                return aIsSecureConnection;            
            }            
        }

        /// <summary>
        /// Возвращает или задаёт значение, которое показывает, что конфигурация WiFi HotSpot
        /// записывается в файл.
        /// </summary>
        public Boolean DoSaveConfigurationIntoFile
        {
            get
            {
                return WiFiHotSpotConfiguration.DoSaveConfigurationIntoFile;
            }

            set
            {
                // Changing this flag also changes whether SelectConfigurationFilePathCommand can
                // run, because its can-execute check reads this property.
                if (WiFiHotSpotConfiguration.DoSaveConfigurationIntoFile == value)
                {
                    return;
                }

                WiFiHotSpotConfiguration.DoSaveConfigurationIntoFile = value;
                OnPropertyValueChanged(cDoSaveConfigurationIntoFile);
            }
        }

        /// <summary>
        /// Возвращает или задаёт полное имя файла, в который записывается
        /// конфигурация WiFi HotSpot.
        /// </summary>
        [ViewModelValidationProperty]
        public String ConfigurationFilePath
        {
            get
            {
                return WiFiHotSpotConfiguration.ConfigurationFilePath;
            }

            set
            {
                if (WiFiHotSpotConfiguration.ConfigurationFilePath == value)
                {
                    return;
                }

                WiFiHotSpotConfiguration.ConfigurationFilePath = value;
                OnPropertyValueChanged(cConfigurationFilePath);
            }
        }

        /// <summary>
        /// Возвращает команда "Выбрать файл", на основе которой
        /// инициируется выбор имени файла, в который будет записана
        /// конфигурация WiFi HotSpot.
        /// </summary>
        public System.Windows.Input.ICommand SelectConfigurationFilePathCommand
        {
            get
            {
                // Создаём команду ленивым образом
                if (mSelectConfigurationFilePathCommand == null)
                {
                    // The browse command runs only while saving to a file is switched on.
                    mSelectConfigurationFilePathCommand = new RelayCommand(
                        OnSelectConfigurationFilePath,
                        aCommand => DoSaveConfigurationIntoFile);
                }

                return mSelectConfigurationFilePathCommand;
            }
        }

        #endregion // Properties

        #region INotifyUICommandExecuted methods    
    
        /// <summary>
        /// Уведомляет о том, что UI-команда была выполнена.
        /// </summary>
        /// <param name="aUICommand">UI-команда.</param>
        void INotifyUICommandExecuted.NotifyUICommandExecuted(string aUICommand)
        {
            // The page host calls this after it has queued a non-error response to the workflow.
            // Any exception not caught in SaveConfigurationToFile goes back to the host: an
            // InvalidOperationException is wrapped there, and other exceptions reach its
            // core-layer handler.
            SaveConfigurationToFile(aUICommand);
        }
    
        #endregion // INotifyUICommandExecuted methods

        #region ViewModelBase methods    
    
        /// <summary>
        /// Возвращает сообщение об ошибке после проверки свойства
        /// на допустимость значения. Возвращет значение null, если проверка
        /// данного свойства прошла успешно.
        /// </summary>
        /// <param name="aPropertyName">Имя свойства для проверки.</param>
        /// <returns>Сообщение об ошибке или null, если данное свойство
        /// допустимо содержит данные.</returns>
        protected override String OnValidateProperty(String aPropertyName)
        {
            // The base message is computed first and serves as a fallback whenever this override
            // finds no error of its own.
            var aMessage = base.OnValidateProperty(aPropertyName);
            String aResult = null;

            switch (aPropertyName)
            {
                case cChannel:
                    // Validity of the channel, name and key is decided by the configuration
                    // object; this method only supplies the message.
                    if (!WiFiHotSpotConfiguration.IsChannelNumberValid)
                    {
                        aResult = Localizable.ChannelNumberErrorDescription;
                    }
                    break;

                case cHotSpotName:
                    if (!WiFiHotSpotConfiguration.IsHotSpotNameValid)
                    {
                        aResult = Localizable.HotSpotNameErrorDescription;
                    }
                    break;

                case cAccessKey:
                    if (!WiFiHotSpotConfiguration.IsAccessKeyValid)
                    {
                        // The key message depends on the selected mode. For Inactive and Open it
                        // is null, so the base message is used instead.
                        aResult = GetAccessKeyFormatDescription();
                    }
                    break;

                case cConfigurationFilePath:
                    // With the hotspot inactive the file path is not checked at all, so any value
                    // passes here.
                    if (WiFiHotSpotConfiguration.HotSpotMode == HotSpotMode.Inactive)
                    {                        
                        break;
                    }
                    
                    // Checks run in order, empty path, then invalid characters, then a missing
                    // folder, and only the first failing check sets the message.
                    if (String.IsNullOrEmpty(ConfigurationFilePath))
                    {
                        aResult = Localizable.HotSpotConfigurationFileNameNotSpecifiedErrorDescription;
                    }
                    else if (ConfigurationFilePath.Split(Path.GetInvalidPathChars()).Length > 1)
                    {
                        // Split returns more than one piece only when the path holds at least one
                        // invalid path character. For example, a path containing '<' splits into
                        // two parts.
                        aResult = Localizable.HotSpotConfigurationFileNameInvalideErrorDescription;
                    }
                    else
                    {
                        // For a root path such as "C:\" GetDirectoryName returns null, and
                        // Directory.Exists(null) is false, so such a path is reported as a missing
                        // folder.
                        var aFolderPath = Path.GetDirectoryName(ConfigurationFilePath);
                        if (!Directory.Exists(aFolderPath))
                        {
                            aResult = Localizable.HotSpotConfigurationFileFolderNotExistsErrorDescription;
                        }
                    }
                    break;
            }

            // An empty string from a resource is treated the same as no error, and the base
            // message is returned instead.
            aResult = String.IsNullOrEmpty(aResult) ? aMessage : aResult;
            return aResult;
        }
    
        #endregion // ViewModelBase methods

        #region Private properties    
    
        /// <summary>
        /// Сценарий настройки устройства.
        /// </summary>
        private WiFiHotSpotConfigurationScenarioModel ScenarioModel { get; set; }

        /// <summary>
        /// This shortcut is used only to reach the firmware's Wi-Fi part when building the modes
        /// list.
        /// </summary>
        private NetworkDevice DeviceToConfigure
        {
            get
            {
                return ScenarioModel.DeviceToConfigure;
            }
        }

        /// <summary>
        /// This object is the single store for every editable setting; all property reads and
        /// writes pass through it.
        /// </summary>
        private WiFiHotSpotConfiguration WiFiHotSpotConfiguration
        {
            get
            {
                return ScenarioModel.WiFiHotSpotConfiguration;
            }
        }

        #endregion // Private properties

        #region Private methods    
    
        /// <summary>
        /// Метод вызывается при выборе команды, при этом
        /// инициируется выбор файла на файловой системе для
        /// сохранения конфигурации Wi-Fi HotSpot.
        /// </summary>
        /// <param name="aObj">Команда, которая инициировала вызов метода.</param>
        private void OnSelectConfigurationFilePath(RelayCommand aObj)
        {
            // The save dialog starts at the current path and adds ".txt" when the user types no
            // extension. Its folder must exist, but the file need not.
            var aFileDialog = new SaveFileDialog()
            {
                AddExtension = true,
                CheckFileExists = false,
                CreatePrompt = false,
                DefaultExt = ".txt",
                CheckPathExists = true,
                Filter = Localizable.TextFileFilter,
                FileName = ConfigurationFilePath
            };

            // ShowDialog returns a nullable bool, and the path is updated only when it is true, so
            // Cancel leaves the old path unchanged.
            var aDialogResult = aFileDialog.ShowDialog(Application.Current.MainWindow);
            if (aDialogResult.Value)
            {
                ConfigurationFilePath = aFileDialog.FileName;
            }
        }

        /// <summary>
        /// Формирует коллекцию доступных режимов WiFi HotSpot для 
        /// указанного маршрутизатора.
        /// </summary>        
        private void GetSupportedWiFiHotSpotModes(ICollection<WiFiHotSpotModeViewModel> aSupportedWiFiHotSpotModes)
        {
            // The target is cleared first, so the collection holds only the device's current
            // modes, in the order the Wi-Fi part lists them.
            aSupportedWiFiHotSpotModes.Clear();

            // The device must expose an IWiFiPart in its firmware info, because the result is used
            // without a null check.
            var aWiFiPart = DeviceToConfigure.FirmwareInfo.GetDevicePart<IWiFiPart>();

            foreach (var aMode in aWiFiPart.SupportedWiFiHotSpotModes)
            {
                aSupportedWiFiHotSpotModes.Add(new WiFiHotSpotModeViewModel(aMode));
            }            
        }

        /// <summary>
        /// Формирует коллекцию доступных номеров каналов.
        /// </summary>        
        private void GetSupportedChannelNumbers(ICollection<ChannelNumberViewModel> aSupportedChannelNumbers)
        {
            // Fixed range 1 to 11 inclusive, giving eleven entries regardless of the device.
            for (var aChannelNumber = 1; aChannelNumber <= 11; aChannelNumber++)
            {
                var aChannelNumberViewModel = new ChannelNumberViewModel(aChannelNumber);

                aSupportedChannelNumbers.Add(aChannelNumberViewModel);
            }
        }

        /// <summary>
        /// Возвращает описание формата ключа доступа в зависимости от выбранного
        /// типа аутентификации.
        /// </summary>        
        /// <returns>Описание формата ключа доступа.</returns>
        private String GetAccessKeyFormatDescription()
        {
            // The result stays null for Inactive, Open and any mode not listed below, and the
            // caller then falls back to the base validation message.
            String aFormatDescription = null;

            switch (WiFiHotSpotConfiguration.HotSpotMode)
            {
                case HotSpotMode.Inactive:
                case HotSpotMode.Open:
                    break;

                // Each WEP case passes its character count and hex-digit count as the two format
                // arguments. For Wep64 these are 5 and 10.
                case HotSpotMode.Wep64:
                    aFormatDescription = String.Format(
                        Localizable.WepAccessKeyFormatDescription,
                        cWep64KeyCharCount, cWep64KeyHexCharCount);
                    break;

                case HotSpotMode.Wep128:
                    aFormatDescription = String.Format(
                        Localizable.WepAccessKeyFormatDescription,
                        cWep128KeyCharCount, cWep128KeyHexCharCount);
                    break;

                case HotSpotMode.Wep256:
                    aFormatDescription = String.Format(
                        Localizable.WepAccessKeyFormatDescription,
                        cWep256KeyCharCount, cWep256KeyHexCharCount);
                    break;

                // For WPA and WPA2 without a pre-shared key, the message reports the mode as
                // unsupported instead of describing a key format.
                case HotSpotMode.Wpa:
                case HotSpotMode.Wpa2:
                    aFormatDescription = Localizable.WpaAndWpa2NotSupported;
                    break;

                // Both PSK modes share one format description.
                case HotSpotMode.WpaPsk:
                case HotSpotMode.Wpa2Psk:
                    aFormatDescription = Localizable.WpaPskAccessKeyFormatDescription;
                    break;
            }

            return aFormatDescription;
        }

        /// <summary>
        /// Сохраняет настройки Wi-Fi HotSpot в файл.
        /// </summary>
        private void SaveConfigurationToFile(string aUICommand)
        {
            // Saving happens only on NEXT, compared case-insensitively, and only when the flag is
            // set. BACK, CANCEL or RETRY never write the file.
            if (!DoSaveConfigurationIntoFile || !("NEXT".Equals(aUICommand, StringComparison.OrdinalIgnoreCase)))
            {
                return;
            }

            try
            {
                // File.Create replaces an existing file at this path with an empty one before
                // writing.
                using (var aFileStream = File.Create(ConfigurationFilePath))
                {
                    // The writer is disposed before the stream, so its buffered text is flushed
                    // into the file before the file is closed.
                    using (var aWriter = new StreamWriter(aFileStream))
                    {
                        var aConfigurationWriter = new WiFiHotSpotConfigurationWriter(WiFiHotSpotConfiguration);

                        aConfigurationWriter.Write(aWriter);
                    }
                }
            }
            catch (UnauthorizedAccessException aException)
            {
                // Access, I/O and path errors are only logged, so the wizard continues without the file.
                // Any other exception reaches the page host.
                ExceptionHandlingPolicy.LogException(aException);
            }
            catch (IOException aException)
            {
                ExceptionHandlingPolicy.LogException(aException);
            }
            catch (ArgumentException aException)
            {
                ExceptionHandlingPolicy.LogException(aException);
            }
        }
        
        #endregion // Private methods

        #region Private member vars

        /// <summary>
        /// These fields are caches filled lazily by the property getters above and never reset.
        /// </summary>
        private RelayCommand mSelectConfigurationFilePathCommand;
        private Collection<ChannelNumberViewModel> mSupportedChannelNumbers;
        private Collection<WiFiHotSpotModeViewModel> mSupportedWiFiHotSpotModes;

        #endregion // Private member vars
    }
}
