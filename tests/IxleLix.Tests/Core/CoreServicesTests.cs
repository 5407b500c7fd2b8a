/*
 * These tests check three services against fixed expected text. The first checks how the Wi-Fi hot
 * spot writer prints each mode, and the second and third check how the help map is read from its
 * embedded XML. The last checks how the telnet log formatter lays out plain entries, sent commands
 * and replies. TelnetClientLogEntry takes its values only through non-public setters, so the
 * helpers at the end set them by reflection.
 */
namespace IxleLix.Tests.Core
{
  using System;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.IO;
  using System.Xml;
  using Ixtanix.IxleLix.Core.Services;
  using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
  using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
  using Ixtanix.IxleLix.Domain.Telnet;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
  using IxleLix.Tests.TestDoubles;
  using Microsoft.Practices.EnterpriseLibrary.Logging;
  using Xunit;

  public class CoreServicesTests
  {
    [Theory]
    [InlineData(HotSpotMode.Inactive, "WiFi точка доступа выключена.")]
    [InlineData(HotSpotMode.Open, "Доступ к WiFi точке доступа открыт.|Имя сети (SSID): Home|WiFi канал: 6")]
    [InlineData(HotSpotMode.Wpa2Psk, "Имя сети (SSID): Home|WiFi канал: 6|Протокол безопасности: WPA2 PSK|Ключ доступа: 0123456789abc")]
    public void TheHotSpotSettingsAreExportedAsText(HotSpotMode aMode, string aLines)
    {
      // The same name and key go into every case, yet the expected text differs by mode: Inactive
      // prints one line and Open prints no key.
      var lConfiguration = new WiFiHotSpotConfiguration(new FakeDevicePart()) { HotSpotMode = aMode, HotSpotName = "Home", AccessKey = "0123456789abc" };
      var lWriter = new StringWriter();
      new WiFiHotSpotConfigurationWriter(lConfiguration).Write(lWriter);
      // Each '|' in the InlineData text is a line break, and every line, the last one included,
      // ends with Environment.NewLine.
      Assert.Equal(aLines.Replace("|", Environment.NewLine) + Environment.NewLine, lWriter.ToString());
    }

    [Fact]
    public void TheShippedMapLeadsAnErrorToItsHelpPage()
    {
      // Reading the map from the manifest resources of the assembly that defines
      // XmlMapFileHelpManager tests the file that actually ships, not a copy.
      using (var lStream = typeof(XmlMapFileHelpManager).Assembly.GetManifestResourceStream("Ixtanix.IxleLix.Core.ErrorToHelpFilePageMappings.xml"))
      using (var lReader = XmlReader.Create(lStream))
      {
        var lHelpManager = new XmlMapFileHelpManager(lReader);
        var lUri = lHelpManager.GetHelpFileUriForErrorId("Err016CanNotGetDeviceInformation");
        Assert.StartsWith("mk:@MSITStore:", lUri.OriginalString);
        Assert.EndsWith("IxleLix.chm::/Err016CanNotGetDeviceInformation.htm", lUri.OriginalString);
        // An id that is not in the map gives null rather than throwing.
        Assert.Null(lHelpManager.GetHelpFileUriForErrorId("NoSuchError"));
      }
    }

    [Fact]
    public void AMappingWithoutBothAttributesIsRejected()
    {
      // A Mapping element with only ErrorId must fail while the constructor reads the map, before
      // any lookup is made.
      Assert.Throws<IxleLixException>(() => new XmlMapFileHelpManager(XmlReader.Create(new StringReader("<root><Mapping ErrorId='Err1' /></root>"))));
    }

    [Fact]
    public void TelnetTrafficIsLoggedAsSeparatedCommandsAndIndentedReplies()
    {
      var lFormatter = new TelnetTraceLogFormatter(new NameValueCollection());
      var lTime = new DateTime(2009, 3, 1, 12, 0, 0);
      // Each entry shares the same fixed time stamp. A null telnet entry also leaves
      // ExtendedProperties null, which checks that the formatter copes with an entry that has no
      // properties.
      string Format(TelnetClientLogEntry aTelnetEntry) => lFormatter.Format(new LogEntry
      {
        TimeStamp = lTime, Message = "msg",
        ExtendedProperties = aTelnetEntry == null ? null : new Dictionary<string, object> { { "TelnetClientLogEntry", aTelnetEntry } }
      });

      Assert.Equal(lTime + " \t msg", Format(null));
      // The expected output below shows "sys atsh" with the trailing control characters of the
      // command removed.
      var lSend = TelnetEntry(TelnetClientLogEntry.TelnetClientLogEntryType.SendCommand, "SendCommandString", "sys atsh\u001B7");
      Set(lSend, "Timeout", 3000);
      Set(lSend, "WaitString", "#");
      // A sent command is preceded by a separator line of 120 dashes, and its timeout and wait
      // string follow in brackets after three tabs.
      Assert.Equal(new string('-', 120) + Environment.NewLine + lTime + " \t sys atsh \t\t\t [ Таймаут: '3000', Ожидать специальную строку: '#' ]", Format(lSend));
      var lReply = TelnetEntry(TelnetClientLogEntry.TelnetClientLogEntryType.CommandReply, "ReplyString", "a" + Environment.NewLine + "b");
      // The first reply line comes after one extra tab, and each later line is indented by four
      // tabs.
      Assert.Equal(lTime + " \t \ta" + Environment.NewLine + "\t\t\t\tb", Format(lReply));
    }

    /// <summary>The telnet client fills its log entries through internal setters.</summary>
    private static TelnetClientLogEntry TelnetEntry(TelnetClientLogEntry.TelnetClientLogEntryType aType, string aTextProperty, string aText)
    {
      var lEntry = new TelnetClientLogEntry();
      Set(lEntry, "EntryType", aType);
      Set(lEntry, aTextProperty, aText);
      return lEntry;
    }

    private static void Set(TelnetClientLogEntry aEntry, string aProperty, object aValue)
    {
      // GetSetMethod(true) also returns a non-public setter. A mistyped property name makes
      // GetProperty return null, so the test fails with a NullReferenceException.
      typeof(TelnetClientLogEntry).GetProperty(aProperty).GetSetMethod(true).Invoke(aEntry, new[] { aValue });
    }
  }
}
