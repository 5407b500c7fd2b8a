namespace Ixtanix.IxleLix
{
  using System;
  using System.Threading;
  using Ixtanix.IxleLix.Core;
  using Ixtanix.IxleLix.Domain.Services.Updating.Updates;

  /// <summary>
  /// The program's start. The named mutex is held for as long as IxleLix runs, so that SetupStarter
  /// starts an installer only once the program has exited.
  /// </summary>
  static class Program
  {
    [STAThread]
    static void Main()
    {
      using (var lMutex = new Mutex(true, InstallIxleLixAction.IxleLixMutexName))
      {
        EntryPoint.Run();
      }
    }
  }
}
