namespace IxleLix.Tests.Core
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
  using Ixtanix.IxleLix.Domain.Model.Infos;
  using Ixtanix.IxleLix.Resources;
  using Xunit;

  /// <summary>
  /// The pages that build a resource key from an id or an enum value find it in Localizable.resx.
  /// </summary>
  public class ComposedResourceKeysTests
  {
    private static IEnumerable<string> ComposedKeys()
    {
      // ErrorInfoViewModel: "{ErrorId}Document". ProcessUpdates only signals the application workflow to update, and
      // no page shows Err016.
      var lShownErrorIds = typeof(ErrorInfos).GetNestedTypes()
        .SelectMany(aType => aType.GetFields(BindingFlags.Public | BindingFlags.Static))
        .Select(aField => (string)aField.GetValue(null))
        .Except(new[] { ErrorInfos.Updating.ProcessUpdates, ErrorInfos.Common.Err016CanNotGetDeviceInformation });
      foreach (var lId in lShownErrorIds)
      {
        yield return lId + "Document";
      }

      // ShowMessageAndWaitViewModel: "{ErrorId}Title" and "{ErrorId}SubTitle" of the cable pages (the Ethernet WAN one
      // is InternetThroughEthernetScenarioModel.PlugInCableMessageInfo).
      foreach (var lId in new[] { ErrorInfos.Adsl.InfoAdslPlugOutCableMessage, ErrorInfos.Adsl.InfoAdslPlugInCableMessage, "PlugInCableMessage" })
      {
        yield return lId + "Title";
        yield return lId + "SubTitle";
      }

      // WiFiHotSpotModeViewModel and the set-top box port lists, for every value the device's data can name.
      foreach (HotSpotMode lMode in Enum.GetValues(typeof(HotSpotMode)))
      {
        yield return "UIHotSpotMode" + lMode + "Text";
        yield return "UIHotSpotMode" + lMode + "Description";
      }
      foreach (DevicePortType lPortType in Enum.GetValues(typeof(DevicePortType)))
      {
        yield return "SetTopBoxMappingPortTypeDescription" + lPortType;
      }
    }

    [Fact]
    public void EveryComposedKeyIsInLocalizable()
    {
      Assert.Empty(ComposedKeys().Where(aKey => string.IsNullOrEmpty(Localizable.ResourceManager.GetString(aKey))));
    }
  }
}
