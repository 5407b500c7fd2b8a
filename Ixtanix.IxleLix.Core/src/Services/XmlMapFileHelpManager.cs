/*
 * Maps error ids to pages of the application's CHM help file and returns them as mk:@MSITStore
 * URIs. Either constructor feeds an XML mapping document to LoadMappings, which fills an instance
 * dictionary. GetHelpFileUriForErrorId then looks up an id and combines its page with the help
 * file path, which is computed once per AppDomain from the application base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;

namespace Ixtanix.IxleLix.Core.Services
{
  public class XmlMapFileHelpManager : IHelpManager
  {
    #region Константы

    /// <summary>
    /// HTML Help URI: {0} is the .chm path and {1} is the page inside it.
    /// </summary>
    private const string cChmFileUriFormat = "mk:@MSITStore:{0}::/{1}";
    private const string cDefaultXmlMapFileResourceName = "Ixtanix.IxleLix.Core.ErrorToHelpFilePageMappings.xml";
    private const string cIxleLixHelpFileName = "IxleLix.chm";

    #endregion

    #region Статические поля

    /// <summary>
    /// Static, so every instance shares the same cached path.
    /// </summary>
    private static string mHelpFileFullPath;

    #endregion

    #region Поля экземпляра

    private IDictionary<string, string> mErrorToHelpFilePageMappings;

    #endregion

    #region Конструкторы

    public XmlMapFileHelpManager()
    {
      // Get mappings from the XML file contained within this class's assembly .
      using( Stream mappingXmlFileStream = typeof( XmlMapFileHelpManager ).Assembly.GetManifestResourceStream( cDefaultXmlMapFileResourceName ) )
      {
        // If this class's assembly has no such resource, the stream is null and XmlReader.Create
        // throws ArgumentNullException.
        using( XmlReader mappingXmlReader = XmlReader.Create( mappingXmlFileStream ) )
        {
          LoadMappings( mappingXmlReader );
        }
      }
    }

    /// <summary>
    /// Lets callers supply the mapping document instead of the embedded resource.
    /// </summary>
    public XmlMapFileHelpManager( XmlReader aXmlReader )
    {
      if( aXmlReader == null )
      {
        throw new ArgumentNullException( "aXmlReader", "XML-чтец файла соответствий не задан." );
      }

      LoadMappings( aXmlReader );
    }

    #endregion

    #region Методы экземпляра

    public Uri GetHelpFileUriForErrorId( string aErrorId )
    {
      if( string.IsNullOrEmpty( aErrorId ) )
      {
        throw new ArgumentNullException( "aErrorId" );
      }

      string helpPageUriString;
      // The lookup uses the dictionary's default comparer, so ids are case-sensitive; an unmapped
      // id returns null rather than throwing.
      if( !ErrorToHelpFilePageMappings.TryGetValue( aErrorId, out helpPageUriString ) )
      {
        return null;
      }

      Uri helpFileUri = GetHelpPageUriForHelpPageId( helpPageUriString );
      return helpFileUri;
    }

    private IDictionary<string, string> ErrorToHelpFilePageMappings
    {
      get
      {
        if( mErrorToHelpFilePageMappings == null )
        {
          mErrorToHelpFilePageMappings = new Dictionary<string, string>();
        }
        return mErrorToHelpFilePageMappings;
      }
    }

    private static string HelpFileFullPath
    {
      get
      {
        if( mHelpFileFullPath == null )
        {
          string currentDomainApplicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
          // For an application base of C:\App\ this gives C:\App\IxleLix.chm.
          mHelpFileFullPath = Path.Combine( currentDomainApplicationBase, cIxleLixHelpFileName );
        }

        return mHelpFileFullPath;
      }
    }

    private void LoadMappings( XmlReader aXmlReader )
    {
      ErrorToHelpFilePageMappings.Clear(); // just in case there`s something still inside

      // Load XML mappings document, tokenize and populate Mappings hash table (dictionary).
      XDocument mappingXDocument = XDocument.Load( aXmlReader );
      XElement mappingXRoot = mappingXDocument.Root;
      // Stops on a document with no root element before any mapping is read.
      if( mappingXRoot == null )
      {
        throw new IxleLixException( "XML-файл соответствий пуст." );
      }

      // Only direct children of the root named Mapping are read, and other elements are ignored. A
      // valid entry is a Mapping element with ErrorId E1 and HelpFilePage page.htm.
      IEnumerable<XElement> mappingXElements = mappingXRoot.Elements( "Mapping" );
      foreach( XElement mappingXElement in mappingXElements )
      {
        XAttribute errorIdXAttribute = mappingXElement.Attribute( "ErrorId" );
        XAttribute helpFilePageXAttribute = mappingXElement.Attribute( "HelpFilePage" );
        // A missing or empty attribute aborts the whole load with IxleLixException, and the
        // entries added so far stay in the dictionary.
        if( ( errorIdXAttribute == null ) || ( helpFilePageXAttribute == null ) )
        {
          throw new IxleLixException( "XML-файл соответствий имеет неправильную структуру." );
        }

        string errorId = errorIdXAttribute.Value;
        string helpFilePage = helpFilePageXAttribute.Value;
        if( string.IsNullOrEmpty( errorId ) || string.IsNullOrEmpty( helpFilePage ) )
        {
          throw new IxleLixException( "Не задан один из обязательных атрибутов соответствия." );
        }

        // A repeated ErrorId makes Add throw ArgumentException, so each id must appear only once.
        ErrorToHelpFilePageMappings.Add( errorId, helpFilePage );
      }
    }

    private Uri GetHelpPageUriForHelpPageId( string aHelpPageId )
    {
      // With the page page.htm, the string becomes mk:@MSITStore:C:\App\IxleLix.chm::/page.htm;
      // the page id is inserted into it as given.
      string helpPageUriString = string.Format( cChmFileUriFormat, HelpFileFullPath, aHelpPageId );

      Uri helpPageUri = new Uri( helpPageUriString, UriKind.Absolute );
      return helpPageUri;
    }

    #endregion
  }
}
