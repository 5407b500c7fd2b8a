/*
 * Reads four environment variables naming a file to launch, its arguments, a mutex name and a
 * process name, and exits with an error code if any is unset. It then polls up to 30 times, one
 * second apart, trying to take the named mutex without waiting. While it holds the mutex, it
 * counts the processes with the given name. Once the mutex is taken and the process check passes,
 * the mutex is released and the file is started. If no attempt succeeds, it exits with a timeout
 * code instead of launching.
 */
namespace Ixtanix.IxleLix.SetupStarter
{
  using System;
  using System.Diagnostics;
  using System.IO;
  using System.Threading;

  class Program
  {
    private const int WAIT_TRIES_COUNT = 30;
    /// <summary>
    /// Together with the try count this gives a total wait of about 30 × 1000 ms = 30 seconds
    /// before giving up.
    /// </summary>
    private const int WAIT_BETWEEN_TRY_DELAY = 1*1000;

    private const string VAR_START_FILE = "NF2SetupStarter_START_FILE";
    private const string VAR_START_FILE_ARGUMENTS = "NF2SetupStarter_START_FILE_ARGUMENTS";
    private const string VAR_CHECK_MUTEX = "NF2SetupStarter_CHECK_MUTEX";
    private const string VAR_CHECK_PROCESSNAME = "NF2SetupStarter_CHECK_PROCESSNAME";

    private static String[] REQUIRED_ENV_VARS = new string[] { VAR_START_FILE, VAR_START_FILE_ARGUMENTS, VAR_CHECK_MUTEX, VAR_CHECK_PROCESSNAME };

    static void Main(string[] args)
    {
      var updateFile = Environment.GetEnvironmentVariable(VAR_START_FILE);
      var updateFileArguments = Environment.GetEnvironmentVariable(VAR_START_FILE_ARGUMENTS);
      var mutexName = Environment.GetEnvironmentVariable(VAR_CHECK_MUTEX);
      var processName = Environment.GetEnvironmentVariable(VAR_CHECK_PROCESSNAME);

      // An empty string still passes this check; only unset variables cause the exit.
      if (updateFile == null || updateFileArguments == null || mutexName == null || processName == null)
      {
        Console.WriteLine("This tool is designated to be executed by IxleLix application. Run 'IxleLix.exe'");
        Environment.Exit((int)ExitCodes.REQIURED_ARGS_MISSED);
      }

      var success = WaitCheckingProcessIsClosed(mutexName, processName);

      if (!success)
      {
        Console.WriteLine("Can not start execution until process is not closed");
        Environment.Exit((int)ExitCodes.PROCESS_CLOSE_TIMEOUT);
        return;
      }

      var startInfo = new ProcessStartInfo();
      startInfo.FileName = updateFile;
      startInfo.Arguments = updateFileArguments;
      // The launched file runs from its own folder, so relative paths inside it resolve there.
      startInfo.WorkingDirectory = Path.GetDirectoryName(updateFile);
      Process.Start(startInfo);
    }

    private static bool WaitCheckingProcessIsClosed(string mutexName, string processName)
    {
      for (var counter = 0; counter < WAIT_TRIES_COUNT; counter++)
      {
        var mutex = GetMutex(mutexName);
        if (mutex != null)
        {
          // The process check runs while the mutex is held, and the mutex is released and closed
          // before the result is acted on.
          var processIsClosed = IsProcessClosed(processName);

          mutex.ReleaseMutex();
          mutex.Close();

          if (processIsClosed)
          {
            Trace.WriteLine("IxleLix process is not started");
            return true;
          }
        }

        // wait and try again
        Thread.Sleep(WAIT_BETWEEN_TRY_DELAY);
      }

      return false;
    }

    private static Mutex GetMutex(string mutexName)
    {
      // create mutex at same place where our application expect it to be 
      var mutex = new Mutex(false, mutexName);

      bool acquired;
      try
      {
        // A zero timeout makes this a single non-blocking attempt; the retry loop in
        // WaitCheckingProcessIsClosed supplies the waiting.
        acquired = mutex.WaitOne(TimeSpan.Zero, true);
      }
      catch (AbandonedMutexException)
      {
        // the previous holder exited without releasing; ownership passes to this thread
        acquired = true;
      }

      // if resource is locked, we can not call other process
      if (!acquired)
      {
        mutex.Close();
        mutex = null;
      }
      return mutex;
    }

    private static bool IsProcessClosed(string processName)
    {
      var processList = Process.GetProcessesByName(processName);
      // Only exactly one match counts as still running; zero or more than one match returns true.
      if (processList.Length == 1)
      {
        // here process is exists and should be not alive, but still exists
        return false;
      }

      // process already closed
      return true;
    }

  }
}
