/*
 * Wraps a NetworkDevice for the WPF interface, passing its display name, description, resolving
 * result and IP address straight through and holding an image built from its image file. The
 * constructor rejects null, loads the image, then subscribes to the device's PropertyChanged. A
 * change to one of the four mirrored properties is raised again under the same name, and a change
 * to ImageFile reloads the image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain;
using Ixtanix.IxleLix.Domain.DeviceResolve;
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection {
  public class NetworkDeviceViewModel : ViewModelBase {
	/// <summary>
	/// These strings are forwarded unchanged, so each must match both the device's property name
	/// and this class's property name.
	/// </summary>
	private static readonly ICollection<string> DuplicatedParentProperties = new[] {
		"DisplayName", "Description", "ResolvingResult", "IPAddress"
	};
	private ImageSource mImage;
	private NetworkDevice mNetworkDevice;

	public NetworkDeviceViewModel(NetworkDevice aNetworkDevice) {
	  if (aNetworkDevice == null)
		throw new ArgumentNullException("aNetworkDevice");
	  NetworkDevice = aNetworkDevice;
	  LoadImage();
	  NetworkDevice.PropertyChanged += NetworkDevicePropertyChanged;
	}

	public override string DisplayName {
	  get { return NetworkDevice.DisplayName; }
	}

	public string Description {
	  get { return NetworkDevice.Description; }
	}

	public ImageSource Image {
	  get { return mImage; }
	  private set {
		// Assigning the same instance, such as null again while ImageFile stays null, raises no
		// notification.
		if (mImage == value) return;
		mImage = value;
		OnPropertyValueChanged("Image");
	  }
	}

	public DeviceResolvingResult ResolvingResult {
	  get { return NetworkDevice.ResolvingResult; }
	}

	public IPAddress IPAddress {
	  get { return NetworkDevice.IPAddress; }
	}

	public NetworkDevice NetworkDevice { get => mNetworkDevice; private set => mNetworkDevice = value; }

	private void NetworkDevicePropertyChanged(object aSender, PropertyChangedEventArgs aEventArgs) {
	  if (DuplicatedParentProperties.Contains(aEventArgs.PropertyName))
	    OnPropertyValueChanged(aEventArgs.PropertyName);
	  else if (aEventArgs.PropertyName == "ImageFile")
		LoadImage();
	}

	private void LoadImage() {
	  var dispatcher = Application.Current.Dispatcher;
	  // The device may raise PropertyChanged on any thread, so off the UI thread this method calls
	  // itself again through Invoke and waits for it.
	  if (!dispatcher.CheckAccess()) {
		dispatcher.Invoke(DispatcherPriority.Normal, new Action(LoadImage));
		return;
	  }
	  // A null ImageFile clears the image.
	  Image = NetworkDevice.ImageFile != null ? new ImageSourceCreator().CreateFromDataFile(NetworkDevice.ImageFile) : null;
	}
  }
}
