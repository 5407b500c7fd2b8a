/*
 * Turns a bound path or URI, given as any object, into a WPF BitmapImage; null gives null, and
 * converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Ixtanix.IxleLix.Core.Services.Converters
{
  /// <summary>
  /// Конвертер строк, содержащих путь к иображениям, в изображения типа System.Windows.Media.Imaging.BitmapImage
  /// </summary>
  public class UriToBitmapImageConverter : IValueConverter
  {
    #region IValueConverter Members

    public object Convert( object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture )
    {
      if( aValue != null )
      {
        // ToString lets either a Uri or a string be bound, and RelativeOrAbsolute accepts both
        // forms; text that cannot be parsed throws here.
        Uri uriImage = new Uri( aValue.ToString(), UriKind.RelativeOrAbsolute );
        BitmapImage sourceImage = new BitmapImage( uriImage );
        return sourceImage;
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
