using System.Runtime.InteropServices;

namespace Interop.TelnetCOMLib;

/// <summary>
/// Coclass interface of ZyTelnetEClass: what "new ZyTelnetE()" creates.
/// </summary>
[ComImport]
[Guid("3BC1F12B-7361-4C73-820B-D50EFC26EFD9")]
[CoClass(typeof(ZyTelnetEClass))]
public interface ZyTelnetE : IZyTelnetE, _IZyTelnetEEvents_Event
{
}

/// <summary>
/// Managed event interface of _IZyTelnetEEvents; the runtime connects it through _IZyTelnetEEvents_EventProvider.
/// </summary>
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ComEventInterface(typeof(_IZyTelnetEEvents), typeof(_IZyTelnetEEvents_EventProvider))]
public interface _IZyTelnetEEvents_Event
{
	event _IZyTelnetEEvents_ProgressEventHandler Progress;
}

internal sealed partial class _IZyTelnetEEvents_EventProvider
{
	/// <summary>
	/// Unadvises every sink still registered and releases the connection point.
	/// </summary>
	private void Finalize()
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			{
				return;
			}
			foreach (_IZyTelnetEEvents_SinkHelper lEventSinkHelper in m_aEventSinkHelpers)
			{
				m_ConnectionPoint.Unadvise(lEventSinkHelper.m_dwCookie);
			}
			Marshal.ReleaseComObject(m_ConnectionPoint);
			m_ConnectionPoint = null;
			m_aEventSinkHelpers = null;
		}
	}
}
