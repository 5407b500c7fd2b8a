using System;

using UD = System.Diagnostics.Debug;
using LC = Ixtanix.IxleLix.Resources.Localizable;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.Services.Networking;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using System.Diagnostics;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
  [Serializable]
  [StateRoutineResults(typeof(WaitDeviceIsAvailableStateRoutine.RoutineResult))]
  public sealed class WaitDeviceIsAvailableStateRoutine : StateRoutineBase
  {
    /// <summary>
    /// Результат выполнения процедуры.
    /// </summary>
    public enum RoutineResult
    { 
      /// <summary>
      /// Успешное выполнение
      /// </summary>
      Successful = 1, 
      /// <summary>
      /// Устройство не доступно
      /// </summary>
      ErrDeviceConnectionLost = 0
    }

    private int mWaitSecondsBeforeCheck;
    private IPAddress mIPAddress;
    private int mPort;

    /// <summary>
    /// Время в секундах, которое необходимо выждать после вызова процедуры перед
    /// фактическим опросом устройства на доступность.
    /// </summary>
    public int WaitSecondsBeforeCheck {
      get => mWaitSecondsBeforeCheck;
      set => mWaitSecondsBeforeCheck = value;
    }

    /// <summary>
    /// IP-адрес устройства.
    /// </summary>
    public IPAddress IPAddress {
      get => mIPAddress;
      set => mIPAddress = value;
    }

    /// <summary>
    /// Порт доступа к устройству.
    /// </summary>
    public int Port {
      get => mPort;
      set => mPort = value;
    }

    /// <inheritdoc />
    public override void BeginExecution()
    {
      // Выдерживаем паузу в течение <see cref="WaitSecondsBeforeCheck"/> секунд 
      // перед фактической проверкой на доступность устройства.
      Thread.Sleep(WaitSecondsBeforeCheck * 1000);

      bool lIsConnectionAlive;
      try
      {
        // Allows up to 5 minutes 20 seconds in total, with each probe limited to 20 seconds, so
        // that a device that is rebooting has time to come back.
        lIsConnectionAlive = NetworkUtils.CheckConnectionSync(
          timeout: new TimeSpan(0, 5, 20), // Время ожидания связи из-за сетевых задержек
          turnTimeout: new TimeSpan(0, 0, 20), // Тайм-аут внутри каждой попытки
          ipAddress: IPAddress, port: Port
        );
      }
      catch (SocketException se)
      {
        Trace.WriteLine(@"WaitDeviceIsAvailableStateRoutine Exception has been thrown while checking connection by NetworkUtils.CheckConnectionSync: " + se.Message);
        // Rethrown after tracing, so a socket error leaves without any completion notification.
        throw;
      }

      // Successful is 1 and ErrDeviceConnectionLost is 0, but NotifyCompleted sends the member
      // name, not the number.
      RoutineResult lResult = lIsConnectionAlive
        ? RoutineResult.Successful
        : RoutineResult.ErrDeviceConnectionLost;
      NotifyCompleted(lResult);
    }
  }
}
