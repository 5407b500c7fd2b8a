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
    private ITelnetClient pi;
    private ICommandFactory pj;

    /// <summary>
    /// Both properties must be set before execution starts; the asynchronous subclass uses them
    /// without null checks.
    /// </summary>
    public ITelnetClient TelnetClient {  
      get => pi;
      set => pi = value;
    }
  
    public ICommandFactory CommandFactory {  
      get => pj;
      set => pj = value;
    }

    protected DeviceOperationStateRoutine() { }
  }
}
