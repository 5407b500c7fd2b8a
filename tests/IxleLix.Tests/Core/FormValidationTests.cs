/*
 * These tests drive the form pages' view models and read back their errors. Rules yields one row
 * per rule, and each row holds a case name, a function that builds and edits a fresh view model,
 * the property to read, and the expected message. Because each row is a function, nothing is built
 * until the theory runs it. The helpers below wrap each view model around a configuration made
 * over FakeDevicePart. The Wi-Fi helper also plants a firmware entry in a device and stores
 * workflow data in ObjectStorage only while the scenario initializes.
 */
namespace IxleLix.Tests.Core
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Net;
  using System.Reflection;
  using Ixtanix.IxleLix.Core.ViewModels.Adsl;
  using Ixtanix.IxleLix.Core.ViewModels.DevicePassword;
  using Ixtanix.IxleLix.Core.ViewModels.PortForwarding;
  using Ixtanix.IxleLix.Core.ViewModels.Wan;
  using Ixtanix.IxleLix.Core.ViewModels.WiFiHotSpot;
  using Ixtanix.IxleLix.Domain.InfoBase.Providers;
  using Ixtanix.IxleLix.Domain.Model;
  using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
  using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
  using Ixtanix.IxleLix.Domain.Services;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.ChangeDevicePassword;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
  using IxleLix.Tests.TestDoubles;
  using Xunit;
  using L = Ixtanix.IxleLix.Resources.Localizable;

  /// <summary>
  /// The rules of the form pages as the views see them, through IDataErrorInfo: each row edits a page and
  /// reads one property's error ("" when valid).
  /// </summary>
  public class FormValidationTests
  {
    public static IEnumerable<object[]> Rules()
    {
      // A null expected error becomes "", because a property that passes reports an empty string,
      // not null.
      object[] Row(string aCase, Func<IDataErrorInfo> aEdit, string aProperty, string aError) => new object[] { aCase, aEdit, aProperty, aError ?? "" };

      yield return Row("route address missing", () => Route(null, 24), "IpAddress", L.IpAddressIsNotSpecified);
      yield return Row("route address malformed", () => Route("10.0.0", 24), "IpAddress", L.UIValidationIPAddressIncorrectFormat);
      yield return Row("route address octet above 255", () => Route("10.0.0.256", 24), "IpAddress", L.UIValidationIPAddressIncorrectFormat);
      // This row and the next put the mask limit between 7 and 8 bits. A 7-bit mask gets the "not
      // specified" message, not a format error.
      yield return Row("route mask under 8 bits", () => Route("10.0.0.0", 7), "IpAddressMask", L.SubnetMaskIsNotSpecified);
      yield return Row("route valid", () => Route("10.0.0.0", 8), "IpAddressMask", null);
      // VPI 240 passes and 241 fails, and VCI 31 fails. The upper VCI limit is not probed: only
      // 65500 is shown to pass.
      yield return Row("VPI above 240", () => new VpiVciViewModel(Pvc()) { Vpi = 241 }, "Vpi", L.UIVpiValueError);
      yield return Row("VPI 240", () => new VpiVciViewModel(Pvc()) { Vpi = 240 }, "Vpi", null);
      yield return Row("VCI under 32", () => new VpiVciViewModel(Pvc()) { Vci = 31 }, "Vci", L.UIVciValueError);
      yield return Row("VCI 65500", () => new VpiVciViewModel(Pvc()) { Vci = 65500 }, "Vci", null);
      // SecondPvc sets the first PVC to 8/35, so 8/35 on the second clashes and the error is
      // reported on Vci. 8/36 differs only in VCI and passes.
      yield return Row("PVC pair used by another PVC", () => SecondPvc(8, 35), "Vci", L.UIServiceVpiVciPairMustBeUnigueError);
      yield return Row("PVC pair free", () => SecondPvc(8, 36), "Vci", null);
      // Choosing PPPoE makes the user name required, and a 32-character name is already too long.
      // RFC 1483 needs none.
      yield return Row("PPPoE PVC without user name", () => new PvcListViewModel(Adsl()).Pvcs[0].With(aPvc => aPvc.EncapsulationType = EncapsulationType.Pppoe), "UserName", L.UIValidationPPPCredentialPartEmpty);
      yield return Row("PPPoE PVC user name of 32 chars", () => new PvcListViewModel(Adsl()).Pvcs[0].With(aPvc => { aPvc.EncapsulationType = EncapsulationType.Pppoe; aPvc.UserName = new string('u', 32); }), "UserName", L.UIValidationPPPCredentialPartMaxLength);
      yield return Row("RFC 1483 PVC needs no user name", () => new PvcListViewModel(Adsl()).Pvcs[0].With(aPvc => aPvc.EncapsulationType = EncapsulationType.Rfc1483), "UserName", null);
      // The first DNS field is required. The second may be left empty, but if it is filled it must
      // be a well-formed address.
      yield return Row("first DNS missing", () => Dns(aDns => aDns.Dns1IpAddress = ""), "Dns1IpAddress", L.IpAddressIsNotSpecified);
      yield return Row("second DNS may stay empty", () => Dns(aDns => aDns.Dns2IpAddress = ""), "Dns2IpAddress", null);
      yield return Row("second DNS malformed", () => Dns(aDns => aDns.Dns2IpAddress = "8.8.8"), "Dns2IpAddress", L.UIValidationIPAddressIncorrectFormat);
      // "secret" and "secreT" differ only in case and are still reported. With confirmation not
      // required, a differing confirmation passes.
      yield return Row("password and confirmation differ", () => Password("secret", "secreT", true), "ConfirmNewPassword", L.UIPasswordAndConfirmationNotIdenticalError);
      yield return Row("confirmation not required", () => Password("secret", "other", false), "ConfirmNewPassword", null);
      // The start may equal the finish, but not exceed it. A non-numeric start is reported on
      // PortStart with the same range message, while an empty finish has a message of its own.
      yield return Row("port range reversed", () => Ports("90", "80"), "PortFinish", L.UIValidationPortForwardingRuleIncorrectPortRange);
      yield return Row("single port", () => Ports("80", "80"), "PortFinish", null);
      yield return Row("port not a number", () => Ports("http", "80"), "PortStart", L.UIValidationPortForwardingRuleIncorrectPortRange);
      yield return Row("last port missing", () => Ports("80", ""), "PortFinish", L.UIValidationPortForwardingRulePortFinishIsEmpty);
      // The expected message is the WEP format text filled with 13 and 26. A 12-character key
      // fails, and a "0x"-prefixed key of 26 hex digits passes.
      yield return Row("WEP 128 key of 12 characters", () => WiFi(HotSpotMode.Wep128, "0123456789ab"), "AccessKey", string.Format(L.WepAccessKeyFormatDescription, 13, 26));
      yield return Row("WEP 128 key of 26 hex digits", () => WiFi(HotSpotMode.Wep128, "0x" + new string('a', 26)), "AccessKey", null);
      yield return Row("WPA PSK key of 7 characters", () => WiFi(HotSpotMode.WpaPsk, "1234567"), "AccessKey", L.WpaPskAccessKeyFormatDescription);
    }

    [Theory]
    [MemberData(nameof(Rules))]
    public void AFormPageReportsTheBrokenRule(string aCase, Func<IDataErrorInfo> aEdit, string aProperty, string aError)
    {
      // The case name is the failure message, so a failing row names itself. The indexer is read
      // only after the edit has run.
      Assert.True(aError == aEdit()[aProperty], aCase);
    }

    [Fact]
    public void SavedDnsServersAreTheFieldsInOrder()
    {
      var lWan = WanWithTwoDnsServers();
      // The values reach the configuration only when the page gets the "NEXT" command. The
      // configuration starts with two servers, but the empty second field leaves exactly one, so
      // the list is replaced rather than merged.
      new DnsServersViewModel(lWan) { Dns1IpAddress = "8.8.8.8", Dns2IpAddress = "" }.NotifyUICommandExecuted("NEXT");

      Assert.Equal(new[] { "8.8.8.8" }, lWan.DnsServers.Select(aServer => aServer.IpAddress));
    }

    private static IDataErrorInfo Route(string aAddress, byte aMaskBits)
    {
      return new StaticRouteViewModel(new StaticRouteConfiguration()) { IpAddress = aAddress, IpAddressMask = aMaskBits };
    }

    private static AdslConfiguration Adsl()
    {
      var lAdsl = new AdslConfiguration(new FakeDevicePart());
      // The one default PVC makes Pvcs[0] exist in the PvcListViewModel rows.
      lAdsl.Pvcs.Add(PvcConfiguration.CreateDefault(lAdsl));
      return lAdsl;
    }

    private static PvcConfiguration Pvc()
    {
      // This PVC is not added to its ADSL configuration's list, so its VPI and VCI have no other
      // PVC to clash with.
      return PvcConfiguration.CreateDefault(new AdslConfiguration(new FakeDevicePart()));
    }

    /// <summary>Two PVCs, the first on 8/35; the second is given aVpi/aVci.</summary>
    private static IDataErrorInfo SecondPvc(int aVpi, int aVci)
    {
      var lAdsl = Adsl();
      lAdsl.Pvcs[0].Vpi = 8;
      lAdsl.Pvcs[0].Vci = 35;
      // The second PVC is added before the list view model is built, so the view model wraps both
      // PVCs.
      lAdsl.Pvcs.Add(PvcConfiguration.CreateDefault(lAdsl));
      var lSecond = new PvcListViewModel(lAdsl).Pvcs[1];
      lSecond.Vpi = aVpi;
      lSecond.Vci = aVci;
      return lSecond;
    }

    private static EthernetWanConfiguration WanWithTwoDnsServers()
    {
      var lWan = new EthernetWanConfiguration(new FakeDevicePart());
      lWan.DnsServers.Add(new DnsServerConfiguration("192.168.1.1"));
      lWan.DnsServers.Add(new DnsServerConfiguration("192.168.1.2"));
      return lWan;
    }

    private static IDataErrorInfo Dns(Action<DnsServersViewModel> aEdit)
    {
      // With runs the edit after construction, so the page starts from the two servers the
      // configuration already holds.
      return new DnsServersViewModel(WanWithTwoDnsServers()).With(aEdit);
    }

    private static IDataErrorInfo Password(string aPassword, string aConfirmation, bool aConfirmationRequired)
    {
      return new ChangeDevicePasswordViewModel(new ChangeDevicePasswordScenarioModel())
      {
        NewPassword = aPassword, ConfirmNewPassword = aConfirmation, ConfirmationRequired = aConfirmationRequired
      };
    }

    private static IDataErrorInfo Ports(string aStart, string aFinish)
    {
      var lDevice = new NetworkDevice { IPAddress = IPAddress.Parse("192.168.1.33") };
      return new PortForwardingAddItemViewModel(new PortForwardingRule(), new PortForwardingRuleTemplate[0], new[] { lDevice },
        new Dictionary<NetworkDevice, string>()) { PortStart = aStart, PortFinish = aFinish };
    }

    /// <summary>The Wi-Fi page of a device whose Wi-Fi part offers aMode, with aMode selected and aAccessKey entered.</summary>
    private static IDataErrorInfo WiFi(HotSpotMode aMode, string aAccessKey)
    {
      var lDevice = new NetworkDevice();
      // Only the private firmware field links the device to a device part here. That part offers
      // just aMode, so the page accepts aMode as a choice.
      typeof(NetworkDevice).GetField("mFirmwareInfo", BindingFlags.NonPublic | BindingFlags.Instance)
        .SetValue(lDevice, new FirmwareWithPart(new FakeDevicePart { SupportedWiFiHotSpotModes = new[] { aMode } }));
      // The scenario is initialized while workflow data naming lDevice sits in ObjectStorage.
      // Afterwards null is stored under the type's full name in its place, so later rows and tests
      // do not see this device.
      ObjectStorage.PutObject(new ApplicationWorkflowData { DeviceToConfigure = lDevice });
      var lScenario = new WiFiHotSpotConfigurationScenarioModel();
      lScenario.InitializeConfiguration();
      ObjectStorage.PutObject(null, typeof(ApplicationWorkflowData).FullName);
      // The mode is set after InitializeConfiguration, because that call is what creates
      // WiFiHotSpotConfiguration.
      lScenario.WiFiHotSpotConfiguration.HotSpotMode = aMode;
      return new WiFiHotSpotConfigurationViewModel(lScenario) { AccessKey = aAccessKey };
    }

    /// <summary>The catalogue's entry of the device's firmware: only its device part is read.</summary>
    private class FirmwareWithPart : IFirmwareInfo
    {
      private readonly IDevicePart mPart;

      public FirmwareWithPart(IDevicePart aPart)
      {
        mPart = aPart;
      }

      public string Name { get; set; }
      public Guid CommandFactoryId { get; set; }
      public IEnumerable<string> SupportedVersions => null;
      public IEnumerable<IDevicePart> DeviceParts => null;
      public IEnumerable<IConfigurationScenario> ConfigurationScenarios => null;
      /// <summary>
      /// Every part type gets the one stored part, so asking for a part of another type throws
      /// InvalidCastException. The other members return null and are not read by the Wi-Fi page.
      /// </summary>
      public T GetDevicePart<T>() where T : IDevicePart => (T)mPart;
    }
  }

  internal static class ViewModelEditExtensions
  {
    /// <summary>
    /// Returning the same object lets a row edit a view model and hand it back within a single
    /// expression lambda.
    /// </summary>
    public static T With<T>(this T aViewModel, Action<T> aEdit)
    {
      aEdit(aViewModel);
      return aViewModel;
    }
  }
}
