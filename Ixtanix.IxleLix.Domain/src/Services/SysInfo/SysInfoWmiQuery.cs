using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Xml.Linq;

namespace Ixtanix.IxleLix.Domain.Services.SysInfo
{
  /// <summary>
  /// WMI query: each object found becomes an Object element with the chosen properties.
  /// </summary>
  public class SysInfoWmiQuery : ISysInfoQuery
  {
    public SysInfoWmiQuery(string aName, string aQuery)
    {
      Name = aName;
      Query = aQuery;
      Properties = new Dictionary<string, string>();
    }

    public string Name { get; private set; }

    public string Query { get; private set; }

    /// <summary>
    /// Label in the XML -> name of the WMI property.
    /// </summary>
    public Dictionary<string, string> Properties { get; private set; }

    /// <summary>
    /// WMI property whose value names each Object element; none when null.
    /// </summary>
    public string ObjectNameProperty { get; set; }

    public XElement Execute()
    {
      var queryElement = new XElement(SysInfoQueryHelper.QueryElementName,
                                      new XAttribute(SysInfoQueryHelper.QueryElementPropertyName, Name));

      using (var searcher = new ManagementObjectSearcher(Query))
      {
        foreach (ManagementBaseObject managementObject in searcher.Get())
        {
          queryElement.Add(new XElement(SysInfoQueryHelper.ObjectElementName,
            ObjectNameProperty == null ? null : new XAttribute(SysInfoQueryHelper.ObjectElementPropertyName, Convert.ToString(managementObject[ObjectNameProperty])),
            Properties.Select(aProperty => GetPropertyElement(managementObject, aProperty.Key, aProperty.Value)).ToList()));
        }
      }

      return queryElement;
    }

    /// <summary>
    /// A property the object lacks gives an Error element instead of its value.
    /// </summary>
    private static XElement GetPropertyElement(ManagementBaseObject aObject, string aLabel, string aPropertyName)
    {
      object content;
      try
      {
        content = SysInfoQueryHelper.GetPropertyElementContentFromValue(aObject[aPropertyName]);
      }
      catch (ManagementException e)
      {
        content = SysInfoQueryHelper.GenerateErrorElement(e.Message);
      }

      return new XElement(SysInfoQueryHelper.PropertyElementName,
                          new XAttribute(SysInfoQueryHelper.PropertyElementPropertyName, aLabel), content);
    }
  }
}
