/*
 * Runs a command made of telnet lines. Execute needs TelnetClient to be set, then runs each
 * non-null line in order and joins their outputs into Output. Telnet client errors and line
 * timeout errors pass through unchanged, and any other failure is wrapped in a
 * DeviceCommandingException that names the command. Clone copies the variables and lines by
 * calling their own Clone, but shares the same telnet client.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    public class TelnetCommand : Command,  ITelnetCommand
    {
        private IList<ITelnetCommandLine> mCommandLines;

        #region ITelnetCommand Members

        #region IDevelopmentData Members

        public IList<ITelnetCommandLine> CommandLines
        {
            get
            {
                // The list is created on first access, so callers can add lines without setting
                // it, and it is never null.
                if (mCommandLines == null)
                    mCommandLines = new Collection<ITelnetCommandLine>();

                return mCommandLines;
            }
        }

        #endregion

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
        public  ITelnetClient TelnetClient
        {
			get;
			set;
        }

        public string WaitText
        {
            get;
            set;
        }

        public string Output
        {
            get;
            private set;
        }

        #endregion

        #region IFirmwareCommand Members

        public override void Execute()
        {
            if (TelnetClient == null)
                throw new NullReferenceException(Resources.Localizable.TelnetClientShouldBeSpecified);
           
            try
            {
                // Output is reset first so that a rerun does not append to the previous run's
                // text. If a line fails, Output keeps what the earlier lines produced.
                Output = string.Empty;

                foreach (ITelnetCommandLine telnetCommandLine in CommandLines)
                {
                    // Null entries in the list are skipped rather than causing a failure.
                    if (telnetCommandLine == null)
                        continue;
                    
                    string commandLineOut = telnetCommandLine.Execute();
                    Output += commandLineOut;
                }
            }
            catch (TelnetClientException)
            {
                throw;
            }
            catch (TelnetLineCommandTimeOutException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new DeviceCommandingException(string.Format(Resources.Localizable.CannotExecuteTelnetCommand, ToString()), ex);
            }
        }

        public override object Clone()
        {
            var aClone = new TelnetCommand()
            {
                Name = Name,
                Output = Output,
                TelnetClient = TelnetClient
            };

            foreach (IVariable variable in Variables)
            {
                aClone.Variables.Add((IVariable)variable.Clone());
            }

            foreach (ITelnetCommandLine commandLine in CommandLines)
            {
                var aCommandLineClone = (ITelnetCommandLine) commandLine.Clone();
                // The cloned line is pointed at the new command; otherwise it would still refer to
                // the original.
                aCommandLineClone.TelnetCommand = aClone;
                aClone.CommandLines.Add(aCommandLineClone);
            }

            return aClone;
        }

        #endregion
    }
}
