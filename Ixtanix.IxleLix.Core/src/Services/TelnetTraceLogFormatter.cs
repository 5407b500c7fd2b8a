/*
 * Formats Enterprise Library log entries for a telnet client trace. An entry that carries a
 * TelnetClientLogEntry under the extended property "TelnetClientLogEntry" is laid out by its type.
 * A sent command starts with a separator line and lists its timeout and wait string, and a reply
 * is tab-indented after its timestamp. Anything else becomes timestamp, tab, message.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Ixtanix.IxleLix.Domain.Telnet;
using System.Windows;

namespace Ixtanix.IxleLix.Core.Services
{
  [ConfigurationElementType( typeof( CustomFormatterData ) )]
  public class TelnetTraceLogFormatter : LogFormatter
  {
    #region Константы

    const int cIndentationBlockCharCount = 1;
    private const char cIndentationChar = '\t';

    #endregion Константы
    
    #region Поля

    /// <summary>
    /// A line of 120 dashes that opens each sent-command record, so commands stand apart in the
    /// log.
    /// </summary>
    private readonly string mCommandLogSeparator = new string( char.Parse( "-" ), 120 ) + Environment.NewLine;

    #endregion Поля

    #region Конструкторы

    /// <summary>
    /// Configuration passes its attributes here; the formatter uses none of them.
    /// </summary>
    public TelnetTraceLogFormatter( NameValueCollection aNameValueCollection )
    {
    }

    #endregion Конструкторы

    #region TelnetTraceLogFormatter members

    public override string Format( LogEntry aLogEntry )
    {
      TelnetClientLogEntry telnetClientLogEntry = null;
      if( aLogEntry.ExtendedProperties != null )
      {
        object telnetClientLogEntryProperty;
        aLogEntry.ExtendedProperties.TryGetValue( "TelnetClientLogEntry", out telnetClientLogEntryProperty );
        telnetClientLogEntry = telnetClientLogEntryProperty as TelnetClientLogEntry;
      }

      // With no telnet entry, or with a value of another type under that key, the plain layout is
      // used.
      if( telnetClientLogEntry == null )
      {
        string result = string.Format( "{0} \t {1}", aLogEntry.TimeStamp, aLogEntry.Message );
        return result;
      }

      // Common entries and any type not listed here fall through to the plain layout after the
      // switch.
      switch( telnetClientLogEntry.EntryType )
      {
        case TelnetClientLogEntry.TelnetClientLogEntryType.Common:
          {
            string result = string.Format( "{0} \t {1}", aLogEntry.TimeStamp, aLogEntry.Message );
            return result;
          }

        case TelnetClientLogEntry.TelnetClientLogEntryType.SendCommand:
          {
            return FormatSendCommandLogEntry( aLogEntry, telnetClientLogEntry );
          }

        case TelnetClientLogEntry.TelnetClientLogEntryType.CommandReply:
          {
            return FormatCommandReplyLogEntry( aLogEntry, telnetClientLogEntry );
          }
      }

      {
        // Default branch
        string result = string.Format( "{0} \t {1}", aLogEntry.TimeStamp, aLogEntry.Message );
        return result;
      }
    }

    #endregion TelnetTraceLogFormatter members

    #region Вспомогательные методы

    private string FormatSendCommandLogEntry( LogEntry aLogEntry, TelnetClientLogEntry aTelnetClientLogEntry )
    {
      // The command is written as sent, minus cursor-save sequences, on the same line as its
      // timeout and wait string.
      string cmdSendString = RemoveParasiteChars( aTelnetClientLogEntry.SendCommandString );
      string result = mCommandLogSeparator +
        string.Format( "{0} \t {1} \t\t\t [ Таймаут: '{2}', Ожидать специальную строку: '{3}' ]",
                       aLogEntry.TimeStamp,
                       cmdSendString,
                       aTelnetClientLogEntry.Timeout,
                       aTelnetClientLogEntry.WaitString );
      return result;
    }

    private string FormatCommandReplyLogEntry( LogEntry aLogEntry, TelnetClientLogEntry aTelnetClientLogEntry )
    {
      string cmdReplyString = RemoveParasiteChars( aTelnetClientLogEntry.ReplyString );
      // The first line of the reply gets one tab after the timestamp, and later lines get four.
      // For a reply "OK\r\nready" on Windows the result is "<time> \t \tOK\r\n\t\t\t\tready".
      string result = string.Format( "{0} \t {1}", aLogEntry.TimeStamp, IndentText( cmdReplyString, 4, 1 ) );
      return result;
    }

    private string IndentText( string aText, int aIndentLevel, int aFirstLineIndentLevel )
    {
      // Only Environment.NewLine splits lines, so on Windows a lone "\n" stays inside its line and
      // gets no indent of its own.
      string[] splitedText = aText.Split( new string[] { Environment.NewLine }, StringSplitOptions.None );

      int restIndentLevel = aIndentLevel;

      for( int i = 0; i < splitedText.Length; i++ )
      {
        StringBuilder sb = new StringBuilder();
        // The first element gets aFirstLineIndentLevel tabs and every other element gets
        // aIndentLevel tabs; an empty text still yields one line with the first-line indent.
        sb.Append( new string( cIndentationChar, i == 0 ? aFirstLineIndentLevel : restIndentLevel ) );
        sb.Append( splitedText[i] );
        splitedText[i] = sb.ToString();
      }

      string indentedText = string.Join( Environment.NewLine, splitedText );
      return indentedText;
    }

    /// <summary>
    /// Removes every occurrence and leaves other escape sequences in place; a null string throws.
    /// </summary>
    private string RemoveParasiteChars( string aString )
    {
      // ESC 7 ("\u001B7") - Save cursor position and attributes.
      string result = aString.Replace( "\u001B7", "" );
      return result;
    }

    #endregion
  }
}
