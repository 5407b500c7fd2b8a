/*
 * Uploads a set of local files to a network device over FTP and completes with Successful or
 * Failed. BeginExecution runs UploadFiles through ExecuteWithExceptionNotification. UploadFiles
 * reads the FTP port from the device's base-part parameters and builds one ftp URI with the device
 * address and credentials. It then sends each file over its own client connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.FirmwareUpdateThroughFTP
{
  /// <summary>
  /// Процедура состояния загрузки файлов с локального хоста на устройство по протоколу FTP.
  /// </summary>
  [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
  public class UploadFilesToDeviceThroughFTP : StateRoutineBase
  {
    /// <summary>
    /// Name of the base-part parameter that overrides the default FTP port 21.
    /// </summary>
    private const string UpdateFtpPortParameterName = "UpdateFtpPort";

    private Dictionary<string, string> filesToUpload;
    private NetworkDevice targetFTPDevice;

    /// <summary>
    /// Записи о файлах, которые необходимо загрузить на устройство.
    /// Ключ записи - путь к файлу на локальном хосте.
    /// Значение записи - имя файла на устройстве.
    /// </summary>
    public Dictionary<string, string> FilesToUpload
    {
      private get { return filesToUpload; }
      set { filesToUpload = value; }
    }

    /// <summary>
    /// Устройство, на которое будут отправлены файлы по протоколу FTP.
    /// </summary>
    public NetworkDevice TargetFTPDevice
    {
      private get { return targetFTPDevice; }
      set { targetFTPDevice = value; }
    }

    #region Overrides of StateRoutineBase

    public override void BeginExecution()
    {
      ExecuteWithExceptionNotification(UploadFiles);
    }

    private void UploadFiles()
    {
      // Null is treated as a missing setting and throws, while an empty dictionary is a valid
      // no-op.
      if(FilesToUpload == null)
      {
        throw new InvalidOperationException("FilesToUpload is not set");
      }

      if(FilesToUpload.Count == 0)
      {
        // Completes successfully without reading TargetFTPDevice or opening any connection.
        NotifyCompleted(StateRoutineCommonResultEnum.Successful);
        return;
      }

      int port = 21;
      IBasePart basePart = TargetFTPDevice.FirmwareInfo.GetDevicePart<IBasePart>();
      IDevicePartParameter updateFtpPortParameter = basePart.DevicePartParameters.FirstOrDefault(aParameter => aParameter.Name == UpdateFtpPortParameterName);
      if (updateFtpPortParameter != null)
      {
        // int.TryParse writes 0 to port when the value does not parse, so an unparsable parameter
        // yields port 0 rather than 21; a value of "2121" gives port 2121.
        int.TryParse(updateFtpPortParameter.Value, out port);
      }
      var uriBuilder = new UriBuilder("ftp", TargetFTPDevice.IPAddress.ToString(), port) { UserName = TargetFTPDevice.Login, Password = TargetFTPDevice.Password };

      // Each pair maps a local path (Key) to the file name on the device (Value), and a fresh
      // client is connected for each file.
      foreach (KeyValuePair<string, string> uploadFile in FilesToUpload)
      {
        DeviceFtpClient ftpClient = new DeviceFtpClient(uriBuilder.Uri);
        try
        {
          ftpClient.Connect();
          ftpClient.UploadFile(uploadFile.Key, uploadFile.Value);
        }
        catch (DeviceFtpClientException exception)
        {
          ExceptionHandlingPolicy.LogException(exception);
          Trace.WriteLine(string.Format("Не удалось загрузить на устройство файл: '{0}' под именем на устройстве '{1}'", uploadFile.Key, uploadFile.Value));
          NotifyCompleted(StateRoutineCommonResultEnum.Failed);
          return;
        }
        finally
        {
          ftpClient.Disconnect();
          ftpClient.Dispose();
        }
      }

      NotifyCompleted(StateRoutineCommonResultEnum.Successful);
    }

    #endregion
  }
}
