using System.IO;
using System.Diagnostics;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Diagnostics
{
  /// <summary>
  /// Процедура сбора диагностики средствами командной строки
  /// (ipconfig, route, arp, ping).
  /// </summary>
  public class CommandLineDiagnosticsStateRoutine : StateRoutineBase
  {
    /// <summary>
    /// Результат выполнения процедуры (обязательное задание атрибута
    /// <see cref="StateRoutineResultsAttribute"/> с указанием
    /// этого типа в качестве базового).
    /// </summary>
    public static class RoutineResult
    {
      /// <summary>
      /// Неуспешное завершение.
      /// </summary>
      public static readonly string Failed = @"Failed";

      /// <summary>
      /// Успешное завершение.
      /// </summary>
      public static readonly string Successful = @"Successful";
    }

    private const string CMD_DIAGNOSTIC_FILE_NAME =
      @"CommandLineDiagnosticCommandsResult.txt";

    private const int WAIT_PROCESS_FOR_EXIT_MS = 5000;

    private static readonly string SEPARATOR =
      new string('-', 80);

    /// <summary>
    /// Имя папки для размещения файлов диагностики.
    /// </summary>
    public string DiagnosticFilesDirectory { get; set; }

    /// <summary>
    /// Устройство для которого производится сбор диагностики.
    /// </summary>
    public NetworkDevice DeviceToConfigure { get; set; }

    /// <inheritdoc />
    public override void BeginExecution()
    {
      ExecuteCommandLineCommands();
      NotifyCompleted(RoutineResult.Successful);
    }

    #region Support functions

    /// <summary>
    /// Выполняет команды командной строки для сбора диагностики.
    /// </summary>
    private void ExecuteCommandLineCommands()
    {
      string lFilePath = Path.Combine(
        DiagnosticFilesDirectory, CMD_DIAGNOSTIC_FILE_NAME
      );

      // Overwrites the previous file. AutoFlush keeps the output that was already written if a
      // later command throws.
      using (var lWriter = new StreamWriter(lFilePath, false))
      {
        lWriter.AutoFlush = true;
        ExecuteCommand(lWriter, "ipconfig.exe", " -all");
        ExecuteCommand(lWriter, "route.exe", " PRINT");
        ExecuteCommand(lWriter, "arp.exe", " -a");

        // DeviceToConfigure and its IPAddress must be set, or a NullReferenceException is thrown
        // here.
        ExecuteCommand(lWriter, "ping.exe", " " + DeviceToConfigure.IPAddress.ToString());
        ExecuteCommand(lWriter, "ping.exe", " www.ru");
        ExecuteCommand(lWriter, "ping.exe", " vendor-site.example");
        ExecuteCommand(lWriter, "ping.exe", " 87.250.251.11");  // yandex.ru
        ExecuteCommand(lWriter, "ping.exe", " yandex.ru");
        ExecuteCommand(lWriter, "ping.exe", " 203.0.113.10");
      }
    }

    //
    // IMPORTANT: Command execution
    //
    // To detemine that all has been completed correctly in the case of 
    // <c>process.WaitForExit()<c> will not be enough, because it also can
    // hang infinitely (try pinging to remote host that is offline).
    //
    // To use Process.WaitForExit() Timeout version would better.
    //

    private void ExecuteCommand(StreamWriter writer, string fileName, string arguments)
    {
      var lStartInfo = new ProcessStartInfo();
      lStartInfo.CreateNoWindow = true;
      lStartInfo.UseShellExecute = false;
      lStartInfo.FileName = fileName;
      lStartInfo.Arguments = arguments;
      lStartInfo.WorkingDirectory = DiagnosticFilesDirectory;
      lStartInfo.RedirectStandardOutput = true;
      lStartInfo.RedirectStandardError = true;

      writer.WriteLine(SEPARATOR);
      // Arguments start with a space, so this header reads, for example, "arp.exe -a".
      writer.WriteLine(lStartInfo.FileName + lStartInfo.Arguments);
      writer.WriteLine(SEPARATOR);

      var lProcess = Process.Start(lStartInfo);
      // Waits at most 5 seconds, then reads the output anyway. ReadToEnd still blocks until the
      // process closes its stdout.
      lProcess.WaitForExit(WAIT_PROCESS_FOR_EXIT_MS);

      var output = lProcess.StandardOutput.ReadToEnd();
      writer.Write(output);

      // Stderr is read only after stdout reaches its end. A process that fills the stderr pipe
      // buffer first could block both sides.
      output = lProcess.StandardError.ReadToEnd();
      writer.Write(output);

      writer.WriteLine(string.Empty);
      writer.WriteLine(string.Empty);
    }

    #endregion
  }
}
