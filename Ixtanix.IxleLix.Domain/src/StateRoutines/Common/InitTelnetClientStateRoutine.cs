/*
 * Builds a telnet client from the configured login, password and IP address, but only when no
 * client has been supplied, then reports success to the state machine. If TelnetClient is already
 * set, it is kept unchanged and the routine completes at once. Otherwise the port is fixed at 23,
 * the three inputs are checked for null, and a new client with fixed lists of login and password
 * prompts is stored back in TelnetClient.
 */
using System;
namespace Ixtanix.IxleLix.Domain.StateRoutines.Common {
    [UIDrivenStateMachine.Services.StateRoutineResultsAttribute(typeof(StateRoutineCommonResultEnum))]
    public class InitTelnetClientStateRoutine : StateRoutineBase {
        private Telnet.ITelnetClient telnetClient;
        private string login;
        private string password;
        private System.Net.IPAddress iPAddress;
        private int port;
        public Telnet.ITelnetClient TelnetClient {
            get => this.telnetClient;
            set => this.telnetClient = value;
        }
        public string Login {
            get => this.login;
            set => this.login = value;
        }
        public string Password {
            get => this.password;
            set => this.password = value;
        }
        public System.Net.IPAddress IPAddress {
            get => this.iPAddress;
            set => this.iPAddress = value;
        }
        /// <summary>
        /// Port is private, so callers cannot choose it; BeginExecution always sets it to 23 before
        /// building a client.
        /// </summary>
        private int Port {
            get => this.port;
            set => this.port = value;
        }
        public override void BeginExecution() {
            System.Diagnostics.Trace.WriteLine($"InitTelnetClientStateRoutine.BeginExecution");
            // An existing client skips every check below, so a null Login, Password or IPAddress
            // only throws when a new client has to be built.
            if (this.TelnetClient == null) {
                this.Port = 23;
                if (this.Login is null) {
                    throw new NullReferenceException("Login can not be null");
                }

                if (this.Password is null) {
                    throw new NullReferenceException("Password can not be null");
                }

                if (this.IPAddress is null) {
                    throw new NullReferenceException("IPAddress can not be null");
                }

                Telnet.ITelnetClient tmpClient = new Telnet.TelnetClient();
                // Both capitalisations of each prompt are listed, and the password prompts also
                // accept a space before the colon.
                tmpClient.SetLoginPrompts(new string[] { "Login:", "login:" });
                tmpClient.SetPasswordPrompts(new string[] { "Password:", "password:", "Password :", "password :" });
                tmpClient.HostIP = this.IPAddress.ToString();
                tmpClient.HostPort = this.Port;
                tmpClient.Login = this.Login;
                tmpClient.Password = this.Password;
                this.TelnetClient = tmpClient;
            }

            this.NotifyCompleted(Ixtanix.IxleLix.Domain.StateRoutines.Common.StateRoutineCommonResultEnum.Successful);
        }
    }
}
