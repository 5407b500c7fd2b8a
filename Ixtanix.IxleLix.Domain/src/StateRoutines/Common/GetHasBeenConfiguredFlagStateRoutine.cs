/*
 * Reads the device's configured flag over Telnet on the worker thread that the base class starts,
 * and exposes it as OutHasBeenConfigured. A missing or unparsable variable leaves the flag false.
 * A DomainException reports Failed, while any other exception reaches the base HandleException.
 */
using System;

using UD = System.Diagnostics.Debug;
using LC = Ixtanix.IxleLix.Resources.Localizable;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
  [Serializable]
  [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
  public class GetHasBeenConfiguredFlagStateRoutine : AsyncDeviceOperationStateRoutine
  {	
    public GetHasBeenConfiguredFlagStateRoutine()
    {
      OutHasBeenConfigured = false;
    }

    protected override void PrepareProgressItems()
    {
      // nothing, because it should be fast
    }

    protected override void DoWorkload()
    {
      try
      {
        var lCommand = (TelnetCommand)CommandFactory.CreateCommand("GET_CONFIGURED_FLAG");
        lCommand.TelnetClient = TelnetClient;
        lCommand.Execute();

        var lVariable = lCommand.Variables[@"NF2_CONFIGURED"];
        // Reset before parsing so that a repeated run never keeps an earlier result.
        OutHasBeenConfigured = false;
        if (lVariable != null)
        {
          bool lHasBeenConfigured;
          // bool.TryParse accepts only "True" or "False", ignoring case and surrounding
          // whitespace, so a value such as "1" leaves the flag false.
          if (bool.TryParse(lVariable.Value, out lHasBeenConfigured))
            OutHasBeenConfigured = lHasBeenConfigured;
        }

        NotifyCompleted(StateRoutineCommonResultEnum.Successful);
      }
      catch (DomainException)
      {
        // ошибка уже обработана
        NotifyCompleted(StateRoutineCommonResultEnum.Failed);
      }

    }

    public bool OutHasBeenConfigured { get; private set; }
  }
}
