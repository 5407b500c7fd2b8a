using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Ixtanix.IxleLix.Domain.Services.SysInfo
{
  /// <summary>
  /// Registry query: the chosen values of a key, the nested queries on its subkeys and, if asked,
  /// every subkey as an Object element with all its values.
  /// </summary>
  public class SysInfoRegistryQuery : ISysInfoQuery
  {
    private static readonly RegistryKey[] cBaseKeys = new[]
      { Registry.ClassesRoot, Registry.CurrentUser, Registry.LocalMachine, Registry.Users, Registry.CurrentConfig };

    /// <param name="aKeyPath">Full path starting with the hive name (HKEY_...), or a path relative to
    /// the key of the query that holds this one in its <see cref="Queries"/>.</param>
    public SysInfoRegistryQuery(string aName, string aKeyPath)
    {
      Name = aName;
      KeyPath = aKeyPath;
      Properties = new Dictionary<string, string>();
      Queries = new List<SysInfoRegistryQuery>();
    }

    public string Name { get; private set; }

    public string KeyPath { get; private set; }

    /// <summary>
    /// Label in the XML -> name of the registry value.
    /// </summary>
    public Dictionary<string, string> Properties { get; private set; }

    /// <summary>
    /// Queries on subkeys of this key.
    /// </summary>
    public List<SysInfoRegistryQuery> Queries { get; private set; }

    public bool EnumerateSubKeysAsObjects { get; set; }

    public XElement Execute()
    {
      int separator = KeyPath.IndexOf('\\');
      RegistryKey baseKey = cBaseKeys.Single(aKey => aKey.Name == KeyPath.Substring(0, separator));
      return Execute(baseKey, KeyPath.Substring(separator + 1));
    }

    private XElement Execute(RegistryKey aParentKey, string aKeyPath)
    {
      var queryElement = new XElement(SysInfoQueryHelper.QueryElementName,
                                      new XAttribute(SysInfoQueryHelper.QueryElementPropertyName, Name));

      using (RegistryKey key = aParentKey.OpenSubKey(aKeyPath))
      {
        if (key == null)
        {
          queryElement.Add(SysInfoQueryHelper.GenerateErrorElement("Registry key not found: " + aKeyPath));
          return queryElement;
        }

        foreach (var property in Properties)
        {
          queryElement.Add(CreatePropertyElement(property.Key, key.GetValue(property.Value)));
        }

        foreach (var query in Queries)
        {
          queryElement.Add(query.Execute(key, query.KeyPath));
        }

        if (EnumerateSubKeysAsObjects)
        {
          foreach (string subKeyName in key.GetSubKeyNames())
          {
            using (RegistryKey subKey = key.OpenSubKey(subKeyName))
            {
              queryElement.Add(new XElement(SysInfoQueryHelper.ObjectElementName,
                new XAttribute(SysInfoQueryHelper.ObjectElementPropertyName, subKeyName),
                subKey.GetValueNames().Select(aValueName => CreatePropertyElement(aValueName, subKey.GetValue(aValueName))).ToList()));
            }
          }
        }
      }

      return queryElement;
    }

    private static XElement CreatePropertyElement(string aLabel, object aValue)
    {
      return new XElement(SysInfoQueryHelper.PropertyElementName,
                          new XAttribute(SysInfoQueryHelper.PropertyElementPropertyName, aLabel),
                          SysInfoQueryHelper.GetPropertyElementContentFromValue(aValue));
    }
  }
}
