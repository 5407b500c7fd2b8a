/*
 * Runs one line of a Telnet command. The line's {Name} placeholders are filled from the owning
 * command's variables, the text is sent through that command's Telnet client, and the reply is
 * matched against ValueExtractors to write values back into those variables.
 * InsertInputVariableValues and GetConvertedInVariableValue build the outgoing text, and can also
 * build a copy with sensitive values masked for logs and errors. GetOutputVariableValues handles
 * the reply. A line equal to "nf pause" is never sent; instead the thread sleeps for the line's
 * timeout.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Text.RegularExpressions;
using Ixtanix.IxleLix.Resources;
using System.Diagnostics;
using System.Threading;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    public class TelnetCommandLine : ITelnetCommandLine, ICloneable
    {
        #region Constants
        /// <summary>
        /// Replaces the whole value of a sensitive variable when the line is rendered for logging
        /// or exception messages.
        /// </summary>
        private const string cHiddenVariableValue = "#HIDDEN-VALUE#";

        /// <summary>
        /// IsPause compares this with the whole Line, ignoring case, so surrounding spaces or extra
        /// words make it an ordinary command.
        /// </summary>
        private const string cPauseCommandLine = "nf pause";

        /// <summary>
        /// Matches a placeholder such as {Login}: one or more word characters inside braces,
        /// captured in the VarName group. Braces around other characters stay as plain text.
        /// </summary>
        private const string cSingleLineVariableRegexPattern = @"\{(?<VarName>\w+)\}";

        private const string cVariableNameGroupName = "VarName";

        #endregion

        #region Private Static Variables

        /// <summary>
        /// Shared by all instances and built on first use by SingleLineVariableRegex.
        /// </summary>
        private static Regex mSingleLineVariableRegex = null;
        #endregion
        #region Private Variables

        private Collection<Regex> mExtractors;
        #endregion

        #region Constructors
        public TelnetCommandLine(ITelnetCommand aTelnetCommand)
            : this(aTelnetCommand, null, null)
        { }

        public TelnetCommandLine(ITelnetCommand aTelnetCommand, string aLine)
            : this(aTelnetCommand, aLine, null)
        { }

        /// <summary>
        /// Only the command is required. A null line makes Execute return null without sending, and
        /// a null timeout falls back to the client's default.
        /// </summary>
        public TelnetCommandLine(ITelnetCommand aTelnetCommand, string aLine, int? aTimeout)
        {
            if (aTelnetCommand == null) throw new ArgumentNullException("aTelnetCommand");

            this.TelnetCommand = aTelnetCommand;

            Line = aLine;
            Timeout = aTimeout;
        }


        #endregion

        #region Public Overriden Methods

        public override string ToString()
        {
            return this.Line;
        }

        #endregion

        #region Public Virtual Properties

        public string Line
        {
            get;
            set;
        }

        /// <summary>
        /// When this is null, Execute calls the SendCommand overload without a wait string;
        /// otherwise the string is passed to the client.
        /// </summary>
        public string WaitString
        {
            get;
            set;
        }

        /// <summary>
        /// Patterns are applied to the reply in list order. Only named groups that match variable
        /// names take effect, and a later pattern overwrites a value set by an earlier one.
        /// </summary>
        public IList<Regex> ValueExtractors
        {
            get
            {
                if (mExtractors == null)
                {
                    mExtractors = new Collection<Regex>();
                }

                return mExtractors;
            }

        }

        public int? Timeout
        {
            get;
            set;
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the raw reply, or null for an empty line or a pause. Placeholders are filled
        /// first, so a missing variable or a failed conversion stops the line before anything is
        /// sent. A false result from the client counts as a failure only when the reply is also
        /// null or whitespace. In that case the timeout exception carries the masked text when the
        /// command has sensitive variables. A non-blank reply is kept and passed to the extractors.
        /// </summary>
        public string Execute()
        {
            if (this.TelnetCommand.TelnetClient == null)
                throw new NullReferenceException(Localizable.TelnetClientShouldBeSpecified);

            if (string.IsNullOrEmpty(this.Line))
                return null;

            // Создаем уже обработанную строку с переменными
            string processedLine;
            try
            {
                processedLine = InsertInputVariableValues(false);
            }
            catch (DeviceCommandingException aEx)
            {
                throw new DeviceCommandingException(String.Format(
                    "Не удалось вставить значения входных переменных в строку Telnet команды '{0}'.",
                    this.Line), aEx);
            }

            Trace.WriteLine(String.Format("Выполняется команда: '{0}'.",
                (this.TelnetCommand.HasVariablesWithSensitiveValue) ? InsertInputVariableValues(true) : processedLine));

            // Определяем окончательный таймаут ожидания
            int resultTimeout = (!this.Timeout.HasValue) ? this.TelnetCommand.TelnetClient.DefaultSendCommandTimeout : this.Timeout.Value;

            string output;

            // Null unless the command has sensitive variables; the client receives it alongside
            // the real text.
            string processedLineToLog = (this.TelnetCommand.HasVariablesWithSensitiveValue) ? InsertInputVariableValues(true) : null;

            // Checked after placeholder insertion, so a pause line is still scanned for
            // placeholders but never reaches the client.
            if (this.IsPause)
            {
                Pause(resultTimeout);
                return null;
            }

            bool result = (this.WaitString == null)
                                  ? TelnetCommand.TelnetClient.SendCommand(processedLine, processedLineToLog, resultTimeout, out output)
                                  : TelnetCommand.TelnetClient.SendCommand(processedLine, processedLineToLog, resultTimeout,
                                                                           this.WaitString, out output);


            if (!result && ((output == null) || string.IsNullOrEmpty(output.Trim())))
            {
                var lResultEx = new TelnetLineCommandTimeOutException(String.Format(
                    Localizable.CannotExecuteTelnetCommandLine, processedLineToLog ?? processedLine));
                lResultEx.Line = processedLineToLog ?? processedLine;
                lResultEx.LineReply = output;

                throw lResultEx;
            }

            Trace.WriteLine(String.Format("Вывод: '{0}'", output));

            // пытаемся извлечь значения переменных. нет переменных - нечего извлекать :)
            if (!string.IsNullOrEmpty(output))
            {
                GetOutputVariableValues(output);
            }

            return output;
        }


        public ITelnetCommand TelnetCommand { get; set; }

        /// <summary>
        /// Copies the command reference and settings, but assigns the same mExtractors instance, so
        /// adding an extractor through either line affects both.
        /// </summary>
        public object Clone()
        {
            var lResultCommandLine = new TelnetCommandLine(this.TelnetCommand)
            { 
                mExtractors = this.mExtractors,
                Line = this.Line,
                Timeout = this.Timeout,
                WaitString = this.WaitString
            };

            return lResultCommandLine;
        }


        protected bool IsPause
        {
            get
            {
                bool result = cPauseCommandLine.Equals(this.Line, StringComparison.OrdinalIgnoreCase);
                return result;
            }
        }


        #endregion

        #region Private Methods

        private static Regex SingleLineVariableRegex
        {
            get
            {
                if (mSingleLineVariableRegex == null)
                {
                    mSingleLineVariableRegex = new Regex(cSingleLineVariableRegexPattern, RegexOptions.Compiled | RegexOptions.Singleline);
                }

                return mSingleLineVariableRegex;
            }
        }

        /// <summary>
        /// Blocks the calling thread for the whole interval, writing a log entry before and after.
        /// </summary>
        private void Pause(int aTimeout)
        {
            Logger.Write(String.Format("Задержка на {0} миллисекунд начата. Текущее время: {1}",
                                                       aTimeout, DateTime.Now));
            Thread.Sleep(aTimeout);
            Logger.Write(String.Format("Задержка на {0} миллисекунд завершена. Текущее время: {1}",
                               aTimeout, DateTime.Now));

        }

        /// <summary>
        /// Rebuilds Line with each placeholder replaced by its converted value. The work is done on
        /// a StringBuilder while match positions still refer to the original string, so a running
        /// offset grows by value length minus placeholder length. Example: in "a {X} b {Y}" with X
        /// = "long", {X} at index 2 (length 3) becomes 4 characters and the offset becomes 1, so
        /// {Y}, found at 8, is replaced at 9. With aDoHideSensitiveValues true, sensitive values
        /// become the hidden marker.
        /// </summary>
        private string InsertInputVariableValues(bool aDoHideSensitiveValues)
        {
            Regex lRegexVar = TelnetCommandLine.SingleLineVariableRegex;
            MatchCollection lMatches = lRegexVar.Matches(Line);
            var lStringBuilder = new StringBuilder(Line);

            int lOriginalToConvertedIndicesOffset = 0;

            // при каждой замене смещение индексов следующих совпадений меняется на разницу длин значения и шаблона
            foreach (Match lVarMatch in lMatches)
            {
                if (!lVarMatch.Success || !lVarMatch.Groups[cVariableNameGroupName].Success)
                    throw new DeviceCommandingException(
                        String.Format(Localizable.CannotInsertVariableValueIntoTelnetCommandLine, Line));

                    string lVariableName = lVarMatch.Groups[cVariableNameGroupName].Value;

                    string lVarValue;
                    // An unknown variable or a failed conversion is rethrown with both the
                    // variable name and the line.
                    try
                    {
                        lVarValue = GetConvertedInVariableValue(lVariableName, aDoHideSensitiveValues);
                    }
                    catch (DeviceCommandingException aEx)
                    {
                        throw new DeviceCommandingException(String.Format(Localizable.CannotInsertSpecificVariableValueIntoTelnetCommandLine, lVariableName, Line), aEx);
                    }

                int lCorrectIndex;
                try
                {
                    lCorrectIndex = lVarMatch.Index + lOriginalToConvertedIndicesOffset;

                    lStringBuilder.Remove(lCorrectIndex, lVarMatch.Length);
                    lStringBuilder.Insert(lCorrectIndex, lVarValue);

                }
                catch (ArgumentOutOfRangeException aEx)
                {
                    // Wraps range errors from Remove or Insert, adding the value, the variable
                    // name and the line.
                    throw new DeviceCommandingException(
                        String.Format(Localizable.CannotInsertSpecificVariableSpecificValueIntoTelnetCommandLine,
                        lVarValue, lVariableName, Line), aEx);
                }

                    lOriginalToConvertedIndicesOffset += lVarValue.Length - lVarMatch.Length;
            }

                string result = lStringBuilder.ToString();

            return result;

        }

        /// <summary>
        /// Fails with CannotFindVariable when the name is absent from the command's variables or is
        /// stored as null. The stored Value goes through InputConverter when one is set. Masking is
        /// applied after conversion, so a masked line shows only the marker. Null-argument and
        /// DeviceInfoBaseException errors from conversion are rewrapped as
        /// DeviceCommandingException.
        /// </summary>
        private string GetConvertedInVariableValue(string aVariableName, bool aDoHideSensitiveValues)
        {
            if (!this.TelnetCommand.Variables.Contains(aVariableName))
                throw new DeviceCommandingException(String.Format(Localizable.CannotFindVariable, aVariableName));

            IVariable lVariable = this.TelnetCommand.Variables[aVariableName];

            if (lVariable == null)
                throw new DeviceCommandingException(String.Format(Localizable.CannotFindVariable, aVariableName));


            try
            {
                string lVarValue;
                if (lVariable.InputConverter == null)
                    lVarValue = lVariable.Value;
                else
                    lVarValue = lVariable.InputConverter.Covert(lVariable.Value);

                // "затеняем" значение переменной, если это требуется
                lVarValue = (lVariable.HasSensitiveValue && aDoHideSensitiveValues) ? cHiddenVariableValue : lVarValue;

                return lVarValue; 
            }
            catch (ArgumentNullException aEx)
            {
                throw new DeviceCommandingException(
                    String.Format("Can not convert variable {0} value", aVariableName), aEx);
            }
            catch (DeviceInfoBaseException aEx)
            {
                throw new DeviceCommandingException(
                    String.Format("Can not convert variable {0} value", aVariableName), aEx);
            }
        }

        /// <summary>
        /// Uses only the first match of each pattern. For every variable of the command, it looks
        /// for a group with the same name; a name the pattern lacks yields an unsuccessful group
        /// and is skipped. A captured value goes through OutputConverter when one is set and is
        /// stored in the variable, so a later line run on the same command reads it through its
        /// placeholder.
        /// </summary>
        private void GetOutputVariableValues(string aOutput)
        {
            VariableCollection lVariables = this.TelnetCommand.Variables;

            // Проходим по Regex-ам чтобы найти значения в выводе для всех имеющихся переменных
            foreach (Regex lRegEx in this.ValueExtractors)
            {
                // Определяем совпадение
                Match lRegExMatch = lRegEx.Match(aOutput);

                // Если в выводе совпадений нет - переходим к следующему регекспу
                if (!lRegExMatch.Success) continue;

                // Пытаемся получить значения для всех переменных
                foreach (Variable lVariable in lVariables)
                {
                    string lVariableName = lVariable.Name;

                    Group lMatchGroup = lRegExMatch.Groups[lVariableName];

                    if (lMatchGroup == null || !lMatchGroup.Success) continue;

                    try
                    {
                        string lConvertedValue;

                        // Если имеется конвертер - пытаемся сконвертировать, если нет - просто берем значение и присваиваем
                        if (lVariable.OutputConverter == null)
                        {
                            lConvertedValue = lMatchGroup.Value;
                        }
                        else
                        {
                            lConvertedValue = lVariable.OutputConverter.Covert(lMatchGroup.Value);
                        }

                        lVariable.Value = lConvertedValue;
                    }
                    catch (ArgumentNullException aEx)
                    {
                        throw new DeviceCommandingException(
                            string.Format("Can not convert variable {0} value", lVariableName), aEx);
                    }
                    catch (DeviceInfoBaseException aEx)
                    {
                        throw new DeviceCommandingException(
                            string.Format("Can not convert variable {0} value", lVariableName), aEx);
                    }
                }
            }
        }



        #endregion

    }
}
