/*
 * Turns a System.Drawing.Bitmap bound value into a WPF BitmapSource, one way only. Convert asks
 * GDI+ for a GDI bitmap handle, passes it to Imaging.CreateBitmapSourceFromHBitmap, and then frees
 * the handle through the gdi32 DeleteObject import declared here.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Media;

namespace Ixtanix.IxleLix.Core.Services.Converters
{
  /// <summary>
  /// Конвертер изображений типа System.Drawing.Bitmap в изображения типа System.Windows.Media.Imaging.BitmapSource
  /// </summary>
  public class DrawingBitmapToBitmapSourceConverter : IValueConverter
  {
    /// <summary>
    /// Frees a GDI object handle; Convert uses it to release the handle made by GetHbitmap.
    /// </summary>
    [DllImport( "gdi32.dll" )]
    [return: MarshalAs( UnmanagedType.Bool )]
    private static extern bool DeleteObject( IntPtr aObject );

    #region IValueConverter Members

    public object Convert( object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture )
    {
      if( aValue != null )
      {
        // A non-null value must be a System.Drawing.Bitmap, or this cast throws
        // InvalidCastException; a null value yields null below.
        System.Drawing.Bitmap drawingBitmapImage = (System.Drawing.Bitmap)aValue;
        IntPtr hBitmap = drawingBitmapImage.GetHbitmap();
        try
        {
          BitmapSource bitmapSourceImage = 
            Imaging.CreateBitmapSourceFromHBitmap( hBitmap,
                                                                             IntPtr.Zero,
                                                                             Int32Rect.Empty,
                                                                             BitmapSizeOptions.FromEmptyOptions());
          return bitmapSourceImage;
        }
        finally
        {
          // Runs whether creation succeeds or throws, so each call releases the GDI handle it
          // created.
          DeleteObject( hBitmap );
        }
      }
      return null;
    }

    public object ConvertBack( object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture )
    {
      throw new NotSupportedException();
    }

    #endregion
  }
}
