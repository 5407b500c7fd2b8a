/*
 * Managed COM interop declarations for a telnet component. The COM object is reached through the
 * ZyTelnetEClass coclass or the dual IZyTelnetE interface, and both carry the same 22 dispatch
 * ids. The server sends Progress notifications through the dispatch-only _IZyTelnetEEvents source
 * interface. _IZyTelnetEEvents_EventProvider turns managed event subscriptions into
 * connection-point Advise and Unadvise calls. Each subscription gets its own
 * _IZyTelnetEEvents_SinkHelper, which forwards the server's callback to one delegate.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Interop.TelnetCOMLib;

/// <summary>
/// Takes no arguments, matching _IZyTelnetEEvents.Progress, so a handler learns only that a
/// notification arrived and gets no progress data.
/// </summary>
[ComVisible(false)]
public delegate void _IZyTelnetEEvents_ProgressEventHandler();

/// <summary>
/// Dispatch-only, so the server raises events through IDispatch::Invoke using the DispId, not
/// through a vtable slot.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[Guid("16116BA6-9147-4B15-9FE6-FC9DC6A3BAEE")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComImport]
public interface _IZyTelnetEEvents
{
	[DispId(1)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Progress();
}

/// <summary>
/// With ComImport and FCanCreate, `new ZyTelnetEClass()` activates the COM class registered under
/// this Guid. Every extern member is forwarded by the interop runtime to that COM object.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("03D22A82-4711-4E02-AE19-2F3783EF434A")]
[ComSourceInterfaces("Interop.TelnetCOMLib._IZyTelnetEEvents\0\0")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class ZyTelnetEClass : IZyTelnetE, ZyTelnetE, _IZyTelnetEEvents_Event
{
	public virtual extern event _IZyTelnetEEvents_ProgressEventHandler Progress;

	/// <summary>
	/// These DispIds repeat the ones on IZyTelnetE and are the ids used for late-bound calls, so a
	/// member and its counterpart must keep the same number.
	/// </summary>
	[DispId(1)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddReplyLogin([In][MarshalAs(UnmanagedType.BStr)] string login);

	[DispId(2)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddReplyPassword([In][MarshalAs(UnmanagedType.BStr)] string password);

	[DispId(3)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddReplyPrompt([In][MarshalAs(UnmanagedType.BStr)] string prompt);

	[DispId(4)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ClearReplyAll();

	/// <summary>
	/// The result comes back through a ref parameter rather than a return value, so the caller must
	/// initialize the variable before passing it.
	/// </summary>
	[DispId(5)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ConnectX(ref uint result);

	[DispId(6)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern uint DisconnectX([In][MarshalAs(UnmanagedType.BStr)] string command);

	/// <summary>
	/// The string is marshaled as a BSTR in both directions, so whatever the server writes back
	/// replaces the caller's variable.
	/// </summary>
	[DispId(7)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void FilterTelnetBuffer([In][Out][MarshalAs(UnmanagedType.BStr)] ref string buffer);

	[DispId(8)]
	public virtual extern string HostIP
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In][param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(9)]
	public virtual extern ushort HostPort
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}

	[DispId(10)]
	public virtual extern string login
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In][param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(11)]
	public virtual extern string password
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In][param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(12)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern uint SendCommand1([In][MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out);

	/// <summary>
	/// reply is an out parameter here, while SendCommand3 takes it by ref and therefore needs an
	/// initialized string from the caller.
	/// </summary>
	[DispId(13)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern uint SendCommand2([MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out, [MarshalAs(UnmanagedType.BStr)] out string reply);

	[DispId(14)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern uint SendCommand3([In][MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out, [In][MarshalAs(UnmanagedType.BStr)] string wait_string, [MarshalAs(UnmanagedType.BStr)] ref string reply);

	[DispId(15)]
	public virtual extern uint TimeOutGlobal
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}

	[DispId(16)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern uint WaitString1([In][MarshalAs(UnmanagedType.BStr)] string wait_string, [In] uint time_out);

	[DispId(17)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern uint WaitString2([In][MarshalAs(UnmanagedType.BStr)] string wait_string, [In] uint time_out, [MarshalAs(UnmanagedType.BStr)] out string reply);

	[DispId(18)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ClearReplyLogin();

	[DispId(19)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ClearReplyPassword();

	[DispId(20)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ClearReplyPrompt();

	[DispId(21)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern uint SendCommand4([In][MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out, [In] uint isleep, [MarshalAs(UnmanagedType.BStr)] out string reply);

	[DispId(22)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern uint SendCommand5([In][MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out, [In][MarshalAs(UnmanagedType.BStr)] string file_name);
}

/// <summary>
/// Dual interface callable through the vtable as well as IDispatch. For a ComImport interface the
/// declaration order fixes the vtable slots, so reordering or inserting members would make
/// early-bound calls land on the wrong methods.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
[Guid("3BC1F12B-7361-4C73-820B-D50EFC26EFD9")]
[ComImport]
public interface IZyTelnetE
{
	[DispId(1)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AddReplyLogin([In][MarshalAs(UnmanagedType.BStr)] string login);

	[DispId(2)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AddReplyPassword([In][MarshalAs(UnmanagedType.BStr)] string password);

	[DispId(3)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AddReplyPrompt([In][MarshalAs(UnmanagedType.BStr)] string prompt);

	[DispId(4)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void ClearReplyAll();

	[DispId(5)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void ConnectX(ref uint result);

	[DispId(6)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	uint DisconnectX([In][MarshalAs(UnmanagedType.BStr)] string command);

	[DispId(7)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void FilterTelnetBuffer([In][Out][MarshalAs(UnmanagedType.BStr)] ref string buffer);

	[DispId(8)]
	string HostIP
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In][param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(9)]
	ushort HostPort
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}

	[DispId(10)]
	string login
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In][param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(11)]
	string password
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In][param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(12)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	uint SendCommand1([In][MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out);

	[DispId(13)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	uint SendCommand2([MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out, [MarshalAs(UnmanagedType.BStr)] out string reply);

	[DispId(14)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	uint SendCommand3([In][MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out, [In][MarshalAs(UnmanagedType.BStr)] string wait_string, [MarshalAs(UnmanagedType.BStr)] ref string reply);

	[DispId(15)]
	uint TimeOutGlobal
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}

	[DispId(16)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	uint WaitString1([In][MarshalAs(UnmanagedType.BStr)] string wait_string, [In] uint time_out);

	[DispId(17)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	uint WaitString2([In][MarshalAs(UnmanagedType.BStr)] string wait_string, [In] uint time_out, [MarshalAs(UnmanagedType.BStr)] out string reply);

	[DispId(18)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void ClearReplyLogin();

	[DispId(19)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void ClearReplyPassword();

	[DispId(20)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void ClearReplyPrompt();

	[DispId(21)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	uint SendCommand4([In][MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out, [In] uint isleep, [MarshalAs(UnmanagedType.BStr)] out string reply);

	[DispId(22)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	uint SendCommand5([In][MarshalAs(UnmanagedType.BStr)] string command, [In] uint time_out, [In][MarshalAs(UnmanagedType.BStr)] string file_name);
}

/// <summary>
/// One instance is passed to the server's connection point per subscribed handler, and the server
/// calls its Progress method when it raises the event.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class _IZyTelnetEEvents_SinkHelper : _IZyTelnetEEvents
{
	/// <summary>
	/// Left null at construction and set by the provider only after Advise succeeds, which is why
	/// Progress checks it before invoking.
	/// </summary>
	public _IZyTelnetEEvents_ProgressEventHandler m_ProgressDelegate;

	/// <summary>
	/// Holds the cookie returned by Advise; Unadvise needs it to detach this exact helper.
	/// </summary>
	public int m_dwCookie;

	public void Progress()
	{
		if (m_ProgressDelegate != null)
		{
			m_ProgressDelegate();
		}
	}

	/// <summary>
	/// Internal, so helpers are created only by the event provider inside this assembly.
	/// </summary>
	internal _IZyTelnetEEvents_SinkHelper()
	{
		m_dwCookie = 0;
		m_ProgressDelegate = null;
	}
}

internal sealed partial class _IZyTelnetEEvents_EventProvider : _IZyTelnetEEvents_Event, IDisposable
{
	/// <summary>
	/// Set from the object given to the constructor; Init looks up the connection point through it.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;

	/// <summary>
	/// Holds one sink helper per added handler, so the same delegate added twice gets two helpers
	/// and two Advise registrations. It is null both before the first add and after the last
	/// remove.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;

	/// <summary>
	/// Also serves as the lazy-initialization flag: while it is null, the next add calls Init.
	/// </summary>
	private IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		IConnectionPoint ppCP = null;
		// Identifies the connection point requested from the container; it must stay consistent
		// with the event interface the server exposes.
		Guid riid = new Guid(new byte[16]
		{
			166, 107, 17, 22, 71, 145, 21, 75, 159, 230,
			252, 157, 198, 163, 186, 238
		});
		// If the container has no connection point for this id, ppCP stays null and the following
		// Advise in the add accessor cannot succeed.
		m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
		m_ConnectionPoint = ppCP;
		m_aEventSinkHelpers = new ArrayList();
	}

	public event _IZyTelnetEEvents_ProgressEventHandler Progress
	{
		add
		{
			// Locking the provider serializes add and remove, so the helper list and the
			// connection point change together.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IZyTelnetEEvents_SinkHelper lEventSinkHelper = new _IZyTelnetEEvents_SinkHelper();
				// The helper is registered before its delegate is assigned, and a callback
				// arriving in that gap finds a null delegate and does nothing.
				m_ConnectionPoint.Advise(lEventSinkHelper, out var pdwCookie);
				lEventSinkHelper.m_dwCookie = pdwCookie;
				lEventSinkHelper.m_ProgressDelegate = value;
				m_aEventSinkHelpers.Add(lEventSinkHelper);
			}
		}
		remove
		{
			// Remove before any add, or after the last helper was removed, finds a null list and
			// returns without effect.
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// count is captured before RemoveAt, so it still holds the list size from before
				// the removal when checked below.
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IZyTelnetEEvents_SinkHelper lEventSinkHelper = (_IZyTelnetEEvents_SinkHelper)m_aEventSinkHelpers[i];
					// Delegate.Equals compares target and method, so a handler equal to the one
					// added is found. The loop breaks after the first match, so each remove
					// detaches one registration.
					if (lEventSinkHelper.m_ProgressDelegate != null && lEventSinkHelper.m_ProgressDelegate.Equals(value))
					{
						// The helper is removed from the list before Unadvise, so the list no
						// longer holds it even if Unadvise throws.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(lEventSinkHelper.m_dwCookie);
						// A count of 1 means the list held only this helper. After it goes, the
						// connection point is released and both fields are nulled, so a later add
						// runs Init again and gets a fresh connection point.
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
	}

	public _IZyTelnetEEvents_EventProvider(object pContainer)
	{
		// The cast throws InvalidCastException if the object does not implement
		// IConnectionPointContainer. No COM lookup happens until the first handler is added.
		m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
	}

	public void Dispose()
	{
		Finalize();
		// Tells the runtime not to run the finalizer later, because its cleanup has already run
		// through the call above.
		GC.SuppressFinalize(this);
	}
}
