/*
 * Lists network devices from a shared device cache so the user can pick one to configure. It keeps
 * an ObservableCollection of NetworkDeviceViewModel wrappers in step with the cache's Devices
 * collection through a CollectionChanged handler. On construction it either starts a full network
 * search (empty cache) or resolves every cached device. Each DeviceResolver completion raises a
 * shared counter until it equals the expected total, and then AllResolvesFinished saves the cache,
 * may run an update check and clears the blocking flag. The selection lives in
 * ApplicationWorkflowData.DeviceToConfigure, and outcomes reach the host through the SendResponse
 * event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.DeviceResolve;
using Ixtanix.IxleLix.Domain.DeviceSearch;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.Infos;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.Services.Updating;
using Ixtanix.IxleLix.Domain.Services.Extensions;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;
using StructureMap;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    public class DeviceSelectorViewModel : ViewModelBase, IUIResponseSender, INotifyUICommandExecuted
    {
        private int mErrorNumber;

        /// <summary>
        /// Starts true and is cleared once the host reports the "NEXT" command; while true,
        /// AllResolvesFinished clears the selection.
        /// </summary>
        private bool mIsActive;

        private Dispatcher mUIDispatcher;

        private ApplicationWorkflowData mApplicationWorkflowData;

        /// <summary>
        /// Number of resolver callbacks the current batch waits for; read under mResolveSync in
        /// DeviceResolveFinished.
        /// </summary>
        private int mDevicesToResolveCount;

        /// <summary>
        /// Callbacks received so far in the current batch; the batch completes when it equals
        /// mDevicesToResolveCount.
        /// </summary>
        private int mAlreadyResolvedDeviceCount;

        /// <summary>
        /// Static, so it is shared by every instance for the life of the process; it becomes true
        /// after the first search completes, and from then on resolve callbacks no longer refresh a
        /// device's NetworkInterfaceId.
        /// </summary>
        private static bool mDevicesHasBeenRevampedThisSession;

        private RelayCommand mAddDeviceByIPAddressCommand;

        private string mBlockingActionProgressText;

        private RelayCommand mBlockingActionSearchStopCommand;

        /// <summary>
        /// Stop command offered while a blocking action runs; null means the action cannot be
        /// cancelled (see IsBlockingActionCancellable).
        /// </summary>
        private RelayCommand mBlockingActionStopCommand;

        private CommandCollection mCommands;

        private UpdatingScenarioErrorAndInfoMessages mCommonErrorMessages;

        private IDeviceCache mDeviceCache;

        private ObservableCollection<NetworkDeviceViewModel> mDevices;

        private bool mIsBlockingActionInProgress;

        private RelayCommand mRevampAllDevicesCommand;

        private bool mShowBlockingActionProgress;

        /// <summary>
        /// Serialises the counter increment and completion check across resolver callbacks.
        /// </summary>
        private readonly object mResolveSync = new object();

        /// <summary>
        /// The searcher whose SearchFinished is subscribed; StopSearchCommandExecuted detaches from
        /// it and drops it.
        /// </summary>
        private DeviceSearcher _currentSearcher = null;

        /// <summary>
        /// Backing delegate for SendResponse; raise sites invoke it directly rather than through
        /// the event.
        /// </summary>
        private EventHandler<UIResponseEventArgs> mSendResponse;

        /// <summary>
        /// Requires workflow data, captures the application dispatcher, subscribes to cache changes
        /// and then either searches or resolves the cached devices.
        /// </summary>
        public DeviceSelectorViewModel(ApplicationWorkflowData aApplicationWorkflowData)
        {
            if (aApplicationWorkflowData == null)
            {
                throw new ArgumentNullException("aApplicationWorkflowData");
            }
            this.ApplicationWorkflowData = aApplicationWorkflowData;
            this.IsBlockingActionInProgress = false;
            this.ShowBlockingActionProgress = false;
            // An empty handler keeps mSendResponse non-null, so direct invocations such as the one
            // in AllResolvesFinished do not need a null check.
            this.SendResponse += (object aSender, UIResponseEventArgs aArgs) =>
            {
            };
            // Clears DeviceToConfigure in the shared workflow data, so a previous choice does not
            // carry over.
            this.SelectedDevice = null;
            this.IsActive = true;
            // Taken from Application.Current, so construction needs a running WPF application;
            // every later marshalling goes through this dispatcher.
            this.UIDispatcher = Application.Current.Dispatcher;
            // Subscribed before the search starts, so devices the search adds to the cache become
            // wrappers in Devices through AddDevices.
            this.DeviceCacheDevices.CollectionChanged += new NotifyCollectionChangedEventHandler(this.DeviceCacheDevicesCollectionChanged);
            if (this.DeviceCacheDevices.Count <= 0)
            {
                // An empty cache (Count is never negative, so this means zero) triggers a full
                // network search.
                this.RevampAllDevices();
            }
            else
            {
                // Resolution starts first; the wrappers are added by hand below because existing
                // cache entries raise no Add event.
                this.ResolveDevices(this.DeviceCacheDevices);
                foreach (NetworkDevice deviceCacheDevice in this.DeviceCacheDevices)
                {
                    NetworkDeviceViewModel networkDeviceViewModel = new NetworkDeviceViewModel(deviceCacheDevice);
                    this.Devices.Add(networkDeviceViewModel);
                }
            }
        }

        /// <summary>
        /// Asks for an IP address in a popup; a known address just selects its wrapper, and a new
        /// reachable one is added to the cache and resolved.
        /// </summary>
        private void AddDeviceByIPAddressCommandExecuted(RelayCommand aCommand)
        {
            AddDeviceByIPAddressViewModel addDeviceByIPAddressViewModel = new AddDeviceByIPAddressViewModel();
            IViewHostManager viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.OpenViewModelInPopupWindow(addDeviceByIPAddressViewModel, true);
            // Result is false when the popup was dismissed without confirming an address.
            if (!addDeviceByIPAddressViewModel.Result)
            {
                return;
            }
            System.Net.IPAddress iPAddress = addDeviceByIPAddressViewModel.IPAddress;
            // IPAddress.Equals compares address values, so a different IPAddress instance for the
            // same address still matches.
            NetworkDevice networkDevice = this.DeviceCacheDevices.Where<NetworkDevice>((NetworkDevice lDevice) => lDevice.IPAddress.Equals(iPAddress)).FirstOrDefault<NetworkDevice>();
            if (networkDevice == null)
            {
                // The device must answer a ping and yield both a MAC address and a local
                // interface; any failure returns without feedback.
                if (!NetworkUtils.IcmpPingSync(iPAddress))
                {
                    return;
                }
                System.Net.NetworkInformation.PhysicalAddress physicalAddress = NetworkUtils.GetMacAddressByIp(iPAddress);
                System.Net.NetworkInformation.NetworkInterface networkInfoForIP = NetworkUtils.GetNetworkInterfaceForIP(iPAddress);
                if (physicalAddress == null || networkInfoForIP == null)
                {
                    return;
                }
                NetworkDevice newNetworkDevice = new NetworkDevice()
                {
                    IPAddress = iPAddress,
                    MacAddress = physicalAddress,
                    NetworkInterfaceId = networkInfoForIP.Id
                };
                // Adding to the cache raises CollectionChanged, which creates the wrapper in
                // Devices through AddDevices.
                this.DeviceCacheDevices.Add(newNetworkDevice);
                // With the counter back at 0 after a finished batch, this device's single callback
                // makes 1 == 1 and completes the batch.
                this.DevicesToResolveCount = 1;
                this.ResolveDevice(newNetworkDevice);
                // The setter uses only value.NetworkDevice, and the getter then finds the wrapper
                // already added to Devices by reference, so this separate instance is never
                // stored.
                NetworkDeviceViewModel networkDeviceViewModel = new NetworkDeviceViewModel(newNetworkDevice);
                this.SelectedDevice = networkDeviceViewModel;
            }
            else
            {
                // Matches by NetworkDevice reference, because the wrappers share the cache's
                // device objects.
                this.SelectedDevice = this.Devices.FirstOrDefault<NetworkDeviceViewModel>((NetworkDeviceViewModel aNetworkDeviceViewModel) => aNetworkDeviceViewModel.NetworkDevice == networkDevice);
            }
        }

        /// <summary>
        /// Called from the cache change handler; wraps every added item and appends it to Devices.
        /// </summary>
        private void AddDevices(IList aAddedDevices)
        {
            if (aAddedDevices == null)
            {
                return;
            }
            foreach (object aAddedDevice in aAddedDevices)
            {
                NetworkDevice networkDevice = aAddedDevice as NetworkDevice;
                NetworkDeviceViewModel networkDeviceViewModel = new NetworkDeviceViewModel(networkDevice);
                this.Devices.Add(networkDeviceViewModel);
            }
        }

        /// <summary>
        /// Runs on the UI thread once per batch: it resets the counters, saves the cache and either
        /// reports that nothing was found or finishes the blocking action, possibly after an update
        /// check.
        /// </summary>
        private void AllResolvesFinished()
        {
            LoggerExtensions.WriteVerbose("AllResolvesFinished() begin");
            this.DevicesToResolveCount = 0;
            this.AlreadyResolvedDeviceCount = 0;
            this.DeviceCache.SaveDevices();
            LoggerExtensions.WriteVerbose("AllResolvesFinished() Devices cache saved");
            // An empty Devices here means every device was removed as a resolve error or none
            // existed; the cache is cleared, Err026 is sent, and the method returns before the
            // blocking flag and command requery steps below.
            if (this.Devices.Count <= 0)
            {
                LoggerExtensions.WriteVerbose("AllResolvesFinished() не найдено ни одного устройства, имеющихся в кэше.");
                this.DeviceCache.ClearDevices();
                ErrorInfo err026DeviceNotFound = this.ErrorMessages.Err026DeviceNotFound;
                UIResponse uIResponse = new UIResponse(err026DeviceNotFound);
                UIResponseEventArgs uIResponseEventArg = new UIResponseEventArgs(uIResponse);
                this.mSendResponse(this, uIResponseEventArg);
                return;
            }
            // Until the "NEXT" command has been executed, the selection is cleared after each
            // batch.
            if (this.IsActive)
            {
                this.DeselectCurrentDevice();
            }
            this.Invalidate();
            // The flag is set by RevampAllDevices and by a credential change. ProcessUpdatesCheck
            // turns the blocking flag on with new text, and it stays on only when an update
            // response is sent.
            if (this.ApplicationWorkflowData.DoUpdatesCheckAfterResolve)
            {
                this.ProcessUpdatesCheck();
                if (!this.ApplicationWorkflowData.IsNewVersionAnnouncementHasBeenShown)
                {
                    if (!this.RaiseUIErrorIfUpdatesExist())
                    {
                        this.IsBlockingActionInProgress = false;
                    }
                }
                else
                {
                    this.IsBlockingActionInProgress = false;
                }
                // Reset so later batches, such as a single manual add, skip the update check.
                this.ApplicationWorkflowData.DoUpdatesCheckAfterResolve = false;
            }
            else
            {
                this.IsBlockingActionInProgress = false;
            }
            // Makes WPF re-query CanExecute of the commands, whose predicates read
            // IsBlockingActionInProgress.
            CommandManager.InvalidateRequerySuggested();
            LoggerExtensions.WriteVerbose("AllResolvesFinished() finish");
        }

        /// <summary>
        /// BeginInvoke queues the work even on the UI thread, so when this is called from the
        /// SelectedDevice setter the null assignment runs after that setter has finished.
        /// </summary>
        private void DeselectCurrentDevice()
        {
            this.UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => {
                this.SelectedDevice = null;
            }));
        }

        /// <summary>
        /// Mirrors cache changes into Devices; Move and any other action fall to default and are
        /// ignored.
        /// </summary>
        private void DeviceCacheDevicesCollectionChanged(object aSender, NotifyCollectionChangedEventArgs aEventArgs)
        {
            switch (aEventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                {
                    this.AddDevices(aEventArgs.NewItems);
                    return;
                }
                case NotifyCollectionChangedAction.Remove:
                {
                    this.RemoveDevices(aEventArgs.OldItems);
                    return;
                }
                case NotifyCollectionChangedAction.Replace:
                {
                    this.RemoveDevices(aEventArgs.OldItems);
                    this.AddDevices(aEventArgs.NewItems);
                    return;
                }
                // On Reset the wrappers are rebuilt from the current cache contents and the
                // selection is cleared.
                case NotifyCollectionChangedAction.Reset:
                {
                    this.Devices.Clear();
                    this.SelectedDevice = null;
                    this.AddDevices(this.DeviceCacheDevices);
                    return;
                }
                default:
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Handles one resolver's completion, applies its result to the cache and counts it toward
        /// the batch.
        /// </summary>
        private void DeviceResolveFinished(object aSender, DeviceResolvingEventArgs aArgs)
        {
            DeviceResolver deviceResolver = aSender as DeviceResolver;
            LoggerExtensions.WriteVerbose(string.Concat("DeviceResolveFinished with result :", aArgs.Result));
            // Each DeviceResolver serves one device, so the handler detaches as soon as it fires.
            deviceResolver.ResolvingFinished -= new EventHandler<DeviceResolvingEventArgs>(this.DeviceResolveFinished);
            switch (aArgs.Result)
            {
                case DeviceResolvingResult.Resolved:
                {
                    LoggerExtensions.WriteVerbose("Device resolved : ProductModel '" + aArgs.Device.ProductModel + "' Firmware '" + aArgs.Device.FirmwareVersion + "'");
                    // Only before the first completed search in this process is the device's
                    // interface id refreshed from the local interface that reaches its IP.
                    if (!mDevicesHasBeenRevampedThisSession)
                    {
                        this.TryUpdateDeviceNetworkInterface(aArgs.Device);
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                case DeviceResolvingResult.ResolveError:
                {
                    // Removing the device from the cache also removes its wrapper through the
                    // change handler.
                    this.RemoveDeviceFromList(aArgs.Device);
                    break;
                }
                // A device with wrong credentials stays listed; selecting it later opens the
                // credentials popup.
                case DeviceResolvingResult.IncorrectCredentials:
                {
                    if (!mDevicesHasBeenRevampedThisSession)
                    {
                        this.TryUpdateDeviceNetworkInterface(aArgs.Device);
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                default:
                {
                    break;
                }
            }
            // Example: with 3 devices the third callback sees 3 == 3 and runs AllResolvesFinished.
            // Invoke is synchronous, so the counters are reset before the lock is released.
            lock (this.mResolveSync)
            {
                this.AlreadyResolvedDeviceCount = this.AlreadyResolvedDeviceCount + 1;
                LoggerExtensions.WriteVerbose(string.Concat("Devices resolved count:", this.AlreadyResolvedDeviceCount));
                if (this.DevicesToResolveCount == this.AlreadyResolvedDeviceCount)
                {
                    LoggerExtensions.WriteVerbose("DevicesToResolveCount == AlreadyResolvedDeviceCount");
                    this.UIDispatcher.Invoke(DispatcherPriority.Normal, new Action(this.AllResolvesFinished));
                }
            }
        }

        /// <summary>
        /// Handles completion of a network search: it rebuilds the cache from the found nodes and
        /// starts resolving them.
        /// </summary>
        private void DeviceSearchFinished(object aSender, DeviceSearchEventArgs aEventArgs)
        {
            try
            {
                // A cleared flag means the search was stopped by the user, so a late result is
                // ignored.
                if (!this.IsBlockingActionInProgress)
                {
                    return;
                }
                mDevicesHasBeenRevampedThisSession = true;
                DeviceSearcher deviceSearcher = aSender as DeviceSearcher;
                // The cache is cleared on the UI thread, and its Reset event empties Devices and
                // the selection.
                if (!this.UIDispatcher.CheckAccess())
                {
                    this.UIDispatcher.Invoke(DispatcherPriority.Send, new Action(() => this.DeviceCache.ClearDevices()));
                    this.UIDispatcher.Invoke(DispatcherPriority.Normal, new Action(CommandManager.InvalidateRequerySuggested));
                }
                else
                {
                    this.DeviceCache.ClearDevices();
                }
                this.ShowBlockingActionProgress = false;
                // A failed search clears the blocking flag and may report an error, yet any nodes
                // found are still processed below.
                if (aEventArgs.Result != DeviceSearchResult.Succeeded)
                {
                    this.IsBlockingActionInProgress = false;
                    this.HandleDeviceSearchError(deviceSearcher, aEventArgs.Result);
                }
                ObservableCollection<NetworkDevice> foundNodes = deviceSearcher.FoundNodes;
                // With no nodes the method ends here without AllResolvesFinished, so no cache save
                // or not-found response follows.
                if (foundNodes.Count == 0)
                {
                    this.IsBlockingActionInProgress = false;
                }
                else
                {
                    foreach (NetworkDevice foundNode in foundNodes)
                    {
                        if (!this.UIDispatcher.CheckAccess())
                        {
                            // Each node is added on the UI thread, which raises Add and creates
                            // its wrapper.
                            this.UIDispatcher.Invoke(DispatcherPriority.Send, new Action<NetworkDevice>((NetworkDevice aDevice) => this.DeviceCacheDevices.Add(aDevice)), foundNode);
                        }
                        else
                        {
                            this.DeviceCacheDevices.Add(foundNode);
                        }
                    }
                    // ResolveDevices turns the blocking flag back on and sets the batch size to
                    // the number of found nodes.
                    this.ResolveDevices(foundNodes);
                }
            }
            catch (Exception exception)
            {
                this.IsBlockingActionInProgress = false;
                ExceptionHandlingPolicy.HandleCoreLayerException(exception);
            }
        }

        /// <summary>
        /// Only the search command goes into Commands; AddDeviceByIPAddressCommand is exposed
        /// through its own property.
        /// </summary>
        private void GetCommands(ICollection<ICommand> aCommands)
        {
            aCommands.Add(this.RevampAllDevicesCommand);
        }

        /// <summary>
        /// Turns the three adapter and cable conditions into error responses; None, Succeeded,
        /// UnknownError and DevicesNotFound send nothing.
        /// </summary>
        private void HandleDeviceSearchError(DeviceSearcher searcher, DeviceSearchResult searchResult)
        {
            ErrorInfo errorInfo;
            switch (searchResult)
            {
                case DeviceSearchResult.None:
                case DeviceSearchResult.Succeeded:
                case DeviceSearchResult.UnknownError:
                {
                    return;
                }
                case DeviceSearchResult.AdapterNotPresent:
                {
                    errorInfo = this.ErrorMessages.Err032EthernetAdapterNotPresent;
                    break;
                }
                case DeviceSearchResult.CableNotConnected:
                {
                    errorInfo = this.ErrorMessages.Err033NetworkCableIsNotConnected;
                    break;
                }
                case DeviceSearchResult.AllAdaptersDisabled:
                {
                    errorInfo = this.ErrorMessages.Err031AllAdaptersDisabled;
                    break;
                }
                case DeviceSearchResult.DevicesNotFound:
                {
                    return;
                }
                default:
                {
                    // An enum value not listed here throws, and the catch in DeviceSearchFinished
                    // handles it.
                    throw new ArgumentOutOfRangeException("searchResult", "Встречен неизвестный ранее член перечисления DeviceSearchResult.");
                }
            }
            UIResponse uIResponse = new UIResponse(errorInfo);
            UIResponseEventArgs uIResponseEventArg = new UIResponseEventArgs(uIResponse);
            this.mSendResponse(this, uIResponseEventArg);
        }

        /// <summary>
        /// Shows non-cancellable progress text, marks a blocking action and asks the container's
        /// UpdateService to check for updates.
        /// </summary>
        private void ProcessUpdatesCheck()
        {
            this.BlockingActionStopCommand = null;
            this.BlockingActionProgressText = Localizable.UICheckingForUpdatesProgressText;
            this.IsBlockingActionInProgress = true;
            UpdateService updateService = ObjectFactory.GetInstance<UpdateService>();
            updateService.CheckForUpdates();
        }

        /// <summary>
        /// Any status other than NoUpdates sends the ProcessUpdates response and returns true, so
        /// the caller leaves the blocking flag on.
        /// </summary>
        private bool RaiseUIErrorIfUpdatesExist()
        {
            UpdateService updateService = ObjectFactory.GetInstance<UpdateService>();
            if (updateService.Status == UpdateServiceUpdateStatus.NoUpdates)
            {
                return false;
            }
            UIResponse uIResponse = new UIResponse(this.ErrorMessages.ProcessUpdates);
            UIResponseEventArgs uIResponseEventArg = new UIResponseEventArgs(uIResponse);
            this.mSendResponse(this, uIResponseEventArg);
            return true;
        }

        /// <summary>
        /// A null device is ignored; off the UI thread the removal is marshalled, because the cache
        /// change handler updates the UI-bound Devices.
        /// </summary>
        private void RemoveDeviceFromList(NetworkDevice aDeviceToRemove)
        {
            if (aDeviceToRemove == null)
            {
                return;
            }
            if (this.UIDispatcher.CheckAccess())
            {
                this.DeviceCacheDevices.Remove(aDeviceToRemove);
                return;
            }
            this.UIDispatcher.Invoke(DispatcherPriority.Send, new Action<NetworkDevice>((NetworkDevice aDevice) => this.DeviceCacheDevices.Remove(aDevice)), aDeviceToRemove);
        }

        /// <summary>
        /// For each removed cache item, drops the wrapper that holds the same NetworkDevice
        /// reference; items without a wrapper are skipped.
        /// </summary>
        private void RemoveDevices(IList aRemovedDevices)
        {
            if (aRemovedDevices == null)
            {
                return;
            }
            foreach (object aRemovedDevice in aRemovedDevices)
            {
                NetworkDevice networkDevice = aRemovedDevice as NetworkDevice;
                NetworkDeviceViewModel networkDeviceViewModel = this.Devices.FirstOrDefault<NetworkDeviceViewModel>((NetworkDeviceViewModel aNetworkDeviceViewModel) => aNetworkDeviceViewModel.NetworkDevice == networkDevice);
                if (networkDeviceViewModel == null)
                {
                    continue;
                }
                this.Devices.Remove(networkDeviceViewModel);
                if (this.SelectedDevice != networkDeviceViewModel)
                {
                    continue;
                }
                this.SelectedDevice = null;
            }
        }

        /// <summary>
        /// Opens the credentials popup prefilled with the selected device's current login and
        /// password, then applies the chosen action.
        /// </summary>
        private void RequestAccessCredentialsForSelectedDevice()
        {
            if (this.SelectedDevice == null || this.SelectedDevice.NetworkDevice == null)
            {
                return;
            }
            AccessCredentialsActionViewModel accessCredentialsActionViewModel = new AccessCredentialsActionViewModel()
            {
                Login = this.SelectedDevice.NetworkDevice.Login,
                Password = this.SelectedDevice.NetworkDevice.Password
            };
            IViewHostManager viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.OpenViewModelInPopupWindow(accessCredentialsActionViewModel, true);
            switch (accessCredentialsActionViewModel.Action)
            {
                case AccessCredentialsAction.None:
                {
                    break;
                }
                // New credentials trigger a one-device resolve as a blocking action with no
                // progress panel, and the update check and its announcement are re-armed for when
                // it finishes.
                case AccessCredentialsAction.Change:
                {
                    this.SelectedDevice.NetworkDevice.Login = accessCredentialsActionViewModel.Login;
                    this.SelectedDevice.NetworkDevice.Password = accessCredentialsActionViewModel.Password;
                    this.DevicesToResolveCount = 1;
                    this.IsBlockingActionInProgress = true;
                    this.ShowBlockingActionProgress = false;
                    this.ApplicationWorkflowData.DoUpdatesCheckAfterResolve = true;
                    this.ApplicationWorkflowData.IsNewVersionAnnouncementHasBeenShown = false;
                    this.ResolveDevice(this.SelectedDevice.NetworkDevice);
                    break;
                }
                // Removing from the cache also removes the wrapper, and clears the selection when
                // it was selected.
                case AccessCredentialsAction.Remove:
                {
                    this.DeviceCacheDevices.Remove(this.SelectedDevice.NetworkDevice);
                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Creates a resolver for one device, subscribing before the start so its completion is
        /// always observed; exceptions go to the core-layer policy.
        /// </summary>
        private void ResolveDevice(NetworkDevice aDeviceToResolve)
        {
            LoggerExtensions.WriteVerbose("ResolveDevice() called");
            try
            {
                DeviceResolver deviceResolver = new DeviceResolver(aDeviceToResolve);
                deviceResolver.ResolvingFinished += new EventHandler<DeviceResolvingEventArgs>(this.DeviceResolveFinished);
                deviceResolver.BeginAsyncDeviceResolving();
            }
            catch (Exception exception)
            {
                ExceptionHandlingPolicy.HandleCoreLayerException(exception);
            }
        }

        /// <summary>
        /// Starts a resolve batch. Example: 4 devices set DevicesToResolveCount to 4, and
        /// completion happens on the fourth callback.
        /// </summary>
        private void ResolveDevices(ICollection<NetworkDevice> aDevices)
        {
            this.IsBlockingActionInProgress = true;
            this.AlreadyResolvedDeviceCount = 0;
            this.DevicesToResolveCount = aDevices.Count;
            if (this.DevicesToResolveCount != 0)
            {
                // While an update check is pending, the progress becomes non-cancellable with
                // waiting text; otherwise the previous command and text stay.
                if (this.ApplicationWorkflowData.DoUpdatesCheckAfterResolve)
                {
                    this.BlockingActionStopCommand = null;
                    this.BlockingActionProgressText = Localizable.UIAwaitingAllResolvesCompleted;
                }
                foreach (NetworkDevice networkDevice in aDevices)
                {
                    this.ResolveDevice(networkDevice);
                }
                return;
            }
            // An empty collection finishes the batch at once, on the UI thread when called there.
            if (this.UIDispatcher.CheckAccess())
            {
                this.AllResolvesFinished();
                return;
            }
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Normal, new Action(this.AllResolvesFinished));
        }

        /// <summary>
        /// Starts a full network search as a cancellable blocking action with visible progress, and
        /// schedules an update check after the resolves.
        /// </summary>
        private void RevampAllDevices()
        {
            Logger.Write("Начат поиск устройств.");
            this.BlockingActionStopCommand = this.BlockingActionSearchStopCommand;
            this.BlockingActionProgressText = Localizable.UIDeviceSearchInProgress;
            this.IsBlockingActionInProgress = true;
            this.ShowBlockingActionProgress = true;
            this.ApplicationWorkflowData.DoUpdatesCheckAfterResolve = true;
            // Only the wrappers are cleared here; the cache itself is cleared when the search
            // finishes.
            this.Devices.Clear();
            try
            {
                this._currentSearcher = new DeviceSearcher();
                this._currentSearcher.DeviceSearchMode = DeviceSearchMode.Full;
                this._currentSearcher.SearchFinished += new EventHandler<DeviceSearchEventArgs>(this.DeviceSearchFinished);
                this._currentSearcher.BeginSearch(60000);
            }
            catch (Exception exception)
            {
                ExceptionHandlingPolicy.HandleCoreLayerException(exception);
            }
        }

        private void RevampAllDevicesCommandExecuted(RelayCommand aCommand)
        {
            Logger.Write("Запущена команда 'Выполнить повторный поиск устройств'.");
            this.RevampAllDevices();
            Logger.Write("Выполнение команды 'Выполнить повторный поиск устройств' завершено.");
        }

        /// <summary>
        /// Clears both blocking flags and detaches from the current searcher, so its SearchFinished
        /// no longer reaches this instance.
        /// </summary>
        private void StopSearchCommandExecuted(RelayCommand aCommand)
        {
            this.IsBlockingActionInProgress = false;
            this.ShowBlockingActionProgress = false;
            this._currentSearcher.SearchFinished -= new EventHandler<DeviceSearchEventArgs>(this.DeviceSearchFinished);
            this._currentSearcher = null;
        }

        /// <summary>
        /// Keeps the existing NetworkInterfaceId when no local interface matches the device's IP.
        /// </summary>
        private void TryUpdateDeviceNetworkInterface(NetworkDevice aDevice)
        {
            System.Net.NetworkInformation.NetworkInterface networkInfoForIP = NetworkUtils.GetNetworkInterfaceForIP(aDevice.IPAddress);
            if (networkInfoForIP != null)
            {
                aDevice.NetworkInterfaceId = networkInfoForIP.Id;
                return;
            }
        }

        private int AlreadyResolvedDeviceCount
        {
            get
            {
                return this.mAlreadyResolvedDeviceCount;
            }
            set
            {
                this.mAlreadyResolvedDeviceCount = value;
            }
        }

        /// <summary>
        /// Built once on first use; it can execute only while a blocking action is in progress.
        /// </summary>
        private RelayCommand BlockingActionSearchStopCommand
        {
            get
            {
                if (this.mBlockingActionSearchStopCommand != null)
                {
                    return this.mBlockingActionSearchStopCommand;
                }
                this.mBlockingActionSearchStopCommand = new RelayCommand(new Action<RelayCommand>(this.StopSearchCommandExecuted), (RelayCommand aCommand) => this.IsBlockingActionInProgress)
                {
                    Text = Localizable.UIStopSearchCommandText
                };
                return this.mBlockingActionSearchStopCommand;
            }
        }

        /// <summary>
        /// The setter also raises IsBlockingActionCancellable, because that property is derived
        /// from this one.
        /// </summary>
        public RelayCommand BlockingActionStopCommand
        {
            get
            {
                return this.mBlockingActionStopCommand;
            }
            private set
            {
                if (this.mBlockingActionStopCommand == value)
                {
                    return;
                }
                this.mBlockingActionStopCommand = value;
                this.OnPropertyValueChanged("BlockingActionStopCommand");
                this.OnPropertyValueChanged("IsBlockingActionCancellable");
            }
        }

        public string BlockingActionProgressText
        {
            get
            {
                return this.mBlockingActionProgressText;
            }
            set
            {
                if (this.mBlockingActionProgressText != value)
                {
                    this.mBlockingActionProgressText = value;
                    this.OnPropertyValueChanged("BlockingActionProgressText");
                }
            }
        }

        /// <summary>
        /// True whenever a stop command is set; ProcessUpdatesCheck and pending update checks set
        /// it to null.
        /// </summary>
        public bool IsBlockingActionCancellable
        {
            get
            {
                return !(this.BlockingActionStopCommand == null);
            }
        }

        /// <summary>
        /// Raises a change only on a real change; the commands' CanExecute predicates read this
        /// value.
        /// </summary>
        public bool IsBlockingActionInProgress
        {
            get
            {
                return this.mIsBlockingActionInProgress;
            }
            set
            {
                if (this.mIsBlockingActionInProgress == value)
                {
                    return;
                }
                this.mIsBlockingActionInProgress = value;
                this.OnPropertyValueChanged("IsBlockingActionInProgress");
            }
        }

        /// <summary>
        /// Built lazily once; it is enabled only while no blocking action runs.
        /// </summary>
        public ICommand AddDeviceByIPAddressCommand
        {
            get
            {
                if (this.mAddDeviceByIPAddressCommand != null)
                {
                    return this.mAddDeviceByIPAddressCommand;
                }
                this.mAddDeviceByIPAddressCommand = new RelayCommand(new Action<RelayCommand>(this.AddDeviceByIPAddressCommandExecuted), (RelayCommand aCommand) => !this.IsBlockingActionInProgress)
                {
                    Text = Localizable.UIAddDeviceByIPAddressCommandText,
                    Description = Localizable.UIAddDeviceByIPAddressCommandDescription
                };
                return this.mAddDeviceByIPAddressCommand;
            }
        }

        public int ErrorNumber
        {
            get
            {
                return this.mErrorNumber;
            }
            set
            {
                this.mErrorNumber = value;
            }
        }

        /// <summary>
        /// Built on first access and filled by GetCommands.
        /// </summary>
        public CommandCollection Commands
        {
            get
            {
                if (this.mCommands == null)
                {
                    this.mCommands = new CommandCollection();
                    this.GetCommands(this.mCommands);
                }
                return this.mCommands;
            }
        }

        /// <summary>
        /// Created on first access, so it is never null.
        /// </summary>
        public ObservableCollection<NetworkDeviceViewModel> Devices
        {
            get
            {
                return this.mDevices ?? (this.mDevices = new ObservableCollection<NetworkDeviceViewModel>());
            }
        }

        /// <summary>
        /// The selection is stored in ApplicationWorkflowData rather than in this object, so it is
        /// held in that shared workflow data.
        /// </summary>
        private NetworkDevice DeviceToConfigure
        {
            get
            {
                return this.ApplicationWorkflowData.DeviceToConfigure;
            }
            set
            {
                this.ApplicationWorkflowData.DeviceToConfigure = value;
            }
        }

        private ObservableCollection<NetworkDevice> DeviceCacheDevices
        {
            get
            {
                return this.DeviceCache.Devices;
            }
        }

        /// <summary>
        /// Fetched from the StructureMap container on first use and kept afterwards.
        /// </summary>
        private IDeviceCache DeviceCache
        {
            get
            {
                return this.mDeviceCache ?? (this.mDeviceCache = ObjectFactory.GetInstance<IDeviceCache>());
            }
        }

        public UpdatingScenarioErrorAndInfoMessages ErrorMessages
        {
            get
            {
                return this.mCommonErrorMessages ?? (this.mCommonErrorMessages = new UpdatingScenarioErrorAndInfoMessages());
            }
        }

        protected bool IsActive
        {
            get
            {
                return this.mIsActive;
            }
            private set
            {
                this.mIsActive = value;
            }
        }

        public bool ShowBlockingActionProgress
        {
            get
            {
                return this.mShowBlockingActionProgress;
            }
            set
            {
                if (this.mShowBlockingActionProgress == value)
                {
                    return;
                }
                this.mShowBlockingActionProgress = value;
                this.OnPropertyValueChanged("ShowBlockingActionProgress");
            }
        }

        /// <summary>
        /// The getter finds the wrapper whose NetworkDevice is DeviceToConfigure by reference, and
        /// returns null when no wrapper matches. The setter stores the device and reacts to its
        /// resolving result.
        /// </summary>
        [ViewModelValidationProperty]
        public NetworkDeviceViewModel SelectedDevice
        {
            get
            {
                NetworkDevice lNetworkDevice = this.DeviceToConfigure;
                IEnumerable<NetworkDeviceViewModel> devices = this.Devices;
                return devices.FirstOrDefault<NetworkDeviceViewModel>((NetworkDeviceViewModel aModel) => aModel.NetworkDevice == lNetworkDevice);
            }
            set
            {
                if (value == null)
                {
                    this.DeviceToConfigure = null;
                    this.OnPropertyValueChanged("SelectedDevice");
                    return;
                }
                this.DeviceToConfigure = value.NetworkDevice;
                // Wrong credentials open the credentials popup, then the deferred deselect clears
                // the selection after this setter finishes.
                if (this.DeviceToConfigure != null && this.DeviceToConfigure.ResolvingResult == DeviceResolvingResult.IncorrectCredentials)
                {
                    this.RequestAccessCredentialsForSelectedDevice();
                    this.DeselectCurrentDevice();
                }
                else if (this.DeviceToConfigure != null && this.DeviceToConfigure.ResolvingResult == DeviceResolvingResult.Resolved)
                {
                    // Selecting a resolved device sends "NEXT" at once; devices with any other
                    // result are only stored.
                    UIResponse uIResponse = new UIResponse("NEXT");
                    UIResponseEventArgs uIResponseEventArg = new UIResponseEventArgs(uIResponse);
                    this.mSendResponse(this, uIResponseEventArg);
                }
                this.OnPropertyValueChanged("SelectedDevice");
            }
        }

        private ApplicationWorkflowData ApplicationWorkflowData
        {
            get
            {
                return this.mApplicationWorkflowData;
            }
            set
            {
                this.mApplicationWorkflowData = value;
            }
        }

        public ICommand RevampAllDevicesCommand
        {
            get
            {
                if (this.mRevampAllDevicesCommand != null)
                {
                    return this.mRevampAllDevicesCommand;
                }
                this.mRevampAllDevicesCommand = new RelayCommand(new Action<RelayCommand>(this.RevampAllDevicesCommandExecuted), (RelayCommand aCommand) => !this.IsBlockingActionInProgress)
                {
                    Text = Localizable.RetryDeviceSearch,
                    Description = Localizable.UIDeviceSelectorViewModelRevampAllDevicesCommandDescription
                };
                return this.mRevampAllDevicesCommand;
            }
        }

        private Dispatcher UIDispatcher
        {
            get
            {
                return this.mUIDispatcher;
            }
            set
            {
                this.mUIDispatcher = value;
            }
        }

        private int DevicesToResolveCount
        {
            get
            {
                return this.mDevicesToResolveCount;
            }
            set
            {
                this.mDevicesToResolveCount = value;
            }
        }

        /// <summary>
        /// Returns false for every command name.
        /// </summary>
        public override bool IsCommandVisible(string aCommand)
        {
            return false;
        }

        /// <summary>
        /// Only "NEXT" matters; after it, later batch completions no longer clear the selection.
        /// </summary>
        public void NotifyUICommandExecuted(string aUICommand)
        {
            if (aUICommand != "NEXT")
            {
                return;
            }
            this.IsActive = false;
        }

        /// <summary>
        /// Clears the selection after base initialisation, so validation starts with no device
        /// chosen.
        /// </summary>
        protected override void OnViewModelInitialized()
        {
            base.OnViewModelInitialized();
            this.SelectedDevice = null;
        }

        /// <summary>
        /// Checks SelectedDevice in order: none chosen, then not resolved, then no DeviceInfo.
        /// Example: a resolved device whose DeviceInfo is null gets the not-supported message.
        /// </summary>
        protected override string OnValidateProperty(string aPropertyName)
        {
            string errorMessage = base.OnValidateProperty(aPropertyName);
            if (aPropertyName == "SelectedDevice")
            {
                if (this.SelectedDevice == null)
                {
                    errorMessage = Localizable.UIDeviceSelectorViewModelDeviceNotSelectedError;
                }
                else if (this.SelectedDevice.ResolvingResult != DeviceResolvingResult.Resolved)
                {
                    errorMessage = Localizable.UIDeviceSelectorViewModelDeviceNotResolvedError;
                }
                else if (this.SelectedDevice.NetworkDevice.DeviceInfo == null)
                {
                    errorMessage = Localizable.UIDeviceSelectorViewModelDeviceNotSupportedError;
                }
            }
            return errorMessage;
        }

        /// <summary>
        /// Add and remove are synchronized on the instance and combine or remove delegates on
        /// mSendResponse.
        /// </summary>
        public event EventHandler<UIResponseEventArgs> SendResponse
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mSendResponse = (EventHandler<UIResponseEventArgs>)Delegate.Combine(this.mSendResponse, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mSendResponse = (EventHandler<UIResponseEventArgs>)Delegate.Remove(this.mSendResponse, value);
            }
        }
    }
}
