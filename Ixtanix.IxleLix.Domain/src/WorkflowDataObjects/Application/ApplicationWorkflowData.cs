/*
 * Holds the application-level state that a workflow carries between steps: the device to
 * configure, the workflow type to run, flags for the update announcement and the post-resolve
 * update check, error info and a message set. Services come from the StructureMap container on
 * each access instead of being stored. DefaultDeviceTelnetTimeout and IsDeviceToConfigureSupported
 * dereference the device, so DeviceToConfigure must be set before they are called. The
 * downloadable-version check accepts a null device.
 */
using System;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.Infos;
using Ixtanix.IxleLix.Domain.Services.Statistics;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database;
using Ixtanix.IxleLix.Domain.Services.Updating;
using StructureMap;
using Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application
{
	public class ApplicationWorkflowData : ConfigurationScenarioModelBase, IWorkflowData
	{
		#region Private members

		private NetworkDevice mDeviceToConfigure;
		private Type mConfigurationWorkflowType;
		private Boolean mIsNewVersionAnnouncementHasBeenShown;
		private Boolean mDoUpdatesCheckAfterResolve;
		private ApplicationWorkflowErrorAndInfoMessages mErrorAndInfoMessages;
		private ErrorInfo mErrorInfo;

		#endregion

		#region Overrides of ConfigurationScenarioModelBase

		public override NetworkDevice DeviceToConfigure
		{
			get { return this.mDeviceToConfigure; }
			set { this.mDeviceToConfigure = value; }
		}

		#endregion

		#region IWorkflowData implementation

		public Type ConfigurationWorkflowType
		{
			get { return this.mConfigurationWorkflowType; }
			set { this.mConfigurationWorkflowType = value; }
		}

		public Boolean IsNewVersionAnnouncementHasBeenShown
		{
			get { return this.mIsNewVersionAnnouncementHasBeenShown; }
			set { this.mIsNewVersionAnnouncementHasBeenShown = value; }
		}

		public Boolean DoUpdatesCheckAfterResolve
		{
			get { return this.mDoUpdatesCheckAfterResolve; }
			set { this.mDoUpdatesCheckAfterResolve = value; }
		}

		/// <summary>
		/// Resolved from the StructureMap container on every read; this object never stores it.
		/// </summary>
		public UpdateService UpdateService
		{
			get
			{
				return ObjectFactory.GetInstance<UpdateService>();
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Reads DefaultTelnetTimeoutInSeconds from the device's base part and returns the parsed
		/// integer. A missing, empty or non-numeric value gives -1, so "30" yields 30 and "abc"
		/// yields -1. Negative text such as "-5" parses and is returned unchanged, so callers that
		/// treat -1 as "no value" will accept other negative numbers too.
		/// </summary>
		public Int32 DefaultDeviceTelnetTimeout
		{
			get
			{
				Int32 resultValue = -1;

				BasePart basePart = this.DeviceToConfigure.FirmwareInfo.GetDevicePart<BasePart>();
				String stringValue = basePart["DefaultTelnetTimeoutInSeconds"];

				if (String.IsNullOrEmpty(stringValue))
					return -1;

				if (!Int32.TryParse(stringValue, out resultValue))
					return -1;

				return resultValue;
			}
		}

		public ApplicationWorkflowErrorAndInfoMessages ErrorAndInfoMessages
		{
			get { return this.mErrorAndInfoMessages; }
			private set { this.mErrorAndInfoMessages = value; }
		}

		#endregion

		#region Class specific constructors

		public ApplicationWorkflowData()
		{
			// The post-resolve update check is on by default until a caller turns it off. The
			// message set is created here, and its setter is private, so ErrorAndInfoMessages is
			// never null after construction.
			this.DoUpdatesCheckAfterResolve = true;
			this.ErrorAndInfoMessages = new ApplicationWorkflowErrorAndInfoMessages();
		}

		#endregion

		#region IWorkflowData Members

		public ErrorInfo ErrorInfo
		{
			get { return this.mErrorInfo; }
			set { this.mErrorInfo = value; }
		}

		#endregion

		#region Public members

		public Boolean IsDeviceToConfigureSupported()
		{
			// Any support mode other than NotSupported counts as supported. A null device throws
			// here.
			Boolean isExisted = this.DeviceToConfigure.SupportMode != NetworkDeviceSupportMode.NotSupported;

			return isExisted;
		}

		public Boolean IsDeviceToConfigureSupportedInNewDownloadableVersion()
		{
			Boolean isExisted = false;

			// A null device or an empty model skips the lookup and returns false.
			String deviceProductModel = this.DeviceToConfigure != null ? this.DeviceToConfigure.ProductModel : null;
			if (!String.IsNullOrEmpty(deviceProductModel))
			{
				ISoftwareComponentsVersionRepository updateServerRepository =
					ObjectFactory.GetInstance<ISoftwareComponentsVersionRepository>();
				// The result is true when the repository returns any latest firmware for this
				// product model, and false when the lookup returns null.
				IFirmwareVersion latestFirmware =
					updateServerRepository.GetLatestFirmwareVersionForDevice(deviceProductModel);

				isExisted = latestFirmware != null;
			}

			return isExisted;
		}

		#endregion
	}
}
