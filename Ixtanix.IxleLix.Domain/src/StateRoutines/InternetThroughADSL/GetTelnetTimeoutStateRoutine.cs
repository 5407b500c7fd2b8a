/*
 * Reads the device's Telnet timeout, given in minutes, over Telnet on the base worker thread and
 * stores it in seconds as OutTelnetTimeoutInSeconds. An integer value reports Successful. Any
 * other value reports Failed and leaves -1. Exceptions are not caught here, so they go to the base
 * HandleException.
 */
using System;

using UD = System.Diagnostics.Debug;
using LC = Ixtanix.IxleLix.Resources.Localizable;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;

namespace Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL
{
  [Serializable]
  [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
  public class GetTelnetTimeoutStateRoutine : AsyncDeviceOperationStateRoutine
  {	
    public GetTelnetTimeoutStateRoutine()
    {
      // -1 marks that no timeout has been read yet.
      OutTelnetTimeoutInSeconds = -1;
    }

    protected override void PrepareProgressItems()
    {
      // nothing, because it should be fast
    }

    protected override void DoWorkload()
    {
      var lCommand = (TelnetCommand)CommandFactory.CreateCommand("GET_TELNET_TIMEOUT");
      lCommand.TelnetClient = TelnetClient;
      lCommand.Execute();

      string lValue = lCommand.Variables["TIMEOUT"].Value;
      OutTelnetTimeoutInSeconds = -1;
      int lTimeInMinutes;
      if (int.TryParse(lValue, out lTimeInMinutes))
      {
        // Example: a reported value of 5 minutes gives 5 * 60 = 300 seconds.
        OutTelnetTimeoutInSeconds = lTimeInMinutes * 60;
        NotifyCompleted(StateRoutineCommonResultEnum.Successful);
      }
      else
      {
        NotifyCompleted(StateRoutineCommonResultEnum.Failed);
      }

    }

    public int OutTelnetTimeoutInSeconds { get; private set; }
  }
}
