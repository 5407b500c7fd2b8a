/*
 * Callback for asynchronous telnet command execution; it returns void, so the outcome arrives only
 * in its result argument.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Tracing;
using Ixtanix.IxleLix.Domain.Services.Statistics;

namespace Ixtanix.IxleLix.Domain.Services
{
    public delegate void TelnetCommandsExecutorAsyncCallback(
        TelnetCommandExecutorAsyncResult aResult);
}
