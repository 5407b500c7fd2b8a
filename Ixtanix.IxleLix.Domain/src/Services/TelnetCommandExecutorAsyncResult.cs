using System;
using System.CodeDom;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Domain.Services
{
	/// <summary>
	/// This class is only used for lower than CWMP version 1.1, which uses telnet session (Telnet COM component).
	/// </summary>
	public class TelnetCommandExecutorAsyncResult : IAsyncResult
	{
		/// <summary>
		/// Each instance is a fixed snapshot: every value is set here and all setters are private,
		/// so a result already handed to a caller never changes when the executor moves on to the
		/// next command.
		/// </summary>
		internal TelnetCommandExecutorAsyncResult(TelnetCommandsExecutor aExecutor, object aAsyncState, bool aIsCompleted, ITelnetCommand aTelnetCommand, bool aIsCommandSucceeded, Exception aFaultException, string aFaultMessage, int aCommandIndex, int aCommandCount)
		{
			Executor = aExecutor;
			AsyncState = aAsyncState;
			Command = aTelnetCommand;
			IsCommandSucceeded = aIsCommandSucceeded;
			// Nothing here ties the fault values to IsCommandSucceeded or IsCompleted; each is
			// stored exactly as the executor passes it, so no one value can be inferred from
			// another.
			FaultException = aFaultException;
			FaultMessage = aFaultMessage;
			CommandCount = aCommandCount;
			// CommandIndex and CommandCount are stored unchecked; no range between them is
			// enforced here.
			CommandIndex = aCommandIndex;
			IsCompleted = aIsCompleted;
		}

		/// <summary>
		/// Gets a boolean value which indicates if the command is succeeded.
		/// </summary>
		public bool IsCommandSucceeded
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the index of the command that is proceeding at last.
		/// It is only reliable when the whole command sequence is proceeding normally (not fault during the process).
		/// </summary>
		public int CommandIndex
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the total count of the commands that are handled by the caller.
		/// </summary>
		public int CommandCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the exception if any fault is occurring during the progress.
		/// </summary>
		public Exception FaultException
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the fault message if any fault is occurring during the progress.
		/// It is only with mere meanings when client can't receive the ok or error str.
		/// </summary>
		public string FaultMessage
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the executor that completes the asynchronous command invoke.
		/// </summary>
		public TelnetCommandsExecutor Executor
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the telnet command that was proceeding when any state changed.
		/// It is only reliable when the whole command sequence is proceeding normally (not fault during the process).
		/// </summary>
		public ITelnetCommand Command
		{
			// Like CommandIndex, this is fixed at construction, so a result created after a fault
			// holds whatever command the executor passed at that moment.
			get;
			private set;
		}

		/// <summary>
		/// Gets user-defined object which qualifies or contains information about an asynchronous operation.
		/// </summary>
		/// <value>
		/// <returns>
		/// A user-defined object that qualifies or contains information about an asynchronous operation.
		/// </returns>
		/// </value>
		public object AsyncState
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets an System.Threading.WaitHandle that is used to wait for an asynchronous operation to complete.
		/// </summary>
		/// <value>
		/// <returns>
		/// A System.Threading.WaitHandle that is used to wait for an asynchronous operation to complete.
		/// </returns>
		/// </value>
		public WaitHandle AsyncWaitHandle
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
		}

		/// <summary>
		/// Gets a value that indicates whether the asynchronous operation completed synchronously.
		/// </summary>
		/// <value>
		/// <returns>
		/// true if the asynchronous operation completed synchronously; otherwise, false.
		/// </returns>
		/// </value>
		public bool CompletedSynchronously
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
		}

		/// <summary>
		/// Gets a value indicates the asynchronous invokation is finished or not.
		/// </summary>
		public bool IsCompleted
		{
			get;
			private set;
		}
	}
}
