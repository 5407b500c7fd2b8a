/*
 * Reads the device's gateway address over Telnet and stores it in
 * EthernetWanConfiguration.GatewayIp. DoWorkload runs an optional preparation command, then polls
 * the GetGatewayIp command up to 30 times, one second apart, until ValidateGatewayIp accepts the
 * output. A valid address marks the progress item Succeeded and reports Success, while running out
 * of polls reports GatewayIpNotSet. Exceptions from polling go to the domain exception policy.
 */
using System;
using System.Linq;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;
using System.Threading;

namespace Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan
{
  [StateRoutineResults(typeof (StateRoutineResult))]
  public class GetGatewayIpStateRoutine : AsyncDeviceOperationStateRoutine
  {
    public enum StateRoutineResult
    {
      Success,
      GatewayIpNotSet,
      FailedWithError,
      TelnetClientError
    }

    #region EthernetWanConfiguration Property

    private EthernetWanConfiguration mEthernetWanConfiguration;
    public EthernetWanConfiguration EthernetWanConfiguration
    {
      get { return mEthernetWanConfiguration; }
      set { mEthernetWanConfiguration = value; }
    }

    #endregion

    #region Обработка исключительных ситуаций

    /// <summary>
    /// As in the connection check, a TelnetClientException reports TelnetClientError only.
    /// </summary>
    protected override bool HandleException(Exception aException)
    {
      if (aException is TelnetClientException)
      {
        if (ProgressItem != null)
        {
          ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        }

        NotifyCompleted(StateRoutineResult.TelnetClientError);
        return true;
      }

      if (ProgressItem != null)
      {
        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
      }

      NotifyCompleted(StateRoutineResult.FailedWithError);

      return true;
    }

    #endregion

    /// <summary>
    /// The workload sets Status on this item without a null check, so it has to exist before
    /// DoWorkload runs.
    /// </summary>
    protected override void PrepareProgressItems()
    {
      ProgressItem = new ProgressItem
                       {
                         Id = Guid.NewGuid(),
                         Status = ProgressItemStatusEnum.Executing,
                         Text = Localizable.GettingGatewayAddress,
                       };

      if (Progress != null)
      {
        Progress.ProgressItems.Add(ProgressItem);
      }
    }

    protected override void DoWorkload()
    {
      // The preparation command runs once, and only if the factory defines it. It sits outside the
      // try block, so its exceptions do not reach HandleDomainLayerException here.
      if (CommandFactory.Commands.Contains("GetGatewayIpPrepare"))
      {
        var getGatewayIpPrepareCommand = CommandFactory.Commands["GetGatewayIpPrepare"] as ITelnetCommand;
        getGatewayIpPrepareCommand.TelnetClient = TelnetClient;
        getGatewayIpPrepareCommand.Execute();
      }

      var getGatewayIpCommand = CommandFactory.Commands["GetGatewayIp"] as ITelnetCommand;
      getGatewayIpCommand.TelnetClient = TelnetClient;

      try
      {
        int currentIteration = 0;

        // At most 30 polls with a one-second pause before every poll except the first: about 29
        // seconds of sleeping plus command time in the worst case.
        while (currentIteration < 30)
        {
          if (currentIteration != 0)
          {
            Thread.Sleep(1000);
          }

          getGatewayIpCommand.Execute();
          
          string gatewayIp = getGatewayIpCommand["GatewayIp"];

          // Empty output or a value that ValidateGatewayIp rejects simply moves on to the next
          // poll.
          if (string.IsNullOrEmpty(gatewayIp) || !ValidateGatewayIp(gatewayIp))
          {
            // follow-up iteration
          }
          else
          {
            ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
            // The address is stored before NotifyCompleted, so anything reacting synchronously to
            // completion sees the new GatewayIp.
            EthernetWanConfiguration.GatewayIp = gatewayIp;
            NotifyCompleted(StateRoutineResult.Success);
            return;
          }

          currentIteration++;
        }

        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        NotifyCompleted(StateRoutineResult.GatewayIpNotSet);
      }
      catch (Exception error)
      {
        // Exceptions from the polling loop go to the domain exception policy instead of calling
        // NotifyCompleted here.
        ExceptionHandlingPolicy.HandleDomainLayerException(error);
      }
    }

    /// <summary>
    /// Проверяет, что полученный GatewayIp является корректным.
    /// </summary>
    /// <param name="aGatewayIp">IP Gateway.</param>
    /// <returns>Возвращает true, если IP Gateway корректный.</returns>
    private bool ValidateGatewayIp(string aGatewayIp)
    {
      string[] splittedIp = aGatewayIp.Split('.');

      if (splittedIp.Length != 4)
      {
        return false;
      }

      int zeroPartNumber = 0;

      foreach (string ipPart in splittedIp)
      {
        int parsedIpPart;

        if (!int.TryParse(ipPart, out parsedIpPart))
        {
          return false;
        }

        if (parsedIpPart == 0)
        {
          zeroPartNumber++;
        }
      }

      return (zeroPartNumber != 4);
    }
  }
}
