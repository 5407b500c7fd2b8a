/*
 * Sends one statistics frame to LocalHttpServer and parses the posted XML. The device cache is
 * swapped in the static container so the found devices come from a known list. The finally block
 * restores the container's defaults for later tests.
 */
namespace IxleLix.Tests.Services
{
  using System;
  using System.Net.NetworkInformation;
  using System.Xml.Linq;
  using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache;
  using Ixtanix.IxleLix.Domain.Model;
  using Ixtanix.IxleLix.Domain.Services.Statistics;
  using StructureMap;
  using Xunit;

  [Collection("ObjectFactory")]
  public class StatisticsServiceTests
  {
    [Fact]
    public void TheFrameIsPostedAsXmlWithTheProviderAndTheFoundDevices()
    {
      ObjectFactory.Inject<IDeviceCache>(new TestDeviceCache(new NetworkDevice { MacAddress = PhysicalAddress.Parse("001349AABBCC") }));
      try
      {
        using (var lServer = new LocalHttpServer())
        {
          new StatisticsService(new Uri(lServer.BaseUri, "stat")).SendStatisticsAsync(new StatisticsFrame
            {
              ProductModel = "P-660HN-T1A",
              IsConfigurationSucceeded = YesNoEnum.Yes,
              ISPInformation = new ISPInfo { Country = "Russia", City = "Moscow", Name = "Provider", Tariff = "Home" }
            });

          string lPosted;
          // Sending is asynchronous, so the test waits up to ten seconds for the post to arrive.
          Assert.True(lServer.Posts.TryTake(out lPosted, 10000));
          XElement lParams = XElement.Parse(lPosted);
          Assert.Equal("params", lParams.Name.LocalName);
          Assert.Equal("P-660HN-T1A", (string)lParams.Element("ProductModel"));
          // Expected formats: Yes becomes "1", the ISP fields are joined with "/", and the MAC
          // 001349AABBCC is written as colon-separated pairs.
          Assert.Equal("1", (string)lParams.Element("MasterSuccess"));
          Assert.Equal("Russia/Moscow/Provider/Home", (string)lParams.Element("ISP"));
          Assert.Equal("00:13:49:AA:BB:CC", (string)lParams.Element("ListMAC").Element("MAC"));
        }
      }
      finally
      {
        ObjectFactory.ResetDefaults();
      }
    }
  }
}
