/*
 * Runs the SetupStarter assembly as a child process and checks how it behaves. Its settings reach
 * it only through the NF2SetupStarter_* environment variables. Without them it must exit with
 * REQIURED_ARGS_MISSED and print text that mentions IxleLix.exe. With them and a mutex that no one
 * holds, it must exit with 0 and run the start file with the given arguments. A shell script
 * stands in for that file: it writes its arguments to started.txt in its working folder, which
 * shows the folder the file was started in.
 */
namespace IxleLix.Tests.Framework
{
  using System;
  using System.Diagnostics;
  using System.IO;
  using System.Threading;
  using Xunit;

  /// <summary>
  /// SetupStarter is run as the process an update starts.
  /// </summary>
  public class SetupStarterTests
  {
    internal static Process StartSetupStarter(string aStartFile, string aArguments, string aMutexName)
    {
      // UseShellExecute must be false so that EnvironmentVariables and RedirectStandardOutput take
      // effect.
      var lStartInfo = new ProcessStartInfo(typeof(Ixtanix.IxleLix.SetupStarter.ExitCodes).Assembly.Location)
      {
        UseShellExecute = false,
        RedirectStandardOutput = true
      };
      // A null start file sets none of the variables, which is how the refusal test starts the
      // process.
      if (aStartFile != null)
      {
        lStartInfo.EnvironmentVariables["NF2SetupStarter_START_FILE"] = aStartFile;
        lStartInfo.EnvironmentVariables["NF2SetupStarter_START_FILE_ARGUMENTS"] = aArguments;
        lStartInfo.EnvironmentVariables["NF2SetupStarter_CHECK_MUTEX"] = aMutexName;
        lStartInfo.EnvironmentVariables["NF2SetupStarter_CHECK_PROCESSNAME"] = "IxleLixNotRunning";
      }
      return Process.Start(lStartInfo);
    }

    /// <summary>
    /// Writes a script that records its arguments and working folder, as the installer would run.
    /// </summary>
    internal static string WriteInstallerScript(string aFolder)
    {
      Directory.CreateDirectory(aFolder);
      var lScript = Path.Combine(aFolder, "setup.sh");
      // echo "$@" writes all arguments on one line, and the relative path puts started.txt in
      // whatever folder the script runs in.
      File.WriteAllText(lScript, "#!/bin/sh\necho \"$@\" > started.txt\n");
      // The script is only marked executable once chmod has finished, so the caller can start it
      // right away.
      Process.Start("chmod", "+x " + lScript).WaitForExit();
      return lScript;
    }

    /// <summary>
    /// Polls up to 100 times at 100 ms, about 10 seconds in all. It then waits 200 ms more so a
    /// file that has just appeared is fully written. If the file never appears, ReadAllText throws.
    /// Trim removes the newline that echo adds.
    /// </summary>
    internal static string WaitForFile(string aPath)
    {
      for (int i = 0; i < 100 && !File.Exists(aPath); i++)
      {
        Thread.Sleep(100);
      }
      Thread.Sleep(200);
      return File.ReadAllText(aPath).Trim();
    }

    [Fact]
    public void WithoutItsVariablesItRefusesToStart()
    {
      using (var lProcess = StartSetupStarter(null, null, null))
      {
        // Standard output is read to its end before WaitForExit, because waiting first can
        // deadlock once the redirected pipe's buffer is full.
        var lOutput = lProcess.StandardOutput.ReadToEnd();
        lProcess.WaitForExit();
        Assert.Equal((int)Ixtanix.IxleLix.SetupStarter.ExitCodes.REQIURED_ARGS_MISSED, lProcess.ExitCode);
        Assert.Contains("IxleLix.exe", lOutput);
      }
    }

    [Fact]
    public void WithTheMutexFreeItStartsTheFileInItsFolder()
    {
      var lFolder = Path.Combine(Path.GetTempPath(), "SetupStarter" + Guid.NewGuid().ToString("N"));
      var lScript = WriteInstallerScript(lFolder);
      // A GUID in the mutex name makes sure no other process holds this mutex, so the starter goes
      // ahead.
      using (var lProcess = StartSetupStarter(lScript, "/S /D=x", "IxleLixTest" + Guid.NewGuid().ToString("N")))
      {
        lProcess.WaitForExit();
        Assert.Equal(0, lProcess.ExitCode);
      }
      // The script may still be running after the starter exits, so the test waits for its output
      // file. Finding the file in lFolder shows the script ran in its own folder.
      Assert.Equal("/S /D=x", WaitForFile(Path.Combine(lFolder, "started.txt")));
    }
  }
}
