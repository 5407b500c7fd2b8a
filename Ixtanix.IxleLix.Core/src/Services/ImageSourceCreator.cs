/*
 * Builds a WPF ImageSource from the bytes of an IFile, choosing the decoder by the extension of
 * the file's name. CreateFromDataFile sends XAML text to CreateDrawingImage and JPEG or PNG bytes
 * to CreateBitmapImage. Both helpers rethrow any failure as IxleLixException.
 */
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using System.Windows.Markup;
using System.Text;

namespace Ixtanix.IxleLix.Core.Services
{
  // Скорее всего больше нигде используется не будет, поэтому оставлять его в главной библиотеке не совсем правильно. Но на произвольное 
  // удаление файла оставлю все-таки здесь
  internal class ImageSourceCreator
  {
    #region Методы экземпляра

    internal ImageSource CreateFromDataFile( IFile aFile )
    {
      if( aFile == null )
      {
        throw new ArgumentNullException( "aFile", "Must not be null" );
      }

      string extension = null;
      if(aFile.Name != null)
      {
        // Lowercasing makes the match case-insensitive, so "Logo.PNG" takes the PNG branch.
        extension = Path.GetExtension(aFile.Name).ToLower();
      }

      // A file with no name or no extension is treated as PNG.
      if( string.IsNullOrEmpty( extension ) )
      {
        extension = ".png";
      }

      switch( extension )
      {
        case ".xaml":
          {
            // XAML data must be UTF-16 little-endian text, the encoding that Encoding.Unicode
            // decodes.
            string xamlImageData = Encoding.Unicode.GetString(aFile.Data);
            return CreateDrawingImage( xamlImageData );
          }

        case ".jpg":
        case ".png":
          {
            return CreateBitmapImage( aFile.Data );
          }
      }

      // Any other extension, such as ".gif" or ".jpeg", yields null rather than an error.
      return null;
    }

    #endregion Методы
    
    #region Вспомогательные методы

    private ImageSource CreateBitmapImage( byte[] aBitmapImageData )
    {
      try
      {
        BitmapImage result = new BitmapImage();
        Stream bitmapImageStream = new MemoryStream( aBitmapImageData );
        result.BeginInit();
        result.StreamSource = bitmapImageStream;
        // Decode errors raised here are wrapped in IxleLixException, which keeps the original as
        // its inner exception.
        result.EndInit();

        return result;
      }
      catch( Exception e )
      {
        throw new IxleLixException( "Can not create ImageSource", e );
      }
    }

    private ImageSource CreateDrawingImage( string aXamlImageData )
    {
      try
      {
        DrawingImage result;
        using( TextReader xamlStringReader = new StringReader( aXamlImageData ) )
        {
          using( XmlReader xamlXmlReader = XmlReader.Create( xamlStringReader ) )
          {
            // The as-cast returns null, not an exception, when the XAML loads but its root is not
            // a DrawingImage.
            result = XamlReader.Load( xamlXmlReader ) as DrawingImage;
          }
        }
        return result;
      }
      catch( Exception e )
      {
        throw new IxleLixException( "Can not create ImageSource from .xaml", e );
      }
    }

    #endregion Вспомогательные методы
  }
}
