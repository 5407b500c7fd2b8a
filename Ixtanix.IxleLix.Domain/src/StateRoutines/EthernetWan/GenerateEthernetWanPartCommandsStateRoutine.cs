/*
 * Builds the ordered list of Telnet commands that configure a device's Ethernet WAN connection
 * from EthernetWanConfiguration. DoWorkload calls PrepareCommands, which picks a generator from
 * the strategy constant in CommandFactory.Constants (default "1") and lets it fill
 * TelnetCommandsToExecute. The outcome then sets the progress item status and the routine result.
 * Both generators follow one preamble: clear the list, add the configured-flag command, drop the
 * VPN tunnel, reset and add static routes, and prepare for configuration. They then branch on
 * AccessType. Each command is created by CommandFactory, bound to the routine's TelnetClient and
 * given its variables by name, so the list keeps the order in which commands were generated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.EthernetWan
{
  /// <summary>
  /// Процедура состояния генерации команд для настройки соединения по Ethernet.
  /// </summary>
  public class GenerateEthernetWanPartCommandsStateRoutine
    : AsyncDeviceOperationStateRoutine
  {
    /// <summary>
    /// Used when CommandFactory.Constants has no entry under StrategyIdConstantName, so a factory
    /// without that constant gets the version 1 generator.
    /// </summary>
    private const string DefaultCommandGeneratingVersion = "1";
    /// <summary>
    /// Key looked up in CommandFactory.Constants; its value selects the generator in
    /// PrepareCommands, where only "1" and "2" are accepted.
    /// </summary>
    private const string StrategyIdConstantName = "InternetThroughEthernetCommandGenerationStrategy";

    /// <summary>
    /// Реестр команд Telnet.
    /// </summary>
    public IList<ITelnetCommand> TelnetCommandsToExecute { get; set; }

    /// <summary>
    /// Конфигурация соединения по Ethernet устройства.
    /// </summary>
    public EthernetWanConfiguration EthernetWanConfiguration { get; set; }

    /// <summary>
    /// Creates a progress item in the Executing state with a fresh Guid; DoWorkload later
    /// dereferences ProgressItem to set its final status, so this must have run before it.
    /// </summary>
    protected override void PrepareProgressItems()
    {
      ProgressItem = new ProgressItem
                     {
                       Id = Guid.NewGuid(),
                       Status = ProgressItemStatusEnum.Executing,
                       Text = Localizable.UIProgressGeneratingDeviceConfigurationCommandsItemText
                     };

      // The item stays in ProgressItem even when there is no Progress collection to register it
      // in.
      if (Progress != null)
        Progress.ProgressItems.Add(ProgressItem);
    }

    /// <summary>
    /// Runs generation synchronously and completes the routine with Success or FailedWithError; an
    /// unknown strategy version throws out of PrepareCommands before either status is set.
    /// </summary>
    protected override void DoWorkload()
    {
      // Генерация команд.
      var commandGenerationResult = PrepareCommands();

      if (commandGenerationResult)
      {
        // The status is updated before NotifyCompleted, so the item already shows the outcome when
        // completion is reported.
        ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
        NotifyCompleted(StateRoutineResult.Success);
      }
      else
      {
        ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
        NotifyCompleted(StateRoutineResult.FailedWithError);
      }
    }

    /// <summary>
    /// Base for the version-specific generators. It holds the owning routine, whose CommandFactory,
    /// TelnetClient, TelnetCommandsToExecute and EthernetWanConfiguration it reads and fills. It
    /// also offers helpers to append a command, set its variables and test for a dotted IPv4
    /// address.
    /// </summary>
    private abstract class CommandGenerator
    {
      private GenerateEthernetWanPartCommandsStateRoutine routine;

      protected CommandGenerator(GenerateEthernetWanPartCommandsStateRoutine aRoutine)
      {
        // A generator without a routine could not reach the factory or the command list, so a null
        // routine is rejected at construction.
        if (aRoutine == null)
          throw new ArgumentNullException("aRoutine", "Процедура, для которой будут сгенерированы команды, не задана.");

        Routine = aRoutine;
      }

      protected GenerateEthernetWanPartCommandsStateRoutine Routine
      {
        get { return routine; }
        private set { routine = value; }
      }

      public abstract void GenerateCommands();

      /// <summary>
      /// Creates the command by its id through the routine's factory, attaches the routine's Telnet
      /// client and appends it to TelnetCommandsToExecute. The returned reference is the object now
      /// in the list, so variables set on it afterwards belong to the queued command.
      /// </summary>
      protected ITelnetCommand AddCommandToExecute(string aCommandId)
      {
        ITelnetCommand telnetCommand = Routine.CommandFactory.CreateCommand(aCommandId) as ITelnetCommand;
        telnetCommand.TelnetClient = Routine.TelnetClient;
        Routine.TelnetCommandsToExecute.Add(telnetCommand);

        return telnetCommand;
      }

      /// <summary>
      /// Looks the variable up by name in the command's Variables collection and overwrites its
      /// value; the name is used exactly as given.
      /// </summary>
      protected void SetVariable(IFirmwareCommand aCommand, string aVariableName, string aValue)
      {
        IVariable variable = aCommand.Variables[aVariableName];
        variable.Value = aValue;
      }

      private const string cIpAddressPattern = @"\A(?:\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\"
                                               + @".){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)\z";

      /// <summary>
      /// Builds a new Regex on each call. Regex.IsMatch throws ArgumentNullException for a null
      /// address, and PrepareCommands catches that and reports a failed generation.
      /// </summary>
      protected bool IsIpAddress(string aAddress)
      {
        var regex = new Regex(cIpAddressPattern);
        var match = regex.IsMatch(aAddress);

        return match;
      }
    }

    /// <summary>
    /// Генератор команд для прошивок версии 1.
    /// </summary>
    private class CommandGeneratorVersion1 : CommandGenerator
    {
      private const string ConfigureFreeAccessDynamicCommand = @"ConfigureFreeAccessDynamic";
      private const string ConfigureFreeAccessStaticCommand = @"ConfigureFreeAccessStatic";
      private const string ConfigureIeee8021xCommand = @"ConfigureIeee8021x";
      private const string ConfigureL2tpCommand = @"ConfigureL2tp";
      private const string ConfigurePppoeCommand = @"ConfigurePppoe";
      private const string ConfigurePptpCommand = @"ConfigurePptp";
      private const string DisableDnsSlotCommand = @"DisableDnsSlot";
      private const string DisableIeee8021xCommand = @"DisableIeee8021x";
      private const string DropVpnTunnelCommand = @"DropVpnTunnel";
      private const string PppoeSetPhysicalWanToNoneCommand = @"PppoeSetPhysicalWanToNone";
      private const string PrepareForConfigurationCommand = @"PrepareForConfiguration";
      private const string RemoveStaticRouteCommand = @"RemoveStaticRoute";
      private const string SetAllDnsSlotsToAutoCommand = @"SetAllDnsSlotsToAuto";
      private const string SetConfiguredFlagCommand = @"SET_CONFIGURED_FLAG";
      private const string SetCustomDnsSlotCommand = @"SetCustomDnsSlot";
      private const string SetDynamicL2tpDomainNameCommand = @"SetDynamicL2tpDomainName";
      private const string SetDynamicL2tpIpAddressCommand = @"SetDynamicL2tpIpAddress";
      private const string SetDynamicPppoeIpAddressCommand = @"SetDynamicPppoeIpAddress";
      private const string SetDynamicPptpDomainNameCommand = @"SetDynamicPptpDomainName";
      private const string SetDynamicPptpIpAddressCommand = @"SetDynamicPptpIpAddress";
      private const string SetStaticL2tpIpAddressCommand = @"SetStaticL2tpIpAddress";
      private const string SetStaticPppoeIpAddressCommand = @"SetStaticPppoeIpAddress";
      private const string SetStaticPptpIpAddressCommand = @"SetStaticPptpIpAddress";
      private const string SetStaticRouteCommand = @"SetStaticRoute";
      private const string WanNodeSaveCommand = @"WanNodeSave";

      public CommandGeneratorVersion1(GenerateEthernetWanPartCommandsStateRoutine aRoutine)
        : base(aRoutine)
      {
      }

      /// <summary>
      /// Rebuilds TelnetCommandsToExecute from scratch, and clearing first keeps a repeated run
      /// from appending to an earlier one. The common preamble precedes the access-type branch. An
      /// AccessType outside the five handled values throws, which PrepareCommands turns into a
      /// false result.
      /// </summary>
      public override void GenerateCommands()
      {
        Routine.TelnetCommandsToExecute.Clear();
        AddCommandToExecute(SetConfiguredFlagCommand);
        DropVpnTunnel();
        ConfigureStaticRoutes();
        PrepareForConfiguration();

        switch (Routine.EthernetWanConfiguration.AccessType)
        {
          case AccessType.FreeAccess:
            ConfigureFreeAccess();
            break;
          case AccessType.Pppoe:
            ConfigurePppoe();
            break;
          case AccessType.Pptp:
            ConfigurePptp();
            break;
          case AccessType.L2tp:
            ConfigureL2tp();
            break;
          case AccessType.Ieee8021x:
            ConfigureIeee8021x();
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
      }

      private void DropVpnTunnel()
      {
        AddCommandToExecute(DropVpnTunnelCommand);
      }

      private void ConfigureStaticRoutes()
      {
        // All remove commands are queued before any set command, so slots not reused by the
        // current routes stay removed.
        CleanStaticRoutes();
        // Route slots are numbered from 1, matching the 1..25 range cleared above; with two routes
        // the set commands use indexes "1" and "2".
        int counter = 1;
        foreach (var route in Routine.EthernetWanConfiguration.StaticRoutes)
        {
          var command = AddCommandToExecute(SetStaticRouteCommand);
          SetVariable(command, "StaticRouteIndex", counter.ToString(CultureInfo.InvariantCulture));
          SetVariable(command, "IpAddress", route.IpAddress);
          SetVariable(command, "Bits", route.IpAddressMask.ToString(CultureInfo.InvariantCulture));
          // Every route uses the configuration's single GatewayIp rather than a per-route gateway.
          SetVariable(command, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
          counter++;
        }
      }

      /// <summary>
      /// Queues one remove command for each slot index from 1 through 25, 25 commands in all,
      /// however many routes are configured.
      /// </summary>
      private void CleanStaticRoutes()
      {
        for (int counter = 1; counter <= 25; counter++)
        {
          var command = AddCommandToExecute(RemoveStaticRouteCommand);
          SetVariable(command, "StaticRouteIndex", counter.ToString(CultureInfo.InvariantCulture));
        }
      }

      private void PrepareForConfiguration()
      {
        AddCommandToExecute(PrepareForConfigurationCommand);
      }

      /// <summary>
      /// Order is: disable 802.1x, reset DNS, set the WAN address (static with IP, mask and
      /// gateway, or dynamic), then WanNodeSave, which closes every access-type branch.
      /// </summary>
      private void ConfigureFreeAccess()
      {
        DiableIeee8021x();
        ConfigureDnsServers();

        // IsWanIpStatic also decides DNS handling in ConfigureDnsServers, so a static address goes
        // with custom DNS slots and a dynamic one with automatic DNS.
        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          var command = AddCommandToExecute(ConfigureFreeAccessStaticCommand);
          SetVariable(command, "IpAddress", Routine.EthernetWanConfiguration.WanIp);
          SetVariable(command, "NetMask", Routine.EthernetWanConfiguration.WanIpMask);
          SetVariable(command, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
        }
        else
        {
          AddCommandToExecute(ConfigureFreeAccessDynamicCommand);
        }

        AddCommandToExecute(WanNodeSaveCommand);
      }

      private void ConfigurePppoe()
      {
        DiableIeee8021x();
        ConfigureDnsServers();

        var command = AddCommandToExecute(ConfigurePppoeCommand);
        SetVariable(command, "Login", Routine.EthernetWanConfiguration.UserName);
        SetVariable(command, "Password", Routine.EthernetWanConfiguration.Password);

        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          var ipCommand = AddCommandToExecute(SetStaticPppoeIpAddressCommand);
          SetVariable(ipCommand, "IpAddress", Routine.EthernetWanConfiguration.WanIp);
          SetVariable(ipCommand, "NetMask", Routine.EthernetWanConfiguration.WanIpMask);
          SetVariable(ipCommand, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
        }
        else
        {
          // For a dynamic address the authentication server is passed as ServiceName; a null or
          // empty value becomes the two-character string of quotes rather than an empty variable.
          var ipCommand = AddCommandToExecute(SetDynamicPppoeIpAddressCommand);
          var serviceName =
            (!string.IsNullOrEmpty(Routine.EthernetWanConfiguration.AuthenticationServer))
              ? Routine.EthernetWanConfiguration.AuthenticationServer
              : "\"\"";
          SetVariable(ipCommand, "ServiceName", serviceName);

          // When the configuration reports no DHCP on the physical WAN, one extra command is
          // queued after the service name is set.
          if (!Routine.EthernetWanConfiguration.IsPhysicalWanDhcpPresent)
          {
            AddCommandToExecute(PppoeSetPhysicalWanToNoneCommand);
          }
        }

        AddCommandToExecute(WanNodeSaveCommand);
      }

      private void ConfigurePptp()
      {
        DiableIeee8021x();
        ConfigureDnsServers();

        // Выполняем 'Устройства' => 'Интерфейсы' => 'WAN' => 'PPTP'
        var command = AddCommandToExecute(ConfigurePptpCommand);
        SetVariable(command, "Login", Routine.EthernetWanConfiguration.UserName);
        SetVariable(command, "Password", Routine.EthernetWanConfiguration.Password);

        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          var ipCommand = AddCommandToExecute(SetStaticPptpIpAddressCommand);
          SetVariable(ipCommand, "IpAddress", Routine.EthernetWanConfiguration.WanIp);
          SetVariable(ipCommand, "NetMask", Routine.EthernetWanConfiguration.WanIpMask);
          SetVariable(ipCommand, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
        }
        else if (IsIpAddress(Routine.EthernetWanConfiguration.AuthenticationServer))
        {
          var ipCommand = AddCommandToExecute(SetDynamicPptpIpAddressCommand);
          SetVariable(ipCommand, "VpnServer", Routine.EthernetWanConfiguration.AuthenticationServer);
        }
        else
        {
          var ipCommand = AddCommandToExecute(SetDynamicPptpDomainNameCommand);
          SetVariable(ipCommand, "VpnServer", Routine.EthernetWanConfiguration.AuthenticationServer);
        }

        AddCommandToExecute(WanNodeSaveCommand);
      }

      private void ConfigureL2tp()
      {
        DiableIeee8021x();
        ConfigureDnsServers();

        // Выполняем 'Устройства' => 'Интерфейсы' => 'WAN' => 'L2TP'
        var command = AddCommandToExecute(ConfigureL2tpCommand);
        SetVariable(command, "Login", Routine.EthernetWanConfiguration.UserName);
        SetVariable(command, "Password", Routine.EthernetWanConfiguration.Password);
        // Unlike PPTP, L2TP also puts VpnServer on the main command, so in the dynamic cases the
        // server value is set on two commands.
        SetVariable(command, "VpnServer", Routine.EthernetWanConfiguration.AuthenticationServer);

        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          // Выполняем 'Устройства' -> 'Интерфейсы' -> 'WAN' -> 'L2TP' -> 'Предопределенный IP-адрес'
          var ipCommand = AddCommandToExecute(SetStaticL2tpIpAddressCommand);
          SetVariable(ipCommand, "IpAddress", Routine.EthernetWanConfiguration.WanIp);
          SetVariable(ipCommand, "NetMask", Routine.EthernetWanConfiguration.WanIpMask);
          SetVariable(ipCommand, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
        }
        else if (IsIpAddress(Routine.EthernetWanConfiguration.AuthenticationServer))
        {
          var ipCommand = AddCommandToExecute(SetDynamicL2tpIpAddressCommand);
          SetVariable(ipCommand, "VpnServer", Routine.EthernetWanConfiguration.AuthenticationServer);
        }
        else
        {
          var ipCommand = AddCommandToExecute(SetDynamicL2tpDomainNameCommand);
          SetVariable(ipCommand, "VpnServer", Routine.EthernetWanConfiguration.AuthenticationServer);
        }

        AddCommandToExecute(WanNodeSaveCommand);
      }

      /// <summary>
      /// Unlike the other branches, this one queues no DisableIeee8021x. It sets the 802.1x
      /// credentials first, then DNS, then reuses the free-access static or dynamic address
      /// commands.
      /// </summary>
      private void ConfigureIeee8021x()
      {
        // Выполняем 'Устройства' => 'Интерфейсы' => 'WAN' => '802.1x'
        var command = AddCommandToExecute(ConfigureIeee8021xCommand);
        SetVariable(command, "Login", Routine.EthernetWanConfiguration.UserName);
        SetVariable(command, "Password", Routine.EthernetWanConfiguration.Password);

        ConfigureDnsServers();
        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          var ipCommand = AddCommandToExecute(ConfigureFreeAccessStaticCommand);
          SetVariable(ipCommand, "IpAddress", Routine.EthernetWanConfiguration.WanIp);
          SetVariable(ipCommand, "NetMask", Routine.EthernetWanConfiguration.WanIpMask);
          SetVariable(ipCommand, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
        }
        else
        {
          AddCommandToExecute(ConfigureFreeAccessDynamicCommand);
        }

        AddCommandToExecute(WanNodeSaveCommand);
      }

      private void DiableIeee8021x()
      {
        // Выполняем 'Устройства' => 'Интерфейсы' => 'WAN' => '802.1x'
        AddCommandToExecute(DisableIeee8021xCommand);
      }

      /// <summary>
      /// Disables slots 0, 1 and 2 first. It then writes custom servers for a static WAN, or sets
      /// all slots to automatic for a dynamic one.
      /// </summary>
      private void ConfigureDnsServers()
      {
        for (int counter = 0; counter < 3; counter++)
        {
          var command = AddCommandToExecute(DisableDnsSlotCommand);
          SetVariable(command, "DnsSlotIndex", counter.ToString(CultureInfo.InvariantCulture));
        }

        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          int counter = 0;
          foreach (var server in Routine.EthernetWanConfiguration.DnsServers)
          {
            // At most three servers are written: with four configured, slots 0 to 2 get the first
            // three and the fourth is ignored. An empty DnsServers list leaves all three slots
            // disabled.
            if (counter > 2)
              break;

            var command = AddCommandToExecute(SetCustomDnsSlotCommand);
            SetVariable(command, "DnsSlotIndex", counter.ToString(CultureInfo.InvariantCulture));
            SetVariable(command, "DnsAddress", server.IpAddress);
            counter++;
          }
        }
        else
        {
          AddCommandToExecute(SetAllDnsSlotsToAutoCommand);
        }
      }
    }

    /// <summary>
    /// Генератор команд для прошивок версии 2.
    /// </summary>
    private class CommandGeneratorVersion2 : CommandGenerator
    {
      // Common WAN settings
      private const string WanConfigureDynamicVpn = @"WanConfigureDynamicVpn";
      private const string WanConfigureFreeAccessDynamic = @"WanConfigureFreeAccessDynamic";
      private const string WanConfigureFreeAccessStatic = @"WanConfigureFreeAccessStatic";
      private const string WanConfigureIeee8021x = @"WanConfigureIeee8021x";
      private const string WanConfigureStaticVpn = @"WanConfigureStaticVpn";
      private const string WanDisableIeee8021x = @"WanDisableIeee8021x";
      private const string WanDropVpnTunnel = @"WanDropVpnTunnel";
      private const string WanPrepareForConfiguration = @"WanPrepareForConfiguration";
      private const string WanSetAllDnsSlotsToAuto = @"WanSetAllDnsSlotsToAuto";         
      private const string SetConfiguredFlagCommand = @"SetConfiguredFlag";
      private const string WanSetDnsServers = @"WanSetDnsServers";
      private const string WanSetStaticRoute = @"WanSetStaticRoute"; 
      private const string WanClearStaticRoutes = @"WanClearStaticRoutes";

      public CommandGeneratorVersion2(GenerateEthernetWanPartCommandsStateRoutine aRoutine)
        : base(aRoutine)
      {
      }

      /// <summary>
      /// Same preamble order as version 1, but with the version 2 command ids; PPPoE, PPTP and L2TP
      /// share one VPN configuration path.
      /// </summary>
      public override void GenerateCommands()
      {
        Routine.TelnetCommandsToExecute.Clear();
        AddCommandToExecute(SetConfiguredFlagCommand);
        DropVpnTunnel();
        ConfigureStaticRoutes();
        PrepareForConfiguration();

        switch (Routine.EthernetWanConfiguration.AccessType)
        {
          case AccessType.FreeAccess:
            ConfigureFreeAccess();
            break;

          case AccessType.Pppoe:
          case AccessType.Pptp:
          case AccessType.L2tp:
            ConfigureVpn();
            break;

          case AccessType.Ieee8021x:
            ConfigureIeee8021X();
            break;

          default:
            throw new ArgumentOutOfRangeException();
        }
      }

      /// <summary>
      /// Chooses the static or dynamic VPN command, then sets the shared variables on whichever was
      /// chosen; only the static variant also carries IP, mask and gateway.
      /// </summary>
      private void ConfigureVpn()
      {
        DiableIeee8021X();
        ConfigureDnsServers();

        ITelnetCommand command;
        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          command = AddCommandToExecute(WanConfigureStaticVpn);
          SetVariable(command, "IpAddress", Routine.EthernetWanConfiguration.WanIp);
          SetVariable(command, "NetMask", Routine.EthernetWanConfiguration.WanIpMask);
          SetVariable(command, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
        }
        else
        {
          command = AddCommandToExecute(WanConfigureDynamicVpn);
        }

        // The enum name becomes the value, so AccessType.Pptp gives "Pptp"; the same ToString
        // conversion feeds Authentication and Encryption.
        SetVariable(command, "VpnType", Routine.EthernetWanConfiguration.AccessType.ToString());

        // A null or empty server is sent as the two-character quotes string, as with the version 1
        // PPPoE service name.
        string vpnServer = 
          (!string.IsNullOrEmpty(Routine.EthernetWanConfiguration.AuthenticationServer))
          ? Routine.EthernetWanConfiguration.AuthenticationServer
          : "\"\"";
        SetVariable(command, "VpnServer", vpnServer);
        SetVariable(command, "Authentication", Routine.EthernetWanConfiguration.AuthenticationProtocol.ToString());
        SetVariable(command, "Encryption", Routine.EthernetWanConfiguration.EncryptionProtocol.ToString());
        SetVariable(command, "Login", Routine.EthernetWanConfiguration.UserName);
        SetVariable(command, "Password", Routine.EthernetWanConfiguration.Password);
      }

      private void DropVpnTunnel()
      {
        AddCommandToExecute(WanDropVpnTunnel);
      }

      private void PrepareForConfiguration()
      {
        AddCommandToExecute(WanPrepareForConfiguration);
      }

      private void ConfigureFreeAccess()
      {
        DiableIeee8021X();
        ConfigureNonVpn();
      }

      /// <summary>
      /// The 802.1x credentials are queued before the shared non-VPN DNS and address commands; free
      /// access differs only by disabling 802.1x instead.
      /// </summary>
      private void ConfigureIeee8021X()
      {
        var command = AddCommandToExecute(WanConfigureIeee8021x);
        SetVariable(command, "Login", Routine.EthernetWanConfiguration.UserName);
        SetVariable(command, "Password", Routine.EthernetWanConfiguration.Password);

        ConfigureNonVpn();
      }

      /// <summary>
      /// Shared by free access and 802.1x: DNS comes first, then either the static address command
      /// with IP, mask and gateway or the dynamic one.
      /// </summary>
      private void ConfigureNonVpn()
      {
        ConfigureDnsServers();
        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          var command = AddCommandToExecute(WanConfigureFreeAccessStatic);
          SetVariable(command, "IpAddress", Routine.EthernetWanConfiguration.WanIp);
          SetVariable(command, "NetMask", Routine.EthernetWanConfiguration.WanIpMask);
          SetVariable(command, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
        }
        else
        {
          AddCommandToExecute(WanConfigureFreeAccessDynamic);
        }
      }

      private void DiableIeee8021X()
      {
        AddCommandToExecute(WanDisableIeee8021x);
      }

      /// <summary>
      /// One command resets every slot to automatic, and a static WAN then gets a single command
      /// carrying three addresses. Missing entries are sent as empty strings, so with one server
      /// DnsAddress1 holds it and DnsAddress2 and DnsAddress3 are empty. Servers beyond the third
      /// are ignored.
      /// </summary>
      private void ConfigureDnsServers()
      {
        AddCommandToExecute(WanSetAllDnsSlotsToAuto);
        if (Routine.EthernetWanConfiguration.IsWanIpStatic)
        {
          string primaryDns = Routine.EthernetWanConfiguration.DnsServers.Count > 0 ? Routine.EthernetWanConfiguration.DnsServers[0].IpAddress : string.Empty;
          string secondaryDns = Routine.EthernetWanConfiguration.DnsServers.Count > 1 ? Routine.EthernetWanConfiguration.DnsServers[1].IpAddress : string.Empty;
          string thirdDns = Routine.EthernetWanConfiguration.DnsServers.Count > 2 ? Routine.EthernetWanConfiguration.DnsServers[2].IpAddress : string.Empty;
          var command = AddCommandToExecute(WanSetDnsServers);
          SetVariable(command, "DnsAddress1", primaryDns);
          SetVariable(command, "DnsAddress2", secondaryDns);
          SetVariable(command, "DnsAddress3", thirdDns);
        }
      }

      /// <summary>
      /// Routes carry no index here. One clear command takes the place of version 1's 25 per-slot
      /// removals, and each route appends its own set command with the common gateway.
      /// </summary>
      private void ConfigureStaticRoutes()
      {
        CleanStaticRoutes();
        foreach (var route in Routine.EthernetWanConfiguration.StaticRoutes)
        {
          var command = AddCommandToExecute(WanSetStaticRoute);
          SetVariable(command, "IpAddress", route.IpAddress);
          SetVariable(command, "Bits", route.IpAddressMask.ToString(CultureInfo.InvariantCulture));
          SetVariable(command, "GatewayIp", Routine.EthernetWanConfiguration.GatewayIp);
        }
      }

      private void CleanStaticRoutes()
      {
        AddCommandToExecute(WanClearStaticRoutes);
      }
    }

    /// <summary>
    /// Подготовка команд Telnet.
    /// </summary>
    private bool PrepareCommands()
    {
      // A missing constant falls back to "1". The value is compared as a string, so "2" selects
      // version 2 and anything else, such as "3", throws below.
      var version = CommandFactory.Constants.ContainsKey(StrategyIdConstantName)
        ? CommandFactory.Constants[StrategyIdConstantName]
        : DefaultCommandGeneratingVersion;
      CommandGenerator generator;

      switch (version)
      {
        case "1":
          generator = new CommandGeneratorVersion1(this);
          break;

        case "2":
          generator = new CommandGeneratorVersion2(this);
          break;

        default:
          // Thrown outside the try block, so it bypasses ExceptionHandlingPolicy and leaves
          // DoWorkload before NotifyCompleted is called.
          throw new IxleLixException(
            string.Format(
              "Встречен неизвестная версия алгоритма генерации команд настройки подключения через по Ethernet выделенной линии '{0}'.",
              version));
      }

      // Any exception during generation, such as an unhandled AccessType or a null server address
      // in IsIpAddress, goes to the exception policy and yields false. Commands added before the
      // failure remain in TelnetCommandsToExecute.
      try
      {
        generator.GenerateCommands();
      }
      catch (Exception exception)
      {
        // Обработать полученное исключение.
        ExceptionHandlingPolicy.HandleDomainLayerException(exception);
        return false;
      }

      return true;
    }
  }
}
