namespace Ixtanix.IxleLix.SetupStarter
{
  /// <summary>
  /// Exit codes of the tool; 0 means the file was started.
  /// </summary>
  public enum ExitCodes
  {
    REQIURED_ARGS_MISSED = 1,
    PROCESS_CLOSE_TIMEOUT = 2
  }
}
