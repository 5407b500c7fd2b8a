/*
 * Sends a string, tagged with the application's UI language, as one line to the local named pipe
 * "Localizer". The work runs on a separate thread, so the caller never waits.
 */
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;

namespace Ixtanix.IxleLix.Core.Services
{
  /// <summary>
  /// Представляет реализацию ILocalizerNotifier, основанную на использовании именованных каналов (named pipes).
  /// </summary>
  public class NamedPipeLocalizerNotifier : ILocalizerNotifier
  {
    #region ILocalizerNotifier members

    public void FindString( string aString )
    {
      if( string.IsNullOrEmpty( aString ) )
      {
        return;
      }
      // Each call starts its own thread, so the caller does not block during the connect, which
      // can take up to two seconds.
      Thread notifierThread = new Thread( new ParameterizedThreadStart( NotifierThread ) ) { Name = "LocalizerNotifier FindString Thread" };
      notifierThread.Start( aString );
    }

    #endregion

    #region Поддерживающие методы

    private void NotifierThread( object aString )
    {
      try
      {
        using( NamedPipeClientStream pipeClient = new NamedPipeClientStream( ".", "Localizer", PipeDirection.Out ) )
        {
          pipeClient.Connect( 2000 );
          using( StreamWriter streamWriter = new StreamWriter( pipeClient ) )
          {
            // The culture comes from the application's dispatcher thread rather than from this
            // worker thread.
            string currentUICulture = Application.Current.Dispatcher.Thread.CurrentUICulture.TwoLetterISOLanguageName;
            // A message looks like "en=Save".
            string stringToSend = string.Format( "{0}={1}", currentUICulture, aString );
            streamWriter.WriteLine( stringToSend );
            streamWriter.Flush();
          }
        }
      }
      catch
      {
        // Ошибка нотификатора не привелет к ошибка приложения
      }
    }

    #endregion
  }
}
