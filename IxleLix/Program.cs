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
      bool lOwned;
      using (var lMutex = new Mutex(true, InstallIxleLixAction.IxleLixMutexName, out lOwned))
      {
        EntryPoint.Run();
        if (lOwned)
        {
          lMutex.ReleaseMutex();
        }
      }
    }
  }
}
