using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Ixtanix.IxleLix.Core.Properties;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    /// <summary>Manages logo image displayed on configuration selection pages.</summary>
    public class ConfigurationSelectorLogoViewModel : ViewModelBase
    {
        /// <summary>
        /// Static, so the fallback logo is decoded once and shared by every instance of this view
        /// model.
        /// </summary>
        private static ImageSource mIxtanixLogo;
        private ImageSource mImage;

        ////////////////////////////////////////////////////////////////////////////
        // Constructor                                                            //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Initializes new instance of the <see cref="ConfigurationSelectorLogoViewModel"/> class.</summary>
        /// <param name="aParentViewModel">Parent view model.</param>
        public ConfigurationSelectorLogoViewModel(ConfigurationSelectorViewModel aParentViewModel)
        {
            // Input validation
            if (aParentViewModel == null)
            {
                throw new ArgumentNullException("aParentViewModel");
            }

            // Set member values
            ParentViewModel = aParentViewModel;

            // Subscribe to Property Changed events
            ParentViewModel.PropertyChanged += delegate(Object aSender, PropertyChangedEventArgs aArgs)
            {
                // Only these two parent properties change which logo applies; other notifications
                // are ignored. The handler captures this instance, so the parent keeps it alive
                // for as long as the parent lives.
                if (aArgs.PropertyName == "ProviderSelector" || aArgs.PropertyName == "TariffSelector")
                {
                    // Recomputed whenever the provider or tariff selector is replaced, so the logo
                    // follows the current choice.
                    Image = GetLogo();
                }
            };

            // Define initial value of the {Image} property
            Image = GetLogo();
        }

        ////////////////////////////////////////////////////////////////////////////
        // {Image} property                                                       //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets image to be displayed on logo.</summary>
        /// <value>Image to be displayed on logo.</value>
        public ImageSource Image
        {
            get { return mImage; }
            private set
            {
                // Protect an instance from corrupting
                if (mImage == value)
                {
                    // Compared by reference; assigning the same image again raises no
                    // notification.
                    return;
                }

                // Write through and notify subscribers
                mImage = value;
                OnPropertyValueChanged("Image");
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // {ParentViewModel} property                                             //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets parent configuration selector.</summary>
        /// <value>The parent configuration selector.</value>
        private ConfigurationSelectorViewModel ParentViewModel { get; set; }

        ////////////////////////////////////////////////////////////////////////////
        // {ProviderLogo} property                                                //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets provider logo.</summary>
        /// <value>The provider logo.</value>
        private ImageSource ProviderLogo
        {
            // A null provider selector yields no logo, so the fallback applies.
            get
            {
                // Select provider logo
                ImageSource lSelection = ParentViewModel.ProviderSelector != null ? ParentViewModel.ProviderSelector.Logo : null;

                // Return selection
                return lSelection;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // {TariffLogo} property                                                  //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets tariff logo.</summary>
        /// <value>The tariff logo.</value>
        private ImageSource TariffLogo
        {
            get
            {
                // Select tariff logo
                ImageSource lSelection = ParentViewModel.TariffSelector != null ? ParentViewModel.TariffSelector.Logo : null;

                // Return selection
                return lSelection;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // {IxtanixLogo} property                                                   //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets Ixtanix logo.</summary>
        /// <value>The Ixtanix logo.</value>
        private static ImageSource IxtanixLogo
        {
            get
            {
                if (mIxtanixLogo == null)
                {
                    mIxtanixLogo = GetIxtanixLogo();
                }
                return mIxtanixLogo;
            }
        }

        /// <summary>Gets logo.</summary>
        /// <returns>Logo.</returns>
        private ImageSource GetLogo()
        {
            // Priority order: tariff logo, then provider logo, then the vendor logo, so the most
            // specific image wins.
            if (TariffLogo != null)
            {
                return TariffLogo;
            }
            if (ProviderLogo != null)
            {
                return ProviderLogo;
            }
            return IxtanixLogo;
        }

        ////////////////////////////////////////////////////////////////////////////
        // Methods                                                                //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets Ixtanix logo.</summary>
        private static ImageSource GetIxtanixLogo()
        {
            // Load Ixtanix logo
            Stream lStream = new MemoryStream();
            // The resource bitmap is written into memory as JPEG so WPF can decode it from a
            // stream; the position is reset because Save leaves it at the end.
            Properties.Resources.IxtanixLogo.Save(lStream, ImageFormat.Jpeg);
            lStream.Position = 0;

            // Convert {lStream} into {BitmapImage}
            BitmapImage lLogo = new BitmapImage();
            lLogo.BeginInit();
            lLogo.StreamSource = lStream;
            // The stream is left open because BitmapImage may still read it after EndInit unless
            // its cache option says otherwise.
            lLogo.EndInit();

            return lLogo;
        }
    }
}
