/*
 * Scales an overlay of port shapes so it lines up with the image drawn behind it. Each time the
 * image's layout updates and it has a source, UpdateGeometry compares the image's rendered size
 * with the bitmap's pixel size and takes the ratio of the axis that limits the fit. That ratio
 * becomes a uniform MatrixTransform, published through ChildMatrixTransform with a PropertyChanged
 * event and applied as the overlay's LayoutTransform. A stroke-thickness resource is set to the
 * inverse of the scale so outlines keep the same width on screen.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for PortsMappingOnImageView.xaml
    /// </summary>
    public partial class PortsMappingOnImageView : UserControl, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Intended on-screen stroke width, before it is divided by the scale.
        /// </summary>
        private const double cDefaultStrokeThickness = 2.0;

        private MatrixTransform mChildMatrixTransform;

        #endregion

        #region c'Tor

        public PortsMappingOnImageView()
        {
            InitializeComponent();

            backImage.LayoutUpdated += OnLayoutUpdated;
        }

        #endregion

        #region Properties

        public MatrixTransform ChildMatrixTransform
        {
            get { return mChildMatrixTransform; }

            set
            {
                mChildMatrixTransform = value;
                // Lets bindings to ChildMatrixTransform pick up each new transform.
                if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("ChildMatrixTransform")); }
            }
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Event Handlers

        private void OnLayoutUpdated(object aSender, System.EventArgs aEventArgs)
        {
            if (backImage.Source != null)
            {
                UpdateGeometry();
            }
        }

        #endregion

        #region Update

        private void UpdateGeometry()
        {
            BitmapSource bitmapSource = backImage.Source as BitmapSource;

            if (bitmapSource != null)
            {
                double imagePresentationScale;

                double pixelToActualWidthRatio = backImage.ActualWidth / bitmapSource.PixelWidth;
                double pixelToActualHeightRatio = backImage.ActualHeight / bitmapSource.PixelHeight;
                // Example: a 1000x500 bitmap shown at 400x400 gives a width ratio of 0.4 and a
                // height ratio of 0.8; 500*0.4=200 is not above 400, so 0.4 is used. Shown at
                // 800x200 instead, 500*0.8=400 exceeds 200, so the height ratio 0.4 is used.
                imagePresentationScale = bitmapSource.PixelHeight * pixelToActualWidthRatio > backImage.ActualHeight
                    ? pixelToActualHeightRatio
                    : pixelToActualWidthRatio;

                // A new transform forces another layout pass and LayoutUpdated, so an unchanged
                // scale is left as it is.
                if (ChildMatrixTransform != null && ChildMatrixTransform.Matrix.M11 == imagePresentationScale) { return; }

                ChildMatrixTransform = new MatrixTransform(imagePresentationScale, 0, 0, imagePresentationScale, 0, 0);
                // Example: at scale 0.4 the thickness becomes 2.0/0.4=5, which the transform draws
                // back at 2 units.
                Resources["PortMappingOnImageStrokeThickness"] = cDefaultStrokeThickness / imagePresentationScale;

                portsGeometry.LayoutTransform = ChildMatrixTransform;
                portsGeometry.UpdateLayout();
            }
        }

        #endregion
    }
}
