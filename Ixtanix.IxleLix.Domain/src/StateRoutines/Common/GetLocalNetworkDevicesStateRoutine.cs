/*
 * Searches the local network for devices and exposes what it finds through the public FoundDevices
 * list. BeginExecution runs Start inside the base class's exception wrapper. Start creates a
 * progress entry, resets the list and starts a DeviceSearcher; it returns without waiting. The
 * searcher's SearchFinished event then calls OnSearchFinished, which fills the list and ends the
 * routine through OnConfigurationFinished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Ixtanix.IxleLix.Domain.DeviceSearch;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
  /// <summary>
  /// Состояние, позволяющее получить список устройств локальной сети.
  /// </summary>
  [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
  public class GetLocalNetworkDevicesStateRoutine : StateRoutineBase
  {
    /// <summary>
    /// Passed to BeginSearch as its timeout; the routine only learns that the search ended when
    /// SearchFinished fires.
    /// </summary>
    private const int cSearchTimeout = 30000;

    private ProgressItem mProgressItem;

    public override void BeginExecution()
    {
      ExecuteWithExceptionNotification(Start);
    }

    private void Start()
    {
      ProgressItem = new ProgressItem
      {
        Text = Localizable.SearchDevicesForPortForwarding,
        Status = ProgressItemStatusEnum.Executing,
      };

      // Progress may be null; the item is still created so that OnConfigurationFinished can set
      // its status either way.
      if (Progress != null)
      {
        Progress.ProgressItems.Add(ProgressItem);
        Progress.Text = ProgressItem.Text;
        Progress.StartProgress();
      }

      // A new list on each run, so devices from an earlier run do not carry over; after a failed
      // search it stays empty.
      FoundDevices = new List<NetworkDevice>();

      var deviceSearcher = new DeviceSearcher { DeviceSearchMode = DeviceSearchMode.FastRaw };
      deviceSearcher.SearchFinished += OnSearchFinished;
      deviceSearcher.BeginSearch(cSearchTimeout);
    }

    private void OnSearchFinished(object aSender, DeviceSearchEventArgs aEventArgs)
    {
      // Only a Succeeded search copies FoundNodes; any other result reports Failed and leaves
      // FoundDevices empty.
      if (aEventArgs.Result == DeviceSearchResult.Succeeded)
      {
        var deviceSearcher = (DeviceSearcher)aSender;
        foreach (NetworkDevice device in deviceSearcher.FoundNodes)
        {
          FoundDevices.Add(device);
        }

        OnConfigurationFinished(StateRoutineCommonResultEnum.Successful);
        return;
      }
      
      OnConfigurationFinished(StateRoutineCommonResultEnum.Failed);
    }

    private void OnConfigurationFinished(StateRoutineCommonResultEnum aResult)
    {
      Trace.WriteLine(string.Format("GetLocalNetworkDevicesStateRoutine finished. Status: '{0}'", aResult));

      // Only Successful maps to Succeeded; every other result marks the item FailedWithError.
      ProgressItem.Status = (aResult == StateRoutineCommonResultEnum.Successful)
                    ? ProgressItemStatusEnum.Succeeded
                    : ProgressItemStatusEnum.FailedWithError;

      NotifyCompleted(aResult);
    }

    private ProgressItem ProgressItem
    {
      get { return mProgressItem; }
      set { mProgressItem = value; }
    }

    #region FoundDevices Property

    private IList<NetworkDevice> mFoundDevices;
    public IList<NetworkDevice> FoundDevices
    {
      get { return mFoundDevices; }
      private set { mFoundDevices = value; }
    }

    #endregion
  }
}
