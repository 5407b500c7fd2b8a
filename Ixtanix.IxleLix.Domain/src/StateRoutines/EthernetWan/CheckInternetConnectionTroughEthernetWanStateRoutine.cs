/*
 * Diagnoses the internet connection of a device set up for Ethernet WAN and reports one result
 * code for the first fault it can pin down. DoWorkload first reads the WAN cable state over
 * Telnet, then goes to CheckVpnConnection for VPN access and to CheckConnection otherwise. Both
 * paths ping from the computer by name, then by IP, then have the device ping by name or ping one
 * of the device's WAN addresses. The results separate a DNS fault on the computer or the device
 * from a provider, device, routing or authentication fault. Telnet commands and tuning constants
 * are looked up by name in CommandFactory and all run on the base class's TelnetClient. Each path
 * that returns normally sets ProgressItem and calls NotifyCompleted exactly once.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;
using System.Threading;

namespace Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan
{
  [StateRoutineResults(typeof (StateRoutineResult))]
  public class CheckInternetConnectionTroughEthernetWanStateRoutine : AsyncDeviceOperationStateRoutine
  {
    /// <summary>
    /// Results this routine reports; Success is the only one paired with a Succeeded progress item,
    /// all others with FailedWithError.
    /// </summary>
    public enum StateRoutineResult
    {
      Success,
      FailedWithError,
      TelnetClientError,
      Error040WanCableNotConnected,
      Error049ConnectionFailed,
      Error060DnsLookupErrorOnComputer,
      Error061ConnectionErrorCausedByProvider,
      Error062ConnectionErrorCausedByDevice,
      Error063DnsLookupErrorOnDevice,
      Error064DeviceRoutingError,
      Error691InvalidCredentials,
      Error734AuthenticationServerError
    }
    
    #region Let's define some local types.

    /// <summary>
    /// Outcome of polling in GetWanPortStatus: the success code was seen, the invalid-credentials
    /// pattern matched more than once, or neither happened within ten polls.
    /// </summary>
    private enum WanPortStatus
    {
      ConnectionSuccessful,
      InvalidCredentials,
      InvalidConnectionSettings
    }

    #endregion

    #region Command and Variable Names

    /// <summary>
    /// Keys into CommandFactory.Commands; each command is cast to ITelnetCommand and run on the
    /// shared TelnetClient.
    /// </summary>
    private const string cGetWanStatusCommandName = "GetWanStatus";
    private const string cGetPhysicalWanIpCommandName = "GetPhysicalWanIp";
    private const string cGetTunnelWanIpCommandName = "GetTunnelWanIp";
    private const string cPingFromDeviceCommandName = "PingFromDevice";
    private const string cGetConnectionStatusStringCommandName = "GetConnectionStatusString";

    /// <summary>
    /// Keys of values read from or written to command variables; cCableConnectedWanStatus is the
    /// exact value that counts as a connected cable.
    /// </summary>
    private const string cWanStatusVariableName = "WanStatus";
    private const string cCableConnectedWanStatus = "CableConnected";
    private const string cPhysicalWanIpVariableName = "PhysicalWanIp";
    private const string cTunnelWanIpVariableName = "TunnelWanIp";
    private const string cAddressToPingVariableName = "AddressToPing";
    private const string cConnectionStatusStringVariableName = "ConnectionStatusString";

    /// <summary>
    /// Keys into CommandFactory.Constants. An empty timeout or status-code constant falls back to a
    /// default below; the ping-output pattern has no fallback.
    /// </summary>
    private const string cPingFromDeviceOutputRegexPatternConstantName = "PingFromDeviceOutputRegexPattern";
    private const string cInvalidCredentialsStatusCodeConstantName = "InvalidCredentialsStatusCode";
    private const string cConnectionSuccessfulStatusCodeConstantName = "ConnectionSuccessfulStatusCode";
    private const string cConnectionStatusGettingTimeoutConstantName = "ConnectionStatusGettingTimeout";
    private const string cDefaultInvalidCredentialsStatusCode = "5";
    private const string cDefaultConnectionSuccessfulStatusCode = "1";

    /// <summary>
    /// Hard-coded targets used when no ConnectionCheckingAddress is configured: the names for
    /// by-name pings from the computer and the device, and the IPs for the by-IP ping.
    /// </summary>
    private const string cFailproofServerUrl1 = "yandex.ru";
    private const string cFailproofServerIP1 = "87.250.251.11";
    private const string cFailproofServerUrl2 = "fallback-host.example";
    private const string cFailproofServerIP2 = "203.0.113.145";
    /// <summary>
    /// Each target gets up to cPingRepeatNumber tries, stopping at the first success. With no
    /// address configured and nothing reachable, a by-name check therefore costs six pings.
    /// cPingTimeout also serves as the default wait between WAN status polls.
    /// </summary>
    private const int cPingTimeout = 10000;
    private const int cPingRepeatNumber = 3;

    #endregion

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
    /// A TelnetClientException reports TelnetClientError; any other exception FailedWithError.
    /// </summary>
    protected override bool HandleException(Exception aException)
    {
      if (aException is TelnetClientException)
      {
        // The null check lets the handler complete the routine even when no progress item exists.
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

    #region AsyncDeviceOperationStateRoutine Overrides

    /// <summary>
    /// The item gets a fresh Id and is added to Progress only when Progress exists. The workload
    /// methods set its Status without a null check, so it has to exist before DoWorkload runs.
    /// </summary>
    protected override void PrepareProgressItems()
    {
      ProgressItem = new ProgressItem
      {
        Id = Guid.NewGuid(),
        Status = ProgressItemStatusEnum.Executing,
        Text = Localizable.InternetConnectionChecking,
      };

      if (Progress != null)
      {
        Progress.ProgressItems.Add(ProgressItem);
      }
    }

    protected override void DoWorkload()
    {
      // Первым шагом проверяем, подключен ли на устройстве кабель к WAN-порту.
      bool isWanCableConnected = IsWanCableConnected();

      // A missing cable ends the check at once. IsWanCableConnected also turns any command failure
      // into false, so a Telnet error here surfaces as Error040 rather than TelnetClientError.
      if (!isWanCableConnected)
      {
        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        NotifyCompleted(StateRoutineResult.Error040WanCableNotConnected);

        return;
      }

      // VPN access takes its own path because it first has to read the port's authorization state.
      if (EthernetWanConfiguration.IsVpnAccessType)
      {
        CheckVpnConnection();
        
        return;
      }

      CheckConnection();
    }

    private void CheckConnection()
    {
      // Теперь проверяем реальное Интернет-соединение.

      // Сначала мы пытаемся пинговать адрес, на который указано в настройках.
      bool isConnected = CheckConnectionUsingPingToUrl();

      // Success here means the computer both resolves the name and reaches the host, so no further
      // checks are run.
      if (isConnected)
      {
        ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
        NotifyCompleted(StateRoutineResult.Success);
        return;
      }

      // Если пинговать по указанному адресу мы не можем, то пытаемся пинговать какой-нибудь другой (зашитый).
      // Тем самым проверяем, не произошла ли ошибка в разрешении имен.
      isConnected = CheckConnectionUsingPingToIp();

      if (isConnected)
      {
        // Если удачно пингуем по IP - значит, ошибка разрешения имен наверняка есть.
        // Для того, чтобы быть уверенными, делаем пробный пинг по имени с устройства - если он прошел, то ошибка на компьютере.
        bool testResult = CheckConnectionUsingPingToUrlFromDevice();
        
        if (testResult)
        {
          ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
          NotifyCompleted(StateRoutineResult.Error060DnsLookupErrorOnComputer);
        }
        else
        {
          ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
          NotifyCompleted(StateRoutineResult.Error063DnsLookupErrorOnDevice);          
        }

        return;
      }

      // Если не можем пинговать по адресу даже на компьютере, то с совпадающей долей вероятности 
      // это означает ошибки либо у провайдера, либо оборудования.
      // Для выявления проблемы собственно с роутером пытаемся пинговать непосредственно его Physical WAN Ip. 
      bool isDeviceConnected = CanPingPhysicalWanIp();

      // CanPingPhysicalWanIp returns false on any Telnet or ping failure, so those cases also end
      // in Error062.
      if (isDeviceConnected)
      {
        // Если можем пинговать, но не можем по имени, то проблема у провайдера.
        if (EthernetWanConfiguration.IsVpnAccessType)
        {
          ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
          NotifyCompleted(StateRoutineResult.Error061ConnectionErrorCausedByProvider);
        }
        else
        {
          ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
          NotifyCompleted(StateRoutineResult.Error049ConnectionFailed);
        }
      }
      else
      {
        // Если не можем пинговать даже порт устройства, то проблема у нас
        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        NotifyCompleted(StateRoutineResult.Error062ConnectionErrorCausedByDevice);
      }
      
    }

    #endregion

    #region VPN Steps

    private void CheckVpnConnection()
    {
      // Далее проверяем состояние авторизации на порту.
      WanPortStatus portStatus = GetWanPortStatus();

      // При Invalid Credentials сразу сообщаем о том, что есть ошибка авторизации.
      if (portStatus == WanPortStatus.InvalidCredentials)
      {
        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        NotifyCompleted(StateRoutineResult.Error691InvalidCredentials);

        return;
      }

      // Если авторизация успешна - функции проверки работают так же, как для порта с автоматическим DHCP.

      // Пытаемся сперва пинговать по адресу, по указанному в настройках.
      bool isConnected = CheckConnectionUsingPingToUrl();

      if (isConnected)
      {
        ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
        NotifyCompleted(StateRoutineResult.Success);
        return;
      }

      // Only a fully connected port goes on to the IP, device-ping and tunnel checks.
      // InvalidConnectionSettings, returned when ten polls showed neither code, goes straight to
      // Error734.
      if (portStatus == WanPortStatus.ConnectionSuccessful)
      {
        // Пытаемся пинговать по IP.
        isConnected = CheckConnectionUsingPingToIp();

        // Тем самым проверяем, не произошла ли ошибка в разрешении имен
        if (isConnected)
        {
          // Если удачно пингуем по IP - значит, ошибка разрешения имен наверняка есть.
          // Для того, чтобы быть уверенными, делаем пробный пинг по имени с устройства - если он прошел, то ошибка на компьютере.
          bool testResult = CheckConnectionUsingPingToUrlFromDevice();
          
          if (testResult)
          {
            ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
            NotifyCompleted(StateRoutineResult.Error060DnsLookupErrorOnComputer);
          }
          else
          {
            ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
            NotifyCompleted(StateRoutineResult.Error063DnsLookupErrorOnDevice);            
          }

          return;
        }

        // Если не можем пинговать по адресу даже на компьютере, то с совпадающей долей вероятности 
        // это означает ошибки либо у провайдера, либо оборудования.
        // Для выявления проблемы собственно с роутером пытаемся пинговать непосредственно его Tunnel WAN Ip.
        bool isRouterConnected = CanPingTunnelWanIp();

        // CanPingTunnelWanIp also returns false when the Telnet command fails, which reports
        // Error064.
        if (isRouterConnected)
        {
          // Если можем пинговать, но не можем по имени, то проблема у провайдера.
          ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
          NotifyCompleted(StateRoutineResult.Error061ConnectionErrorCausedByProvider);
        }
        else
        {
          // Если проблема не у нас самих и не у провайдера, то остается проблема с маршрутизацией на устройстве.
          ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
          NotifyCompleted(StateRoutineResult.Error064DeviceRoutingError);
        }

      }
      else
      {
        // Прочие ошибки - ошибки при авторизации на шлюзе, который должен предоставить VPN-соединение
        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        NotifyCompleted(StateRoutineResult.Error734AuthenticationServerError);          
      }
    }

    #endregion

    /// <summary>
    /// Pings from the computer by name. With no configured address, it tries the first fallback
    /// name up to three times and then the second up to three times; otherwise it tries only the
    /// configured address, up to three times. Returns true on the first successful ping.
    /// </summary>
    private bool CheckConnectionUsingPingToUrl()
    {
      int currentPingRepeatNumber;
      bool pingResult;

      if (string.IsNullOrEmpty(EthernetWanConfiguration.ConnectionCheckingAddress))
      {
        for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
        {
          pingResult = NetworkUtils.IcmpPingSync(cFailproofServerUrl1, cPingTimeout);

          if (pingResult)
          {
            return true;
          }
        }

        for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
        {
          pingResult = NetworkUtils.IcmpPingSync(cFailproofServerUrl2, cPingTimeout);

          if (pingResult)
          {
            return true;
          }
        }
      }
      else
      {
        for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
        {
          pingResult = NetworkUtils.IcmpPingSync(EthernetWanConfiguration.ConnectionCheckingAddress, cPingTimeout);

          if (pingResult)
          {
            return true;
          }
        }
      }

      return false;
    }

    private bool CheckConnectionUsingPingToIp()
    {
      int currentPingRepeatNumber;
      bool pingResult;
      IPAddress[] pingAddresses;

      // A configured name that the computer cannot resolve is checked through the hard-coded IPs,
      // as if none were configured, so a DNS fault on the computer is still told apart.
      if (string.IsNullOrEmpty(EthernetWanConfiguration.ConnectionCheckingAddress)
          || !NetworkUtils.DnsLookup(EthernetWanConfiguration.ConnectionCheckingAddress, out pingAddresses)
          || (pingAddresses == null) || (pingAddresses.Length == 0))
      {
        for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
        {
          pingResult = NetworkUtils.IcmpPingSync(cFailproofServerIP1, cPingTimeout);

          if (pingResult)
          {
            return true;
          }
        }

        for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
        {
          pingResult = NetworkUtils.IcmpPingSync(cFailproofServerIP2, cPingTimeout);

          if (pingResult)
          {
            return true;
          }
        }
      }
      else // Ping Address is specified in configuration and resolved
      {
        for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
        {
          // Only the first resolved address is tried, up to three times, even when the name
          // resolves to several.
          pingResult = NetworkUtils.IcmpPingSync(pingAddresses[0], cPingTimeout);

          if (pingResult)
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Has the device ping by name over Telnet. A try counts as successful when the command output
    /// matches the configured regex pattern, and targets are tried in the same order as
    /// CheckConnectionUsingPingToUrl. Any exception, for example from a command or pattern lookup,
    /// yields false, which both callers report as Error063.
    /// </summary>
    private bool CheckConnectionUsingPingToUrlFromDevice()
    {
      try
      {
        var pingFromDeviceCommand = CommandFactory.Commands[cPingFromDeviceCommandName] as ITelnetCommand;
        pingFromDeviceCommand.TelnetClient = TelnetClient;

        string pingFromDeviceOutputRegexPattern = CommandFactory.Constants[cPingFromDeviceOutputRegexPatternConstantName];
        var regExp = new Regex(pingFromDeviceOutputRegexPattern);

        int currentPingRepeatNumber;
        bool pinged;

        if (string.IsNullOrEmpty(EthernetWanConfiguration.ConnectionCheckingAddress))
        {
          // The target is set once per name, and the same command object is then executed
          // repeatedly with it.
          pingFromDeviceCommand.Variables[cAddressToPingVariableName].Value = cFailproofServerUrl1;

          for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
          {
            pingFromDeviceCommand.Execute();
            pinged = regExp.IsMatch(pingFromDeviceCommand.Output);

            if (pinged)
            {
              return true;
            }
          }

          pingFromDeviceCommand.Variables[cAddressToPingVariableName].Value = cFailproofServerUrl2;

          for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
          {
            pingFromDeviceCommand.Execute();
            pinged = regExp.IsMatch(pingFromDeviceCommand.Output);

            if (pinged)
            {
              return true;
            }
          }
        }
        else
        {
          pingFromDeviceCommand.Variables[cAddressToPingVariableName].Value = EthernetWanConfiguration.ConnectionCheckingAddress;

          for (currentPingRepeatNumber = 0; currentPingRepeatNumber < cPingRepeatNumber; currentPingRepeatNumber++)
          {
            pingFromDeviceCommand.Execute();
            pinged = regExp.IsMatch(pingFromDeviceCommand.Output);

            if (pinged)
            {
              return true;
            }
          }
        }
        return false;

      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Asks the device for its physical WAN IP and pings it once from the computer, using the
    /// one-argument IcmpPingSync with no repeats. Any exception counts as unreachable.
    /// </summary>
    private bool CanPingPhysicalWanIp()
    {
      try
      {
        var getPhysicalWanIpCommand = CommandFactory.Commands[cGetPhysicalWanIpCommandName] as ITelnetCommand;
        getPhysicalWanIpCommand.TelnetClient = TelnetClient;
        getPhysicalWanIpCommand.Execute();

        string physicalWanIp = getPhysicalWanIpCommand[cPhysicalWanIpVariableName];
        bool result = NetworkUtils.IcmpPingSync(physicalWanIp);

        return result;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Same as CanPingPhysicalWanIp but for the tunnel address; false leads CheckVpnConnection to
    /// Error064.
    /// </summary>
    private bool CanPingTunnelWanIp()
    {
      try
      {
        var getTunnelWanIpCommand = CommandFactory.Commands[cGetTunnelWanIpCommandName] as ITelnetCommand;
        getTunnelWanIpCommand.TelnetClient = TelnetClient;
        getTunnelWanIpCommand.Execute();

        string tunnelWanIp = getTunnelWanIpCommand[cTunnelWanIpVariableName];
        bool result = NetworkUtils.IcmpPingSync(tunnelWanIp);

        return result;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Polls the device's connection status string up to ten times and examines only the text added
    /// since the previous poll. New text whose last character equals the success code means
    /// connected. New text in which the invalid-credentials pattern matches more than once means
    /// bad credentials. Ten polls with neither give InvalidConnectionSettings.
    /// </summary>
    private WanPortStatus GetWanPortStatus()
    {
      try
      {
        int timeout = GetTimeout();
        string connectionSuccessfulStatusCode = GetConnectionSuccessfulStatusCode();
        string invalidCredentialsStatusCode = GetInvalidCredentialsStatusCode();
        // The invalid-credentials code is used as a regular expression, so a configured value
        // containing regex metacharacters is matched as a pattern rather than as literal text.
        var regex = new Regex(invalidCredentialsStatusCode);

        var getConnectionStatusStringCommand = CommandFactory.Commands[cGetConnectionStatusStringCommandName] as ITelnetCommand;
        getConnectionStatusStringCommand.TelnetClient = TelnetClient;

        int previousOutputLength = 0;
        int count = 0;

        do
        {
          // There is no sleep before the first poll, so the worst case waits nine times; with the
          // default 10000 ms that is 90 seconds of sleeping.
          if (count > 0)
          {
            Thread.Sleep(timeout);
          }

          getConnectionStatusStringCommand.Execute();
          string output = getConnectionStatusStringCommand[cConnectionStatusStringVariableName];

          if (!string.IsNullOrEmpty(output))
          {
            // Example with the default codes: outputs "35" and then "3555" give new text "35",
            // where one "5" leaves the result open, and then "55", where two matches mean
            // InvalidCredentials. New text ending in "1" gives ConnectionSuccessful.
            string lastLine = output.Substring(previousOutputLength);

            if (!string.IsNullOrEmpty(lastLine))
            {
              // The comparison is against one character only, so a success code longer than one
              // character cannot match.
              if (lastLine[lastLine.Length - 1].ToString() == connectionSuccessfulStatusCode)
              {
                return WanPortStatus.ConnectionSuccessful;
              }

              int matchesCount = regex.Matches(lastLine).Count;

              if (matchesCount > 1)
              {
                return WanPortStatus.InvalidCredentials;
              }
            }

            // Records how much text has been seen so the next poll examines only appended text; an
            // empty output leaves the offset unchanged.
            previousOutputLength = output.Length;
          }

          count++;
        }
        while (count < 10);

        return WanPortStatus.InvalidConnectionSettings;
      }
      catch (Exception exception)
      {
        // Any failure while polling or parsing, Telnet errors included, reaches the caller as a
        // DomainException with the original exception kept as its inner exception.
        throw new DomainException("Произошла ошибка во время разбора строки статуса WAN-порта.", exception);
      }
    }

    /// <summary>
    /// Uses ConnectionStatusGettingTimeout when it parses as an integer and cPingTimeout otherwise:
    /// "5000" gives 5000, while "abc" or an empty value gives 10000.
    /// </summary>
    private int GetTimeout()
    {
      int timeout = cPingTimeout;
      string timeoutString = CommandFactory.Constants[cConnectionStatusGettingTimeoutConstantName];

      int parsedTimeout;

      if (!string.IsNullOrEmpty(timeoutString) && int.TryParse(timeoutString, out parsedTimeout))
      {
        timeout = parsedTimeout;
      }

      return timeout;
    }

    /// <summary>
    /// A null or empty constant keeps the default "1".
    /// </summary>
    private string GetConnectionSuccessfulStatusCode()
    {
      string connectionSuccessfulStatusCode = cDefaultConnectionSuccessfulStatusCode;
      string connectionSuccessfulStatusCodeFromConfiguration = CommandFactory.Constants[cConnectionSuccessfulStatusCodeConstantName];

      if (!string.IsNullOrEmpty(connectionSuccessfulStatusCodeFromConfiguration))
      {
        connectionSuccessfulStatusCode = connectionSuccessfulStatusCodeFromConfiguration;
      }

      return connectionSuccessfulStatusCode;
    }

    /// <summary>
    /// A null or empty constant keeps the default "5".
    /// </summary>
    private string GetInvalidCredentialsStatusCode()
    {
      string invalidCredentialsStatusCode = cDefaultInvalidCredentialsStatusCode;
      string invalidCredentialsStatusCodeFromConfiguration = CommandFactory.Constants[cInvalidCredentialsStatusCodeConstantName];

      if (!string.IsNullOrEmpty(invalidCredentialsStatusCodeFromConfiguration))
      {
        invalidCredentialsStatusCode = invalidCredentialsStatusCodeFromConfiguration;
      }

      return invalidCredentialsStatusCode;
    }

    /// <summary>
    /// Any exception, including a failed command lookup, counts as a disconnected cable.
    /// </summary>
    private bool IsWanCableConnected()
    {
      try
      {
        var getWanStatusCommand = CommandFactory.Commands[cGetWanStatusCommandName] as ITelnetCommand;
        getWanStatusCommand.TelnetClient = TelnetClient;
        getWanStatusCommand.Execute();

        string wanStatus = getWanStatusCommand[cWanStatusVariableName];
        // Exact, case-sensitive comparison; any other status text means the cable counts as
        // disconnected.
        bool result = (wanStatus == cCableConnectedWanStatus);

        return result;
      }
      catch
      {
        return false;
      }
    }
  }
}
