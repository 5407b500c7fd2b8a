/*
 * Writes a Wi-Fi hot spot configuration to a device using one telnet command chosen by the hot
 * spot mode, and reports success or failure through a progress item and NotifyCompleted.
 * PrepareProgressItems creates the item, StartProgress turns off cancelling, and DoWorkload builds
 * the command in GetCommand and runs it. Every exception raised in DoWorkload ends as
 * FailedWithError.
 */
using System;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;


namespace Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot
{
  public class ConfigureWiFiHotSpotStateRoutine : AsyncDeviceOperationStateRoutine
  {
    /// <summary>
    /// Names ending in ParameterName are keys set on the command. Names ending in CommandName are
    /// looked up in CommandFactory. The configuration parameter name appears only in the
    /// missing-configuration message.
    /// </summary>
    private const string cAccessKeyParameterName = "AccessKey";
    private const string cChannelParameterName = "Channel";
    private const string cConfigureInactiveHotSpotModeCommandName = "ConfigureInactiveHotSpotMode";
    private const string cConfigureOpenHotSpotModeCommandName = "ConfigureOpenHotSpotMode";
    private const string cConfigureWep128HotSpotModeCommandName = "ConfigureWep128HotSpotMode";
    private const string cConfigureWpa2PskHotSpotModeCommandName = "ConfigureWpa2PskHotSpotMode";
    private const string cConfigureWpaPskHotSpotModeCommandName = "ConfigureWpaPskHotSpotMode";
    private const string cHotSpotNameParameterName = "HotSpotName";
    private const string cWiFiHotSpotConfigurationParameterName = "WiFiHotSpotConfiguration";


    /// <summary>
    /// Must be set before DoWorkload runs; a null value ends the routine as FailedWithError.
    /// </summary>
    public WiFiHotSpotConfiguration WiFiHotSpotConfiguration { get; set; }


    protected override void PrepareProgressItems()
    {
      // ProgressItem is created here, and DoWorkload later sets its status on both the success and
      // the failure path.
      ProgressItem = new ProgressItem { Text = Localizable.SavingWiFiHotSpotConfiguration, Status = ProgressItemStatusEnum.Executing };
      if (Progress != null)
        Progress.ProgressItems.Add(ProgressItem);
    }


    /// <summary>
    /// Cancelling is switched off on the shared Progress when one is attached; without one, nothing
    /// happens.
    /// </summary>
    protected override void StartProgress()
    {
      if (Progress != null)
        Progress.CanCancel = false;
    }


    /// <summary>
    /// The bare catch turns every exception into FailedWithError, including the
    /// missing-configuration and unsupported-mode cases. The exception itself is neither logged nor
    /// passed on.
    /// </summary>
    protected override void DoWorkload()
    {
      try
      {
        // The exception thrown here goes straight to the catch below, so its message is discarded.
        if (WiFiHotSpotConfiguration == null)
          throw new NullReferenceException(string.Format(Localizable.RequiredParameterOfStateRoutineIsNotSpecified, cWiFiHotSpotConfigurationParameterName));

        var command = GetCommand();
        command.TelnetClient = TelnetClient;
        command.Execute();
        ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
        NotifyCompleted(StateRoutineResult.Success);
      }
      catch
      {
        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        NotifyCompleted(StateRoutineResult.FailedWithError);
      }

    }


    private ITelnetCommand GetCommand()
    {
      ITelnetCommand command = null;

      switch (WiFiHotSpotConfiguration.HotSpotMode)
      {
        case HotSpotMode.Inactive:
          // The as cast gives null when the factory returns something that is not an
          // ITelnetCommand, and that null raises a DeviceCommandingException naming the command.
          command = CommandFactory.CreateCommand(cConfigureInactiveHotSpotModeCommandName) as ITelnetCommand;

          if (command == null)
            throw new DeviceCommandingException(string.Format(Localizable.CannotFindCommand, cConfigureInactiveHotSpotModeCommandName));
          break;
        // Open mode sends the name and the channel. The WEP-128, WPA-PSK and WPA2-PSK cases add
        // the access key, and inactive mode sends no parameters at all.
        case HotSpotMode.Open:
          command = CommandFactory.CreateCommand(cConfigureOpenHotSpotModeCommandName) as ITelnetCommand;

          if (command == null)
            throw new DeviceCommandingException(string.Format(Localizable.CannotFindCommand, cConfigureOpenHotSpotModeCommandName));

          command[cHotSpotNameParameterName] = WiFiHotSpotConfiguration.HotSpotName;
          command[cChannelParameterName] = WiFiHotSpotConfiguration.Channel.ToString();
          break;
        case HotSpotMode.Wep128:
          command = CommandFactory.CreateCommand(cConfigureWep128HotSpotModeCommandName) as ITelnetCommand;

          if (command == null)
            throw new DeviceCommandingException(string.Format(Localizable.CannotFindCommand, cConfigureWep128HotSpotModeCommandName));

          command[cHotSpotNameParameterName] = WiFiHotSpotConfiguration.HotSpotName;
          command[cChannelParameterName] = WiFiHotSpotConfiguration.Channel.ToString();
          command[cAccessKeyParameterName] = WiFiHotSpotConfiguration.AccessKey;


          break;
        case HotSpotMode.WpaPsk:
          command = CommandFactory.CreateCommand(cConfigureWpaPskHotSpotModeCommandName) as ITelnetCommand;

          if (command == null)
            throw new DeviceCommandingException(string.Format(Localizable.CannotFindCommand, cConfigureWpaPskHotSpotModeCommandName));

          command[cHotSpotNameParameterName] = WiFiHotSpotConfiguration.HotSpotName;
          command[cChannelParameterName] = WiFiHotSpotConfiguration.Channel.ToString();
          command[cAccessKeyParameterName] = WiFiHotSpotConfiguration.AccessKey;


          break;
        case HotSpotMode.Wpa2Psk:
          command = CommandFactory.CreateCommand(cConfigureWpa2PskHotSpotModeCommandName) as ITelnetCommand;

          if (command == null)
            throw new DeviceCommandingException(string.Format(Localizable.CannotFindCommand, cConfigureWpa2PskHotSpotModeCommandName));

          command[cHotSpotNameParameterName] = WiFiHotSpotConfiguration.HotSpotName;
          command[cChannelParameterName] = WiFiHotSpotConfiguration.Channel.ToString();
          command[cAccessKeyParameterName] = WiFiHotSpotConfiguration.AccessKey;


          break;
        // These modes are rejected with a DeviceCommandingException that names the mode, before
        // any command is created.
        case HotSpotMode.Wep64:
        case HotSpotMode.Wep256:
        case HotSpotMode.Wpa:
        case HotSpotMode.Wpa2:
          throw new DeviceCommandingException(string.Format(Localizable.WiFiHotSpotModeIsNotSupported, WiFiHotSpotConfiguration.HotSpotMode));
      }

      // A mode value that matches no case reaches here with a null command, and DoWorkload's catch
      // turns that into FailedWithError.
      return command;
    }


  }
}
