/*
 * Builds an XML snapshot of machine information by running a fixed set of WMI and registry queries
 * and appending each query's result under one root element. GetQueriesList builds the queries,
 * each pairing an output label with a source property name. GetSysInfoXElement executes them in
 * list order and collects the results, and SaveToFile writes that element to disk. Every call
 * rebuilds the query list and re-runs every query, so no state carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Ixtanix.IxleLix.Domain.Services.SysInfo
{
    /// <summary>
    /// 
    /// This class does not depend on anything. 
    /// 
    /// </summary>
    public class SysInfoXmlGenerator
    {
        #region Fields

        /// <summary>
        /// Every generated document uses this as its root element name, so it must stay a valid XML
        /// name.
        /// </summary>
        private const string cSysInfoXmlGeneratorElementName = "SysInfoXMLGenerator";

        #endregion Fields

        #region Public Methods

        /// <summary>
        /// All queries run before anything is written, and nothing here catches exceptions. A
        /// failing query or an unwritable path therefore propagates to the caller, and no file is
        /// produced in that case.
        /// </summary>
        public void SaveToFile(string aFilePath)
        {
            var sysInfoXElement = GetSysInfoXElement();

            // XElement.Save creates the file or overwrites an existing one at the given path.
            sysInfoXElement.Save(aFilePath);
        }

        public XElement GetSysInfoXElement()
        {
            var rootXml = 
                new XElement(cSysInfoXmlGeneratorElementName);

            // The list is built fresh on each call, so repeated calls re-query live system state
            // rather than reusing earlier results.
            var queriesList = GetQueriesList();

            foreach (var query in queriesList)
            {
                var result = query.Execute();
                // Results are appended in the order GetQueriesList adds the queries, which fixes
                // the order of child elements under the root.
                rootXml.Add(result);
            }

            return rootXml;
        }

        /// <summary>
        /// The order of the Add calls below decides the output order. The list holds eight
        /// top-level queries; the ZoneMap query is reachable only through the Internet Explorer
        /// query.
        /// </summary>
        private IEnumerable<ISysInfoQuery> GetQueriesList()
        {
            var queriesList = new List<ISysInfoQuery>();

            //
            // Operating System Info
            //
            var q = new SysInfoWmiQuery(@"Operating System", @"Select Name, Version from Win32_OperatingSystem");
            // The first argument is the label and the second the source property, which must be
            // one of the columns the WQL statement selects (Name and Version here).
            q.Properties.Add("Title",   "Name");
            q.Properties.Add("Version", "Version");
            queriesList.Add(q);


            //
            // Operating System Service Pack version info
            //
            q = new SysInfoWmiQuery(@"Service Pack Version", @"Select ServicePackMajorVersion, ServicePackMinorVersion from Win32_OperatingSystem");
            // This reads the same WMI class as the previous query but yields a separate result of
            // its own.
            q.Properties.Add("Major", "ServicePackMajorVersion");
            q.Properties.Add("Minor", "ServicePackMinorVersion");
            queriesList.Add(q);

            //
            // CPU info
            //
            q = new SysInfoWmiQuery(@"Processor", @"Select * from Win32_Processor");
            // The statement selects every column, but only the three properties mapped here are
            // listed.
            q.Properties.Add("Architecture", "Architecture");
            q.Properties.Add("Manufacturer", "Manufacturer");
            q.Properties.Add("Description", "Description");
            queriesList.Add(q);

            //
            // Network Adapters
            //
            q = new SysInfoWmiQuery(@"Network Adapters", @"Select * from Win32_NetworkAdapter")
                    {
                        ObjectNameProperty = "Name"
                    };
            q.Properties.Add("InterfaceIndex", "InterfaceIndex");
            q.Properties.Add("PhysicalAdapter", "PhysicalAdapter");

            {
                // The bare braces only open a nested scope and do not change which properties are
                // added.
                q.Properties.Add("Name", "Name");
                q.Properties.Add("Adapter Type", "AdapterType");
                q.Properties.Add("Caption123", "Caption");
                q.Properties.Add("Installed", "Installed");
                q.Properties.Add("ErrorDescription", "ErrorDescription");
                q.Properties.Add("MACAddress", "MACAddress");
                q.Properties.Add("Manufacturer", "Manufacturer");
                q.Properties.Add("MaxSpeed", "MaxSpeed");
                q.Properties.Add("Speed", "Speed");
                q.Properties.Add("Status", "Status");
                q.Properties.Add("Description", "Description");
                q.Properties.Add("NetConnectionID", "NetConnectionID");
                q.Properties.Add("NetConnectionStatus", "NetConnectionStatus");
                q.Properties.Add("NetEnabled", "NetEnabled");
                q.Properties.Add("NetworkAddresses", "NetworkAddresses");
                q.Properties.Add("PermanentAddress", "PermanentAddress");
                q.Properties.Add("ProductName", "ProductName");
                q.Properties.Add("ServiceName", "ServiceName");
                q.Properties.Add("TimeOfLastReset", "TimeOfLastReset");
            }

            queriesList.Add(q);

            //
            // Network Adapter Configurations
            //
            q = new SysInfoWmiQuery(@"Network Adapter Configurations", @"Select * from Win32_NetworkAdapterConfiguration")
                    {
                        ObjectNameProperty = "Description"
                    };
            // Description is mapped here as a property and is also set as ObjectNameProperty
            // above.
            q.Properties.Add("MACAddress", "MACAddress");
            q.Properties.Add("IPAddress", "IPAddress");

            q.Properties.Add("DHCPServer", "DHCPServer");
            q.Properties.Add("DNSEnabledForWINSResolution", "DNSEnabledForWINSResolution");
            q.Properties.Add("DNSHostName", "DNSHostName");
            q.Properties.Add("DNSDomain", "DNSDomain");
            q.Properties.Add("Description", "Description");

            queriesList.Add(q);


            //
            // Internet Explorer Settings
            //
            var r = new SysInfoRegistryQuery(
                                @"Internet Explorer Settings",
                                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings"
                                );
            // The key is under HKEY_CURRENT_USER, so the values come from the account the process
            // runs as.
            r.Properties.Add("AutoConfigProxy",
                             "AutoConfigProxy");
            r.Properties.Add("ProxyEnable", "ProxyEnable");
            r.Properties.Add("ProxyOverride",
                             "ProxyOverride111");
            r.Properties.Add("User Agent",
                             "User Agent");

            // Zone mappings 
            var r1 = new SysInfoRegistryQuery(
                                @"ZoneMap",
                                @"ZoneMap"
                                );
            // This query is given only a relative key name, unlike its parent, which uses a full
            // hive path.
            r1.Properties.Add("AutoDetect", "AutoDetect");
            r1.Properties.Add("UNCAsIntranet", "UNCAsIntranet");

            // r1 goes into r.Queries and not into queriesList, so GetSysInfoXElement never
            // executes it directly.
            r.Queries.Add(r1);

            queriesList.Add(r);

            //
            // Network Adapters from Tcpip Parameters
            //
            r = new SysInfoRegistryQuery(
                @"Tcp/Ip Network Adapters from Registry",
                @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Adapters"
                )
            {
                EnumerateSubKeysAsObjects = true
            };
            // No Properties are mapped here; only EnumerateSubKeysAsObjects is set on this query.
            queriesList.Add(r);

            //
            // Network Interfaces from Tcpip Parameters
            //
            r = new SysInfoRegistryQuery(
                @"Tcp/Ip Network Interfaces from Registry <>",
                @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces"
                )
            {
                EnumerateSubKeysAsObjects = true
            };
            queriesList.Add(r);


            // The List is returned as IEnumerable, so callers only iterate it in insertion order.
            return queriesList;
        }

        #endregion Public Methods
    }
}
