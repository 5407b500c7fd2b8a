/*
 * Waits on a background STA thread for a device's ADSL line to come up and stay up, and can
 * optionally try other modulations and annex modes, then reports a RoutineResult. BeginExecution
 * adds a progress item, refuses a second start through _isWorking under _sync, and starts a thread
 * that runs Configure. Configure connects the shared TelnetClient and polls the line status
 * through WaitForLineUp. On connection errors it pauses and retries the whole sequence. It ends
 * through OnConfigurationFinished or OnConnectionLost; each clears _isWorking, sets the progress
 * status and notifies completion.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.InfoBase.Common;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;



namespace Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL
{
  /// <summary>
  /// Wait until ADSL line became up
  /// </summary>
  [StateRoutineResults(typeof(RoutineResult))]
  public class WaitADSLLineSetupStateRoutine : DeviceOperationStateRoutine
  {
    private const string ADSL_LINE_STATUS_INITIALIZING = "INITIALIZING";
    private const string ADSL_LINE_STATUS_UP = "UP";
    /// <summary>
    /// All durations here are in seconds; WaitForLineUp multiplies the check interval by 1000 for
    /// Thread.Sleep and compares elapsed TotalSeconds against the others.
    /// </summary>
    private const int ADSL_LINE_UP_STABLE_TIME = 30;
    private const int ADSL_LINE_UP_WAIT_TIME_MULTIMODE = 90;
    private const int ADSL_LINE_UP_WAIT_TIME_STANDART = 45;
    private const int INTERVAL_BETWEEN_CHECKS = 5;
    private const ModulationType MULTIMODE_MODULATION_VALUE = ModulationType.Multimode;
    /// <summary>
    /// _sync guards _isWorking, which is read and written on both the caller's thread and the
    /// worker thread.
    /// </summary>
    private readonly object _sync = new object();
    private bool _isWorking = false;          // Indication of whether the configuration process is running

    private Thread _workThread = null;        // The thread that executes the configuration process
    /// <summary>
    /// State of the routine
    /// </summary>
    public enum RoutineResult
    {
      /// <summary>
      /// Declaration order matters: Configure keeps the furthest state reached by comparing values
      /// with &lt;, so AdslDown &lt; AdslInit &lt; AdslUpUnstable &lt; AdslUpStable.
      /// </summary>
      ErrTelnetConnectionLost,
      AdslDown,         // ADSL line is down
      AdslInit,         // ADSL line is initializing
      AdslUpUnstable,   // ADSL line is up, but there is not enough time since its up
      AdslUpStable      // ADSL line is up
    }

    private Model.ProgressItem ProgressItem { get; set; }

    public AdslConfiguration AdslConfig { get; set; }
    public IAdslPart AdslPart { get; set; }
    /// <summary>
    /// When true, Configure skips the single wait with the current settings and instead steps
    /// through other modulations and then annex modes until one gives a stable line.
    /// </summary>
    public bool AutoConfigureModulationsAndAnnexMode { get; set; }

    /// <summary>
    /// Instantiating WaitADSLLineSetupStateRoutine
    /// </summary>
    public WaitADSLLineSetupStateRoutine()
    {
      AutoConfigureModulationsAndAnnexMode = false;
    }

    /// <summary>
    /// Routine Execution
    /// </summary>
    public override void BeginExecution()
    {
      StartConfigure();
    }

    /// <summary>
    /// Start the configuration process in Thread
    /// </summary>
    private void StartConfigure()
    {
      // Both branches build the same kind of progress item and differ only in the localized texts.
      if (AutoConfigureModulationsAndAnnexMode)
      {
        ProgressItem = new ProgressItem()
        {
          Text = Resources.Localizable.UIProgressWaitADSLLineIsUpAutoConfigureItemText,
          Status = ProgressItemStatusEnum.Executing
        };

        if (Progress != null)
        {
          Progress.ProgressItems.Add(ProgressItem);
          Progress.Text = Resources.Localizable.UIProgressWaitADSLLineIsUpAutoConfigureProgressText;
          Progress.StartProgress();
        }
      }
      else
      {
        ProgressItem = new ProgressItem()
        {
          Text = Resources.Localizable.UIProgressWaitADSLLineIsUpItemText,
          Status = ProgressItemStatusEnum.Executing
        };

        if (Progress != null)
        {
          Progress.ProgressItems.Add(ProgressItem);
          Progress.Text = Resources.Localizable.UIProgressWaitADSLLineIsUpProgressText;
          Progress.StartProgress();
        }
      }

      // The check and the set happen under one lock, so two concurrent starts cannot both pass;
      // the progress item above is added before this check.
      lock (_sync)
      {
        if (_isWorking)
        {
          throw new InvalidOperationException("Configuration process is already started");
        }
        _isWorking = true;
      }

      //Starts the process of configuration of the line in a separate thread.
      _workThread = new Thread(() => ExecuteWithExceptionNotification(Configure));

      //COM component (Telnet lib) requires STA. 
      _workThread.SetApartmentState(ApartmentState.STA);
      // The worker reports exceptions through ExecuteWithExceptionNotification, so failures in
      // Configure do not surface on the caller's thread.
      _workThread.Start();
    }

    /// <summary>
    /// Executes an adsl modulation configuration operation of a device.
    /// Document fragment: CS Section 2.1.1.
    /// </summary>
    private void Configure()
    {
      // Counts lost-connection attempts across loop passes; it decides between OnConnectionLost
      // and OnConfigurationFinished at the end.
      int connectionFailTime = 0;
      // Assigned only in the catch blocks; a pass without an exception leaves the loop through
      // break before this is read.
      bool connectionFail;

      // Not reset between retries, so the best result from an earlier interrupted pass carries
      // over into the next one.
      RoutineResult lineWaitResult = RoutineResult.AdslDown;

      // The modulation and annex commands are created once and reused for every attempt and every
      // retry pass.
      var adslModulationCommand = (this.CommandFactory.CreateCommand("SET_ADSL_MODULATION") as InfoBase.CommandFactories.TelnetCommand);
      adslModulationCommand.TelnetClient = TelnetClient;

      var adslAnnexCommand = (this.CommandFactory.CreateCommand("SET_ADSL_ANNEX") as InfoBase.CommandFactories.TelnetCommand);
      adslAnnexCommand.TelnetClient = TelnetClient;

      do
      {
        try
        {
          Trace.WriteLine("WaitADSLLineSetupState. Telnet.Connect()");
          // After a failure path calls Disconnect, the next pass reconnects here.
          if (!TelnetClient.IsConnectionAlive)
          {
            TelnetClient.Connect();
          }

          if (!AutoConfigureModulationsAndAnnexMode)
          {
            // For example, a Multimode configuration allows 90 s for the line to come up, and any
            // other modulation allows 45 s.
            var waitTimeMax = ADSL_LINE_UP_WAIT_TIME_STANDART;
            if (AdslConfig.ModulationType == ModulationType.Multimode)
            {
              waitTimeMax = ADSL_LINE_UP_WAIT_TIME_MULTIMODE;
            }

            lineWaitResult = WaitForLineUp(waitTimeMax, ADSL_LINE_UP_STABLE_TIME, INTERVAL_BETWEEN_CHECKS);
          }
          else
          {
            // The list holds only supported modulations in priority order. The currently
            // configured one is removed, so it is never retried in this mode.
            IList<ModulationType> modulationTypes = GetModulationsToTryList();

            if (modulationTypes.Contains(AdslConfig.ModulationType))
            {
              modulationTypes.Remove(AdslConfig.ModulationType);
            }

            // Each modulation gets the standard 45 s window and the loop stops at the first stable
            // line. Otherwise the highest result is kept; for example, AdslInit followed by
            // AdslDown leaves AdslInit.
            foreach (ModulationType type in modulationTypes)
            {
              adslModulationCommand.Variables["MODULATION"].Value = GetModulationType(type);
              adslModulationCommand.Execute();

              var result = WaitForLineUp(ADSL_LINE_UP_WAIT_TIME_STANDART, ADSL_LINE_UP_STABLE_TIME, INTERVAL_BETWEEN_CHECKS);
              if (result == RoutineResult.AdslUpStable)
              {
                lineWaitResult = RoutineResult.AdslUpStable;
                break;
              }
              else
              {
                if (lineWaitResult < result)
                  lineWaitResult = result;
              }
            }

            //configure annex
            if (lineWaitResult != RoutineResult.AdslUpStable)
            {
              // Annex modes are tried only when the device supports more than one. Each annex
              // other than the configured one is paired with Multimode modulation and the longer
              // 90 s window.
              if (AdslPart.AnnexTypes.Count() > 1)
              {
                IList<AnnexType> availableAnnexTypes = AdslPart.AnnexTypes.Select(lAnnexType => lAnnexType).ToList();  //Convert collection to List<AnnexType>

                if (availableAnnexTypes.Contains(AdslConfig.AnnexType))
                {
                  availableAnnexTypes.Remove(AdslConfig.AnnexType);
                }

                foreach (AnnexType annexType in availableAnnexTypes)
                {
                  adslAnnexCommand.Variables["ANNEX"].Value = GetAnnexType(annexType);
                  adslAnnexCommand.Execute();

                  adslModulationCommand.Variables["MODULATION"].Value = GetModulationType(MULTIMODE_MODULATION_VALUE);
                  adslModulationCommand.Execute();

                  var result = WaitForLineUp(ADSL_LINE_UP_WAIT_TIME_MULTIMODE, ADSL_LINE_UP_STABLE_TIME, INTERVAL_BETWEEN_CHECKS);
                  if (result == RoutineResult.AdslUpStable)
                  {
                    lineWaitResult = RoutineResult.AdslUpStable;
                    break;
                  }
                  else
                  {
                    if (lineWaitResult < result)
                      lineWaitResult = result;
                  }
                }
              }
            }
          }

          // This is reached only when no exception occurred, and it ends the retry loop normally.
          break;
        }
        catch (TelnetClientException tcerr)
        {
          // Only connect errors and a missing connection count as retryable; any other telnet
          // result is rethrown and leaves Configure.
          switch (tcerr.Result)
          {
            case TelnetClientResult.SE_CONNECT_ERROR:
              connectionFail = true;

              try
              {
                // Errors from Disconnect are swallowed so that cleanup cannot replace the original
                // failure or stop the retry.
                TelnetClient.Disconnect();
              }
              catch (TelnetClientException)
              {
              }

              Trace.WriteLine("WaitADSLLineSetupState. Connection error.");
              break;
            case TelnetClientResult.NO_CONNECTION:
              try
              {
                TelnetClient.Disconnect();
              }
              catch (TelnetClientException)
              {
              }
              connectionFail = true;

              Trace.WriteLine("WaitADSLLineSetupState. No connection.");
              break;
            default:
              throw;
          }
        }
        catch (TelnetLineCommandTimeOutException)
        {
          // A command timeout is handled like a lost connection: disconnect, count it, and retry.
          try
          {
            TelnetClient.Disconnect();
          }
          catch (TelnetClientException)
          {
          }
          connectionFail = true;

          Trace.WriteLine("WaitADSLLineSetupState. TelnetLineCommandTimeOut.");
        }

        // If connection is lost, trying reconnect, but no more 3 times.
        if (connectionFail)
        {
          // Trace: failures 1, 2 and 3 each sleep 20 s and rerun the whole pass. Failure 4 makes
          // connectionFailTime 4, clears connectionFail to leave the loop, and the check below
          // calls OnConnectionLost.
          connectionFailTime++;

          Trace.WriteLine("WaitADSLLineSetupState. Telnet connection lost. Count: " + connectionFailTime);

          if (connectionFailTime > 3)
          {
            connectionFail = false;
          }
          else
          {
            Thread.Sleep(20000);
          }
        }
      } while (connectionFail);

      if (connectionFailTime > 3)
      {
        OnConnectionLost();
      }
      else
      {
        OnConfigurationFinished(lineWaitResult);
      }
    }




    /// <summary>
    /// Converts an annex mode to the value the SET_ADSL_ANNEX command expects; unmapped values
    /// throw.
    /// </summary>
    internal static string GetAnnexType(AnnexType annexType)
    {
      switch (annexType)
      {
        case AnnexType.AnnexA:
          return "A";
        case AnnexType.AnnexB:
          return "B";
        default:
          throw new ArgumentOutOfRangeException("annexType");
      }
    }

    /// <summary>
    /// Converts a modulation to the value the SET_ADSL_MODULATION command expects; unmapped values
    /// throw.
    /// </summary>
    internal static string GetModulationType(ModulationType modulationType)
    {
      switch (modulationType)
      {
        case ModulationType.GLite:
          return "GLITE";
        case ModulationType.T1413:
          return "T1413";
        case ModulationType.Adsl2:
          return "ADSL2";
        case ModulationType.Adsl2Delt:
          return "ADSL2DELT";
        case ModulationType.Adsl2Plus:
          return "ADSL2PLUS";
        case ModulationType.Adsl2PlusDelt:
          return "ADSL2PLUS_ANNEX_M";
        case ModulationType.ReAdsl2:
          return "READSL2";
        case ModulationType.ReAdsl2Delt:
          return "READSL2PLUS_ANNEX_L";
        case ModulationType.Gdmt:
          return "GDMT";
        case ModulationType.Multimode:
          return "MULTIMODE";
        default:
          throw new ArgumentOutOfRangeException("modulationType");
      }
    }

    /// <summary>
    /// Completes the routine when the telnet connection to the device is lost.
    /// </summary>
    private void OnConnectionLost()
    {
      Trace.WriteLine("WaitADSLLineSetupState. Telnet connection lost");
      // The result is stored as the enum member's name, and completion is signalled without an
      // argument, unlike OnConfigurationFinished.
      Result = RoutineResult.ErrTelnetConnectionLost.ToString();
      // Like OnConfigurationFinished, this path clears _isWorking so the routine can be started again.
      lock (_sync)
      {
        _isWorking = false;
      }
      ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
      NotifyCompleted();
    }

    /// <summary>
    /// The priority array fixes the trial order and limits which modulations auto-configuration can
    /// pick. A supported modulation missing from this array, such as Adsl2Plus with Annex M, is
    /// never tried.
    /// </summary>
    private IList<ModulationType> GetModulationsToTryList()
    {
      IList<ModulationType> modulationTypes = new List<ModulationType>();
      ModulationType[] priorityModulations = new ModulationType[]
      {
        ModulationType.Adsl2Plus,
        ModulationType.Adsl2,
        ModulationType.Gdmt,
        ModulationType.T1413,
        ModulationType.GLite
      };
      //Convert collection to List<ModulationType>
      IList<ModulationType> availableModulations = AdslPart.ModulationTypes.Select(lModulation => lModulation).ToList();

      foreach (var modulation in priorityModulations)
      {
        if (availableModulations.Contains(modulation))
          modulationTypes.Add(modulation);
      }

      return modulationTypes;
    }
    /// <summary>
    /// [Document fragment: CS DS]
    /// Wait while line will became up. Then wait for some time and check line status
    /// for stable. If stable - complete the routine.
    /// </summary>
    private RoutineResult WaitForLineUp(int adslWaitUpTime, int adslUpStableTime, int intervalBetweenChecks)
    {
      // A fresh status command is created for every call, unlike the modulation and annex commands
      // reused by Configure.
      var getAdslLineStatusCommand = (this.CommandFactory.CreateCommand("GET_ADSL_LINE_STATUS") as InfoBase.CommandFactories.TelnetCommand);
      getAdslLineStatusCommand.TelnetClient = TelnetClient;

      RoutineResult lineWaitResult = RoutineResult.AdslDown;

      bool isFirstTimeStableAdslLineCheck = true;

      // Elapsed time is always measured from the start of this wait, not from the previous poll.
      DateTime adslLineCheckStart = System.DateTime.Now;
      // Only meaningful after the first UP reading sets it.
      double adslLineUpTime = Int32.MaxValue; // Initialize with max value alleviates need for Nullable types.

      while (true)
      {
        // The sleep comes before the first poll, so the earliest reading is taken one interval
        // after the start.
        Thread.Sleep(intervalBetweenChecks * 1000);

        Trace.WriteLine("WaitADSLLineSetupState. Getting ADSL Line status");

        getAdslLineStatusCommand.Execute();

        IVariable adslLineStatus = getAdslLineStatusCommand.Variables["LINE_STATUS"];

        double timeSinceLastCheck = GetSecondsBetween(DateTime.Now, adslLineCheckStart);

        if (adslLineStatus.Value == null)
        {
          // Line status is unknown, check it again.
          if (timeSinceLastCheck >= adslWaitUpTime)
          {
            break;
          }
        }
        else if (adslLineStatus.Value == ADSL_LINE_STATUS_UP)
        {
          // ADSL is UP

          lineWaitResult = RoutineResult.AdslUpUnstable;

          // This is a hard cap: with the standard values it is 45 + 30 = 75 s. A line that is
          // still UP but not yet stable by then returns AdslUpUnstable.
          if (timeSinceLastCheck > (adslWaitUpTime + adslUpStableTime))  // Allow time to see if line stays up.  
          {
            break;
          }

          // The first UP reading starts the stability window, and a later UP at least
          // adslUpStableTime after it counts as stable. For example, UP first seen at 20 s gives
          // AdslUpStable at the 50 s poll, but UP first seen at 60 s hits the 75 s cap at 80 s and
          // returns AdslUpUnstable.
          if (isFirstTimeStableAdslLineCheck)
          {
            isFirstTimeStableAdslLineCheck = false;
            adslLineUpTime = timeSinceLastCheck;
          }
          else if (timeSinceLastCheck - adslLineUpTime >= adslUpStableTime)
          {
            lineWaitResult = RoutineResult.AdslUpStable;
            break;
          }
        }
        else
        {
          // INITIALIZING only raises AdslDown to AdslInit; it never lowers an AdslUpUnstable
          // already recorded.
          if (adslLineStatus.Value == ADSL_LINE_STATUS_INITIALIZING)
          {
            // ADSL is initializing
            if (lineWaitResult == RoutineResult.AdslDown)
            {
              lineWaitResult = RoutineResult.AdslInit;
            }
          }

          // Any status other than UP ends the wait once adslWaitUpTime has elapsed.
          if (timeSinceLastCheck >= adslWaitUpTime)
          {
            break;
          }

          // Any status other than UP restarts the stability window, so the line must stay UP for a
          // full adslUpStableTime after its next UP reading.
          isFirstTimeStableAdslLineCheck = true;
        }
      }

      return lineWaitResult;
    }

    /// <summary>
    /// Return a time difference between the specified dates.
    /// </summary>
    /// <param name="dateNew">The first specified date (new date).</param>
    /// <param name="dateOld">The second specified date (old date).</param>
    /// <returns>The difference in seconds between the specified dates.</returns>
    private double GetSecondsBetween(DateTime dateNew, DateTime dateOld)
    {
      // Returns fractional seconds, so the comparisons in WaitForLineUp are not limited to
      // whole-second steps.
      return dateNew.Subtract(dateOld).TotalSeconds;
    }

    /// <summary>
    /// Complete configuration process.
    /// </summary>
    private void OnConfigurationFinished(RoutineResult routineResult)
    {
      // _isWorking is cleared before completion is signalled, so a handler reacting to completion
      // can start the routine again.
      lock (_sync)
      {
        _isWorking = false;
      }

      Trace.WriteLine("ADSL Line is result: " + routineResult);

      // Only AdslUpStable counts as success; the unstable, initializing and down results all mark
      // the progress item as failed.
      ProgressItem.Status = routineResult == RoutineResult.AdslUpStable
                              ? ProgressItemStatusEnum.Succeeded
                              : ProgressItemStatusEnum.FailedWithError;

      NotifyCompleted(routineResult);
    }
  }
}
