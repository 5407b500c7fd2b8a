/*
 * Maps a configuration scenario value to an image, title and description by building resource keys
 * from the value's name. Images are found in the application's resources and cached per instance.
 * Titles and descriptions are read from the localizable resource manager on every call.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.Services {
    public class ConfigurationScenarioManager {

        #region Fields

        const string cConfigurationScenarioTypeResPrefix = "ConfigurationScenarioType";

        /// <summary>
        /// Created on first use through CachedImages.
        /// </summary>
        Dictionary<ConfigurationScenarioType, ImageSource> mCachedImages;

        #endregion

        #region Properties

        Dictionary<ConfigurationScenarioType, ImageSource> CachedImages {
            get {
                if (mCachedImages == null) {
                    mCachedImages = new Dictionary<ConfigurationScenarioType, ImageSource>();
                }
                return mCachedImages;
            }
        }

        #endregion

        #region Public Methods and Operators

        public ImageSource GetImage(
            ConfigurationScenarioType aConfigurationScenarioType) {
            ImageSource imageSource;

            // Misses are cached too, including a null image when no resource exists, so a missing
            // image is not searched again.
            var hasCachedImage = CachedImages.TryGetValue(aConfigurationScenarioType, out imageSource);

            if (!hasCachedImage) {

                // The "G" format gives the member name, so a member named Foo yields the key
                // "ConfigurationScenarioTypeFooImage".
                var imgResourceId = string.Format("{0}{1}Image", cConfigurationScenarioTypeResPrefix,
                    aConfigurationScenarioType.ToString("G"));

                // Needs a running Application; a missing resource, or one that is not an
                // ImageSource, gives null.
                imageSource = Application.Current.TryFindResource(imgResourceId) as ImageSource;

                CachedImages.Add(aConfigurationScenarioType, imageSource);
            }
            return imageSource;
        } //func

        public string GetTitle(
            ConfigurationScenarioType aConfigurationScenarioType) {
            var resId = string.Format("{0}{1}Title", cConfigurationScenarioTypeResPrefix, 
                aConfigurationScenarioType.ToString("G"));


            // Returns null when no entry matches the built key.
            var resource = Localizable.ResourceManager.GetString(resId);

            return resource;
        } //func

        public string GetDescription(
            ConfigurationScenarioType aConfigurationScenarioType) {
            var resId = string.Format("{0}{1}Description", cConfigurationScenarioTypeResPrefix, 
                aConfigurationScenarioType.ToString("G"));


            var resource = Localizable.ResourceManager.GetString(resId);

            return resource;
        } //func


        #endregion
    
    
    } //class
}
