/*
 * Declares managed bindings for a COM component: a creatable class whose members are all extern
 * and forward each call to the COM object, plus a dispatch-only event interface and a matching
 * delegate. Several operations come in First/Next pairs that take no arguments and return nothing,
 * so whatever position they advance is held inside the COM object and shared between the calls.
 * Strings cross the boundary as BSTRs.
 */
namespace Interop.ADS3Lib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	
    /// <summary>
    /// ComImport with this Guid makes new IfaceClass() create the COM object rather than a managed
    /// instance; ClassInterface None means no class interface is generated, so calls reach it
    /// through the two implemented interfaces.
    /// </summary>
    [ComImport()]
    [Guid("F8D3781A-7263-4EE0-B046-D79319E9567C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
	public class IfaceClass : Interop.ADS3Lib.IIface, Interop.ADS3Lib.Iface
	{
		/// <summary>
		/// Extern with InternalCall leaves no managed body; the runtime routes the call to the COM
		/// object, and DispId is the number used when the member is called through IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000001)]
		public virtual extern void IFACE_First();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000002)]
		public virtual extern void IFACE_Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x0000000D)]
		public virtual extern void ADDRESS_First();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x0000000E)]
		public virtual extern void ADDRESS_Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000012)]
		public virtual extern void NET_Init();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000013)]
		public virtual extern void NET_ClearAddresses();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000014)]
		public virtual extern void NET_AddAddressDefault([In, MarshalAs(UnmanagedType.BStr)] string ip, [In, MarshalAs(UnmanagedType.BStr)] string mask);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000015)]
		public virtual extern void NET_AddAddressesDHCP();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000016)]
		public virtual extern void NET_AddAddressesHost();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x0000001D)]
		public virtual extern void NET_Scan();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x0000001E)]
		public virtual extern void NET_First();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x0000001F)]
		public virtual extern void NET_Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000023)]
		public virtual extern void NET_NODE_First();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000024)]
		public virtual extern void NET_NODE_Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x0000002B)]
		public virtual extern bool NET_FUNC_CheckPort([In, MarshalAs(UnmanagedType.BStr)] string pIP, [In] uint pPort, [In] uint pTimeOut);

		/// <summary>
		/// The ip result is an out BSTR, so the COM side allocates the string and the marshaler
		/// turns it into a managed string after the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x0000002E)]
		public virtual extern void IFACE_GetUnusedIP([In, MarshalAs(UnmanagedType.BStr)] string subnet, [In, MarshalAs(UnmanagedType.BStr)] string subnetmask, [In] uint startLastOktet, [MarshalAs(UnmanagedType.BStr)] out string ip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000030)]
		public virtual extern void IFACE_DNS_First();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000031)]
		public virtual extern void IFACE_DNS_Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000034)]
		public virtual extern bool IFACE_P2300RDL_SetDhcpOn_GetNewIP([MarshalAs(UnmanagedType.BStr)] string mac, [MarshalAs(UnmanagedType.BStr)] string ip, [MarshalAs(UnmanagedType.BStr)] string login, [MarshalAs(UnmanagedType.BStr)] string password, uint time_out, [MarshalAs(UnmanagedType.BStr)] out string new_ip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000035)]
		public virtual extern void IFACE_AddIP([In, MarshalAs(UnmanagedType.BStr)] string ip, [In, MarshalAs(UnmanagedType.BStr)] string mask);
	}
	
    /// <summary>
    /// IDispatch-only, so Progress is called late-bound by its DispId and carries no arguments.
    /// </summary>
    [ComImport()]
    [Guid("09A84662-8087-4EA9-903C-C555481050B5")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IDSEEvents
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x00000001)]
		void Progress();
	}
	
	/// <summary>
	/// ComVisible false keeps this handler type from being exposed to COM; its empty signature
	/// matches Progress.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IDSEEvents_ProgressEventHandler();
}
