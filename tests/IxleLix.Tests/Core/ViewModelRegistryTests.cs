/*
 * Checks that the container, once the ViewModelRegistry is added to it, gives an IViewModelFactory
 * that builds the right view model for each page key and model. It also checks the ways a lookup
 * fails. Every call goes through WithRegistry, which sets up the global StructureMap
 * ObjectFactory, resolves the factory, runs the assertion and then empties the container again.
 * The "ObjectFactory" collection stops xUnit from running these tests in parallel with other
 * classes that change the same static container.
 */
namespace IxleLix.Tests.Core
{
  using System;
  using System.Collections.Generic;
  using Ixtanix.IxleLix.Core.Services;
  using Ixtanix.IxleLix.Core.ViewModels.Adsl;
  using Ixtanix.IxleLix.Core.ViewModels.Common;
  using Ixtanix.IxleLix.Core.ViewModels.DevicePassword;
  using Ixtanix.IxleLix.Core.ViewModels.EthernetWan;
  using Ixtanix.IxleLix.Core.ViewModels.Vdsl;
  using Ixtanix.IxleLix.Core.ViewModels.Wan;
  using Ixtanix.IxleLix.Core.ViewModels.WiFiHotSpot;
  using Ixtanix.IxleLix.Domain.Model;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.ChangeDevicePassword;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl;
  using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
  using IxleLix.Tests.TestDoubles;
  using StructureMap;
  using Xunit;

  /// <summary>
  /// The container's view model factory, as ViewModelRegistry fills it, builds each workflow page's view model
  /// over the model the workflow hands in (pages whose view models touch no WPF type).
  /// </summary>
  [Collection("ObjectFactory")]
  public class ViewModelRegistryTests
  {
    /// <summary>
    /// Each row holds a page key, the model passed to the factory and the exact view model type
    /// expected. One FakeDevicePart backs every configuration. One ADSL configuration serves both
    /// the PVC pages and the WAN DNS page. The same DnsServersViewModel type is expected from two
    /// keys: "WanDNSServersViewModel" over the ADSL configuration and "DnsServersViewModel" over
    /// the Ethernet one.
    /// </summary>
    public static IEnumerable<object[]> Pages()
    {
      var lPart = new FakeDevicePart();
      var lAdsl = new AdslConfiguration(lPart);
      var lEthernet = new EthernetWanConfiguration(lPart);
      // CreateDefault is called again for each PVC row rather than once for all of them.
      yield return new object[] { "PVCEnterVPIVCIViewModel", PvcConfiguration.CreateDefault(lAdsl), typeof(VpiVciViewModel) };
      yield return new object[] { "PVCEnterLoginPasswordViewModel", PvcConfiguration.CreateDefault(lAdsl), typeof(PvcUserNamePasswordViewModel) };
      yield return new object[] { "PVCEnterStaticIPViewModel", PvcConfiguration.CreateDefault(lAdsl), typeof(PvcStaticWanIpViewModel) };
      yield return new object[] { "WanDNSServersViewModel", lAdsl, typeof(DnsServersViewModel) };
      yield return new object[] { "ChangeDevicePasswordViewModel", new ChangeDevicePasswordScenarioModel(), typeof(ChangeDevicePasswordViewModel) };
      yield return new object[] { "UserNamePasswordViewModel", lEthernet, typeof(UserNamePasswordViewModel) };
      yield return new object[] { "StaticWanIpViewModel", lEthernet, typeof(StaticWanIpViewModel) };
      yield return new object[] { "GetAccessTypeViewModel", lEthernet, typeof(GetAccessTypeViewModel) };
      yield return new object[] { "DnsServersViewModel", lEthernet, typeof(DnsServersViewModel) };
      yield return new object[] { "StaticRouteListViewModel", lEthernet, typeof(StaticRouteListViewModel) };
      yield return new object[] { "VdslUserNamePasswordViewModel", new VdslConfiguration(lPart), typeof(VdslUserNamePasswordViewModel) };
      yield return new object[] { "ShowWiFiHotSpotConfigurationViewModel", new WiFiHotSpotConfiguration(lPart), typeof(ShowWiFiHotSpotConfigurationViewModel) };
      yield return new object[] { "ProgressViewModel", new ProgressModel(), typeof(ProgressViewModel) };
    }

    [Theory]
    [MemberData(nameof(Pages))]
    public void EachPageKeyGivesItsViewModelOverItsModel(string aKey, object aModel, Type aViewModelType)
    {
      // Assert.IsType requires the exact type, so a subclass of the expected view model would fail
      // this row.
      Assert.IsType(aViewModelType, WithRegistry(aFactory => aFactory.GetViewModel(aModel, aKey)));
    }

    [Fact]
    public void AnUnknownKeyOrAModelOfAnotherTypeFails()
    {
      WithRegistry(aFactory =>
      {
        // A key that names no registered entry is expected to throw ApplicationException.
        Assert.Throws<ApplicationException>(() => aFactory.GetViewModel(new ProgressModel(), "NoSuchViewModel"));
        // Without a key the model's type names the entry, and no entry is registered for ProgressModel.
        Assert.Throws<ApplicationException>(() => aFactory.GetViewModel(new ProgressModel()));
        // This key is registered, but with a ProgressModel the factory is expected to fail the
        // cast to that entry's model type and throw InvalidCastException.
        Assert.Throws<InvalidCastException>(() => aFactory.GetViewModel(new ProgressModel(), "DnsServersViewModel"));
        // WithRegistry takes a function with a result, so this lambda returns null, and the result
        // is thrown away.
        return null;
      });
    }

    /// <summary>
    /// Initialize replaces the whole container configuration, so only ViewModelRegistry is loaded
    /// here. The factory must be resolved after that call. The finally block empties the container
    /// even when the assertion throws, so the registry never leaks into another test of the
    /// collection.
    /// </summary>
    private static object WithRegistry(Func<IViewModelFactory, object> aAction)
    {
      ObjectFactory.Initialize(aExpression => aExpression.AddRegistry<ViewModelRegistry>());
      try
      {
        return aAction(ObjectFactory.GetInstance<IViewModelFactory>());
      }
      finally
      {
        ObjectFactory.Initialize(aExpression => { });
      }
    }
  }
}
