/*
 * Loads named bitmaps from the assembly's resources as WPF ImageSources and caches them by name.
 * On a cache miss, Get has BitmapImage re-encode the GDI+ bitmap into a memory stream and decode
 * it with WPF. Later calls with the same name return the same object.
 */
using System.Drawing; // WinForms
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using Ixtanix.IxleLix.Core.Properties;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Core.Services
{
  /// <summary>
  /// Класс изображений из ресурса
  /// </summary>
  public static class ResourceImage
  {
    #region Статические поля

    /// <summary>
    /// Кеш для хранения уже загруженных и преобразованных к BitmapImage из ресурсов изображений.
    /// </summary>
    private static IDictionary<string, ImageSource> mImageCache;

    #endregion Статические поля

    #region Методы

    public static ImageSource Get( string aResourceImageName )
    {
      if( string.IsNullOrEmpty( aResourceImageName ) )
      {
        throw new System.ArgumentNullException( "aResourceImageName" );
      }

      ImageSource imageSource;
      ImageCache.TryGetValue( aResourceImageName, out imageSource );
      // Only a missing entry triggers loading, and the loader never returns null, so each name is
      // loaded once.
      if( imageSource == null )
      {
        imageSource = BitmapImage( aResourceImageName );
        ImageCache.Add( aResourceImageName, imageSource );
      }

      return imageSource;
    }

    #endregion методы
    
    #region Вспомогательные методы
    
    /// <summary>
    /// Created on first use. The dictionary compares names case-sensitively, so "Logo" and "logo"
    /// are separate entries.
    /// </summary>
    private static IDictionary<string, ImageSource> ImageCache
    {
      get
      {
        if( mImageCache == null )
        {
          mImageCache = new Dictionary<string, ImageSource>();
        }
        return mImageCache;
      }
    }

    private static ImageSource BitmapImage( string aResourceImageName )
    {
      // The resource must exist and be a Bitmap; otherwise this as-cast yields null and the Save
      // below throws.
      Bitmap bitmap = Properties.Resources.ResourceManager.GetObject( aResourceImageName ) as Bitmap;
      MemoryStream mem = new MemoryStream();
      bitmap.Save( mem, bitmap.RawFormat ); // This call saved the bitmap
      // Save leaves the position at the end, so the stream must be rewound for the decoder to read
      // the data.
      mem.Position = 0;

      // Build a WPF image directly from the original formatted stream
      BitmapImage image = new BitmapImage() { CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad };
      image.BeginInit();
      image.StreamSource = mem;
      image.EndInit();

      return image;
    }

    #endregion Вспомогательные методы
  }
}
