/*
 * Round-trips devices through the database-backed cache and checks the XML-file cache's clear
 * operation. The first test saves through one cache instance and reads back through fresh
 * instances on the same connection string, so it only sees what reached storage. A second save
 * after a removal must shrink the stored set. The second test works in a throwaway temp directory
 * that is deleted afterwards.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Ixtanix.IxleLix.Domain.DeviceResolve;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.Database;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;
using Ixtanix.IxleLix.Domain.Model;
using Xunit;

namespace IxleLix.Tests.InfoBase
{
    public class DatabaseDeviceCacheTests
    {
        [DatabaseFact]
        public void SaveDevices_WritesTheKnownDevicesThatANewCacheLoads()
        {
            string lConnectionString = new TestDatabase("DeviceCache").ConnectionString("DeviceCacheInfoBaseEntities");
            var lCache = new DatabaseDeviceCache(lConnectionString);
            lCache.Devices.Add(new NetworkDevice
            {
                MacAddress = PhysicalAddress.Parse("00-11-22-33-44-55"), IPAddress = IPAddress.Parse("192.168.1.1"),
                ProductModel = "R-1000", FirmwareVersion = "V2.00", NetworkInterfaceId = "{eth0}",
                ResolvingResult = DeviceResolvingResult.Resolved, Login = "admin", Password = "secret"
            });
            // Only the MAC is set, so the reload must bring back a null IP address instead of
            // failing.
            lCache.Devices.Add(new NetworkDevice { MacAddress = PhysicalAddress.Parse("00-11-22-33-44-66") });
            lCache.SaveDevices();

            // Sorting by the separator-free MAC text puts 001122334455 before 001122334466, so
            // index 0 is the fully populated device.
            var lLoaded = new DatabaseDeviceCache(lConnectionString).Devices.OrderBy(d => d.MacAddress.ToString()).ToList();
            Assert.Equal(2, lLoaded.Count);
            NetworkDevice lDevice = lLoaded[0];
            Assert.Equal(new object[] { "001122334455", "192.168.1.1", "R-1000", "V2.00", "{eth0}", DeviceResolvingResult.Resolved, "admin", "secret" },
                new object[] { lDevice.MacAddress.ToString(), lDevice.IPAddress.ToString(), lDevice.ProductModel, lDevice.FirmwareVersion,
                    lDevice.NetworkInterfaceId, lDevice.ResolvingResult, lDevice.Login, lDevice.Password });
            Assert.Null(lLoaded[1].IPAddress);

            // Index 1 of the original list is the MAC-only device, by insertion order; saving
            // afterwards must delete its stored row, which is why a fresh cache then loads a
            // single device.
            lCache.Devices.RemoveAt(1);
            lCache.SaveDevices();
            Assert.Single(new DatabaseDeviceCache(lConnectionString).Devices);
        }

        [Fact]
        public void XmlFileCacheClearDevices_EmptiesTheListWhenNoFileWasSaved()
        {
            string lDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                var lCache = new XmlFileDeviceCache(Path.Combine(lDir, "Public"), Path.Combine(lDir, "Private"), true);
                lCache.Devices.Add(new NetworkDevice { MacAddress = PhysicalAddress.Parse("00-11-22-33-44-55") });

                lCache.ClearDevices();

                Assert.Empty(lCache.Devices);
            }
            finally
            {
                Directory.Delete(lDir, true);
            }
        }
    }
}
