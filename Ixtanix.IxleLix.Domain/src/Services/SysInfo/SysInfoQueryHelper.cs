/*
 * Turns arbitrary values into LINQ to XML content for a query document and builds error elements.
 * A null value becomes a fixed placeholder text, a byte array becomes Base64 inside CDATA, any
 * other array becomes one item element per entry, and anything else becomes its ToString text. The
 * element and attribute names are kept as shared internal constants.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
namespace Ixtanix.IxleLix.Domain.Services.SysInfo
{
  static class SysInfoQueryHelper
  {
    internal const string ArrayItemElementName = "ArrayItem";
    internal const string ObjectElementName = "Object";
    internal const string ObjectElementPropertyName = "Name";
    internal const string PropertyElementName = "Property";
    internal const string PropertyElementPropertyName = "Name";
    internal const string QueryElementName = "Query";
    internal const string QueryElementPropertyName = "Name";
    internal const string ErrorElementName = "Error";
    private const string cNull = "{NULL}";

    /// <summary>
    /// Gets the view of value relevant for inclusion in SysInfo Query XML file.
    /// </summary>
    internal static Object GetPropertyElementContentFromValue(Object aValue)
    {
      if (aValue == null)
      {
        return new XText(cNull);
      }
      else if (aValue is Byte[])
      {
        // Use CData because Base64 might contain forbidden symbols for XML content like '<' or '>' etc.
        var cdataPropertyValue = new XCData(Convert.ToBase64String((Byte[])aValue));

        return cdataPropertyValue;
      }
      else if (aValue is Array)
      {
        var xitemCollection = new List<XElement>();

        foreach (var item in (System.Collections.IEnumerable)aValue)
        {
          xitemCollection.Add(new XElement(ArrayItemElementName, item.ToString()));
        }

        // Passing this list as XElement content adds each item as a child element, so the array
        // appears as a run of sibling ArrayItem elements.
        return xitemCollection;
      }
      else
      {
        return new XText(aValue.ToString());
      }
    }

    internal static XElement GenerateErrorElement(String aErrorText)
    {
      return new XElement(ErrorElementName, new XText(aErrorText));
    }
  }
}
