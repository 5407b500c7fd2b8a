/*
 * Drives a firmware update over FTP for DeviceToConfigure. PrepareFilesToUpload checks that
 * NewFirmwareVersion exists in the files manager, unpacks it into a new temp folder and picks at
 * most one .bin and one .rom file, mapping each full path to the remote name ras or rom-0.
 * PrepareDeviceForUpdate may run a telnet prepare command, and ReResolveDeviceAfterFirmwareInstall
 * blocks until an asynchronous device resolve reports back through an AutoResetEvent.
 * CleanUpDirectory and Close release the temp folder and the telnet connection; the folder path
 * exists only after PrepareFilesToUpload has set it.
 */
using StructureMap;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.Services.Packaging;
using Ixtanix.IxleLix.Domain.Services.FirmwareUpdating;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.DeviceResolve;
using Ixtanix.IxleLix.Domain.Model.Infos;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using System.Security.Cryptography;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.FirmwareUpdateThroughFTP
{
	public class FirmwareUpdateThroughFTPScenarioModel : ConfigurationScenarioModelBase
	{
		/// <summary>
		/// Name of the base-part parameter that overrides the FTP port returned by
		/// GetPortForCheckDeviceAvailability.
		/// </summary>
		private const string UpdateFtpPortParameterName = "UpdateFtpPort";
		/// <summary>
		/// The command runs only when the device's command factory defines a command under this
		/// name.
		/// </summary>
		private const string PrepareCommandName = "PrepareDeviceForUpdate";
		private const string RasExtension = ".bin";
		private const string RomExtension = ".rom";
		/// <summary>
		/// RasFileName and RomFileName are the values stored against the unpacked paths in the
		/// upload dictionaries.
		/// </summary>
		private const string RasFileName = "ras";
		private const string RomFileName = "rom-0";
		private bool mUpdateFirmware;
		public bool UpdateFirmware
		{
			get { return mUpdateFirmware; }
			set { mUpdateFirmware = value; }
		}

		private IFirmwareVersion mNewFirmwareVersion;
		public IFirmwareVersion NewFirmwareVersion
		{
			get { return mNewFirmwareVersion; }
			set 
			{
			    // A version without a checksum is rejected before it is stored, so the previous
			    // value stays in place.
			    if (string.IsNullOrEmpty(value.FileChecksum))
			    {
                    throw new InvalidOperationException("FileChecksum is null or empty");
			    }

				mNewFirmwareVersion = value;
			}
		}

		private string mFirmwaresInstallDir;
		public string FirmwaresInstallDir
		{
			get { return mFirmwaresInstallDir; }
			set { mFirmwaresInstallDir = value; }
		}

		/// <summary>
		/// Resolved from the StructureMap container on every read, not cached.
		/// </summary>
		public FirmwareVersionFilesManager FirmwareVersionFilesManager
		{
			get
			{
				return GetFirmwareVersionFilesManager();
			}
		}

		private Dictionary<string, string> mRasFilesToUpload;
		/// <summary>
		/// Keys are unpacked local paths and values are the remote file name. It is null until
		/// PrepareFilesToUpload runs and then holds zero or one entry.
		/// </summary>
		public Dictionary<string, string> RasFilesToUpload
		{
			get { return mRasFilesToUpload; }
			private set { mRasFilesToUpload = value; }
		}

		private Dictionary<string, string> mRomFilesToUpload;
		public Dictionary<string, string> RomFilesToUpload
		{
			get { return mRomFilesToUpload; }
			private set { mRomFilesToUpload = value; }
		}

		private FirmwareUpdateErrorAndInfoMessages mErrorAndInfoMessages;
		public FirmwareUpdateErrorAndInfoMessages ErrorAndInfoMessages
		{
			get { return mErrorAndInfoMessages; }
			private set { mErrorAndInfoMessages = value; }
		}

		#region .ctor Initalization
        /// <summary>
        /// Starts unsignaled. OnResolvingFinished sets it to release the wait in
        /// ReResolveDeviceAfterFirmwareInstall, and as an auto-reset event it returns to unsignaled
        /// after releasing that wait.
        /// </summary>
        readonly AutoResetEvent mResolverSyncEvent = new AutoResetEvent(false);

		public FirmwareUpdateThroughFTPScenarioModel()
		{
			UpdateFirmware = true;
			ErrorAndInfoMessages = new FirmwareUpdateErrorAndInfoMessages();
		}
		#endregion 

		public void PrepareFilesToUpload()
		{
			IFirmwareVersion newFirmwareVersion = NewFirmwareVersion;

            if (NewFirmwareVersion == null)
            {
                throw new InvalidOperationException("NewFirmwareVersion is not set");
            }

			var firmwareVersionFilesManager = FirmwareVersionFilesManager;
			if (firmwareVersionFilesManager == null)
			{
				throw new DomainException("Can not get FirmwareVersionFilesManager");
			}

			if (!firmwareVersionFilesManager.IsFirmwareVersionExists(newFirmwareVersion))
			{
                throw new FirmwareUpdateThroughFTPException("Firmware version not exist");
			}
			
			// firmware version exists
			string directoryForUnpackingUpdatingFiles = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			// The path is stored before the folder is created and filled, so CleanUpDirectory can
			// remove it even when unpacking later fails.
			TempFirmwaresUnpackFolderPath = directoryForUnpackingUpdatingFiles;
			Directory.CreateDirectory(directoryForUnpackingUpdatingFiles);
			List<string> unpackedFilesFullPaths;
			try
			{
				unpackedFilesFullPaths = firmwareVersionFilesManager.UnpackFirmwareVersionFilesTo(newFirmwareVersion, directoryForUnpackingUpdatingFiles);
			}
			catch (FirmwareVersionFilesManagerException ex)
			{
				// The manager's failure is logged, then rethrown as the scenario's own exception
				// type with the original as its inner exception.
				Ixtanix.IxleLix.Domain.Services.ExceptionHandling.ExceptionHandlingPolicy.LogException(ex);
                throw new FirmwareUpdateThroughFTPException("Can not unpack firmware files", ex);
			}

			if (unpackedFilesFullPaths == null || unpackedFilesFullPaths.Count == 0)
			{
                throw new FirmwareUpdateThroughFTPException("No firmware unpacked files to install");
			}

			// every firmware may contain at most 1 ras (firmware) file and 1 rom file
			string firmwareFileFullPath = null;
			string romFileFullPath = null;
			// Files with other extensions are ignored. Extension matching ignores case, so
			// FIRMWARE.BIN counts as a ras file, and a second file of either kind aborts the whole
			// preparation.
			foreach (string fileFullPath in unpackedFilesFullPaths)
			{
				if (string.Compare(Path.GetExtension(fileFullPath), RasExtension, StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (firmwareFileFullPath != null)
					{
                        Trace.WriteLine("Invalid state: firmware version '" + newFirmwareVersion.Name + "'contains 2 ras files.");
                        throw new FirmwareUpdateThroughFTPException("Invalid state: firmware version '" + newFirmwareVersion.Name + "'contains 2 ras files.");
				    }
					firmwareFileFullPath = fileFullPath;
				}
				else if (string.Compare(Path.GetExtension(fileFullPath), RomExtension, StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (romFileFullPath != null)
					{
                        Trace.WriteLine("Invalid state: firmware version '" + newFirmwareVersion.Name + "'contains 2 rom files.");
                        throw new FirmwareUpdateThroughFTPException("Invalid state: firmware version '" + newFirmwareVersion.Name + "'contains 2 rom files.");
				    }
					romFileFullPath = fileFullPath;
				}
			}

			// assign ras files to upload
			RasFilesToUpload = new Dictionary<string, string>();
			// Both dictionaries are replaced on every call. A version with only a .rom file leaves
			// RasFilesToUpload empty rather than null.
			if (firmwareFileFullPath != null)
			{
                RasFilesToUpload.Add(firmwareFileFullPath, RasFileName);
            }

			// assign rom files to upload
			RomFilesToUpload = new Dictionary<string, string>();
			if (romFileFullPath != null)
			{
                RomFilesToUpload.Add(romFileFullPath, RomFileName);
            }
		}

		public void PrepareDeviceForUpdate()
		{
			// Devices whose command set lacks the prepare command are left untouched, and no
			// telnet connection is opened for them.
			if (DeviceCommandFactory.Commands.Contains(PrepareCommandName))
			{
				// Create Prepare Command
				var prepareCommand = DeviceCommandFactory.CreateCommand(PrepareCommandName) as ITelnetCommand;

				// Host, login and password come from DeviceToConfigure and are set before Connect.
				// Connect is called before Execute so the command runs over an open session.
				TelnetClient.HostIP = DeviceToConfigure.IPAddress.ToString();
				TelnetClient.Login = DeviceToConfigure.Login;
				TelnetClient.Password = DeviceToConfigure.Password;
				prepareCommand.TelnetClient = TelnetClient;

				//Initialize Telnet Connection
				TelnetClient.Connect();

				prepareCommand.Execute();
			}
		}

		private string mTempFirmwaresUnpackFolderPath;
		private string TempFirmwaresUnpackFolderPath
		{
			get { return mTempFirmwaresUnpackFolderPath; }
			set { mTempFirmwaresUnpackFolderPath = value; }
		}

		/// <summary>
		/// Static, so it needs no model instance; the FirmwareVersionFilesManager property
		/// delegates here.
		/// </summary>
		static public FirmwareVersionFilesManager GetFirmwareVersionFilesManager()
		{
			return ObjectFactory.GetInstance<FirmwareVersionFilesManager>();
		}
        
        private DeviceResolver mResolver;
        private DeviceResolvingEventArgs mResolverResult;


        public void ReResolveDeviceAfterFirmwareInstall()
        {
            // A new resolver is created for each call and subscribed before
            // BeginAsyncDeviceResolving, so the finish event cannot be missed.
            mResolver = new DeviceResolver(DeviceToConfigure);
            mResolver.ResolvingFinished += OnResolvingFinished;
            mResolver.BeginAsyncDeviceResolving();

            // Waits at most ten minutes. If OnResolvingFinished has stored no result,
            // mResolverResult is null and a timeout exception is thrown; any result other than
            // Resolved is thrown with the resolver's exception attached.
            mResolverSyncEvent.WaitOne(new TimeSpan(0, 10, 0));
            if (mResolverResult == null)
            {
                throw new FirmwareUpdateThroughFTPException("Can not resolve device: timeout");
            }

            if (mResolverResult.Result != DeviceResolvingResult.Resolved)
            {
                throw new FirmwareUpdateThroughFTPException(string.Format("Can not resolve device. Resolve result: {0} ", mResolverResult.Result), mResolverResult.Exception);
            }
        }

        private void OnResolvingFinished(object aSender, DeviceResolvingEventArgs aEventArgs)
        {
            // Unsubscribes and drops the resolver, and stores the result before Set so the waiting
            // thread can read it once released.
            mResolver.ResolvingFinished -= OnResolvingFinished;
            mResolverResult = aEventArgs;
            mResolver = null;
            mResolverSyncEvent.Set();
        }

		public void CleanUpDirectory()
		{
			try
			{
				// Deletes the folder and everything in it. IO, access and security failures are
				// swallowed, so these errors do not reach the caller.
				Directory.Delete(TempFirmwaresUnpackFolderPath, true /* recursive*/);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			catch (System.Security.SecurityException)
			{
			}
		}

		public void Close()
		{
			// Disconnects only when the connection is alive, so it can follow a run where
			// PrepareDeviceForUpdate skipped Connect.
			if (TelnetClient.IsConnectionAlive)
				TelnetClient.Disconnect();
		}

		public int GetPortForCheckDeviceAvailability()
		{
			// 21 is used when the device's base part has no UpdateFtpPort parameter; a value such
			// as "2121" replaces it.
			int result = 21;//default

			IBasePart basePart = DeviceToConfigure.FirmwareInfo.GetDevicePart<IBasePart>();
			IDevicePartParameter parameterFTP = basePart.DevicePartParameters.FirstOrDefault(aParameter => aParameter.Name == UpdateFtpPortParameterName);
			if (parameterFTP != null)
			{
				int.TryParse(parameterFTP.Value, out result);
			}

			return result;
		}
	}
}
