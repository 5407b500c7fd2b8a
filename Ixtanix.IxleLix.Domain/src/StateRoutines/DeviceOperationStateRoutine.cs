using System;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;

namespace Ixtanix.IxleLix.Domain.StateRoutines
{
  /// <summary>
  /// Базовый класс для процедур работы с устройством посредством
  /// посылки команд через telnet-клиент.
  /// </summary>
  [Serializable]
  public abstract class DeviceOperationStateRoutine : StateRoutineBase
  {
    private ITelnetClient mTelnetClient;
    private ICommandFactory mCommandFactory;

    /// <summary>
    /// Both properties must be set before execution starts; the asynchronous subclass uses them
    /// without null checks.
    /// </summary>
    public ITelnetClient TelnetClient {  
      get => mTelnetClient;
      set => mTelnetClient = value;
    }
  
    public ICommandFactory CommandFactory {  
      get => mCommandFactory;
      set => mCommandFactory = value;
    }

    protected DeviceOperationStateRoutine() { }
  }
}
