/*
 * Declares managed bindings for a COM type library: the creatable classes AdapClass and DSEClass,
 * the interfaces IAdap, IDSE and IIface, and the plumbing that turns the COM Progress event into
 * .NET delegate calls. Calls to the extern methods are forwarded by the runtime to the underlying
 * COM object, identified by their DispIds, with strings marshaled as BSTRs. For events,
 * _IDSEEvents_EventProvider wraps the object's IConnectionPointContainer, finds the connection
 * point on the first subscription, and advises one _IDSEEvents_SinkHelper per handler. The COM
 * source then calls Progress on each sink, which runs that sink's delegate. Removing the last
 * handler unadvises and releases the connection point, so a later subscription starts over from
 * Init.
 */
namespace Interop.ADS3Lib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM reaches this sink only
    /// through the _IDSEEvents interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IDSEEvents_SinkHelper : _IDSEEvents {
        
        /// <summary>
        /// The managed handler this sink forwards to; it stays null from construction until
        /// add_Progress assigns it after Advise.
        /// </summary>
        public _IDSEEvents_ProgressEventHandler m_ProgressDelegate;
        
        /// <summary>
        /// Connection-point cookie returned by Advise; remove_Progress passes it back to Unadvise
        /// to detach exactly this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM event source through the connection point; there is one call per sink,
        /// so a handler added twice runs twice.
        /// </summary>
        public void Progress() {
            // The null check covers the gap in add_Progress where the sink is already advised but
            // its delegate is not yet set; an event fired then is dropped instead of throwing.
            if ((this.m_ProgressDelegate != null)) {
                this.m_ProgressDelegate();
            }
        }
        
        /// <summary>
        /// Internal so only the provider in this assembly creates sinks; a cookie of 0 means the
        /// sink is not yet advised.
        /// </summary>
        internal _IDSEEvents_SinkHelper() {
            m_dwCookie = 0;
            m_ProgressDelegate = null;
        }
    }
    
    internal sealed partial class _IDSEEvents_EventProvider : _IDSEEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object cast in the constructor; Init queries it for the Progress connection
        /// point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per subscribed handler; null before the first add and again after the last
        /// handler is removed, which remove_Progress tests before scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add_Progress and again after the last removal; add_Progress uses
        /// this null to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the event interface's connection point and starts an empty sink list; it is
        /// called only under the lock in add_Progress.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            // The IID of the outgoing event interface, given as its raw 16 bytes.
            System.Guid tmp = new System.Guid(new byte[] {
                        98,
                        70,
                        168,
                        9,
                        135,
                        128,
                        169,
                        78,
                        144,
                        60,
                        197,
                        85,
                        72,
                        16,
                        80,
                        181});
            // FindConnectionPoint fails with a COM exception if the container does not source this
            // interface, leaving m_ConnectionPoint null so the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pConnectionPoint));
            // A fresh list is made on every Init, so sinks from before a full teardown are never
            // reused.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Event add accessor, serialized by locking on the provider so Init and list changes
        /// cannot interleave with remove_Progress.
        /// </summary>
        public void add_Progress(_IDSEEvents_ProgressEventHandler handler) {
            lock (this) {
                // Lazy setup: the connection point is found only when someone first subscribes,
                // and again after the last handler was removed.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each handler gets its own sink and cookie rather than sharing one sink.
                _IDSEEvents_SinkHelper sinkHelper = new _IDSEEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the sink with the COM source before the delegate is assigned;
                // if Advise throws, nothing is added to the list.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ProgressDelegate = handler;
                // The list is what lets remove_Progress find the cookie for a given handler later.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        /// Event remove accessor: detaches the first sink whose delegate equals the handler, and
        /// tears down the connection when that sink was the only one.
        /// </summary>
        public void remove_Progress(_IDSEEvents_ProgressEventHandler handler) {
            lock (this) {
                // Null when nothing was ever added or everything was already removed; removal is
                // then a no-op.
                if ((m_aEventSinkHelpers != null)) {
                    // cnt is the count before any removal; every path that removes an item breaks
                    // right away, so the stale count is never used to index.
                    int cnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < cnt); 
                    ) {
                        // i only advances when the current sink does not match, because a match
                        // always ends the loop.
                        _IDSEEvents_SinkHelper sinkHelper = ((_IDSEEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Sinks whose delegate is null are skipped instead of being compared.
                        if (((sinkHelper.m_ProgressDelegate == null) 
                                    == false)) {
                            // Delegate equality means the same target and method, so of two equal
                            // subscriptions only the first found is removed per call.
                            if (sinkHelper.m_ProgressDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise stops the COM source from calling this sink; it is done
                                // after removing the list entry.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with 3 sinks, cnt is 3, so after removing one the
                                // provider keeps its connection point and the other 2 sinks.
                                if ((cnt > 1)) {
                                    break;
                                }
                                // With cnt equal to 1 the removed sink was the last, so the
                                // connection point's COM reference is released.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing both fields returns the provider to its initial state,
                                // so the next add_Progress runs Init again.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                        i = (i + 1);
                    }
                }
            }
        }
        
        // Constructor
        public _IDSEEvents_EventProvider(object pContainer) {
            // The cast runs a COM interface query on pContainer and throws InvalidCastException if
            // the object does not expose IConnectionPointContainer.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Runs the finalization logic directly, then tells the GC the finalizer need not run again
        /// for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// ComImport with this GUID binds the class to the COM class of that CLSID, so creating it with
    /// new creates the COM object, and its extern methods have no managed body.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("68A77D8E-28FC-4686-B38C-59B84511DAA1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AdapClass : IAdap, Adap {
        
        /// <summary>
        /// DispId values match those declared on IAdap, so dispatch calls through the class and
        /// through the interface reach the same COM member.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADAP_Enable();
        
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADAP_Disable();
        
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADAP_First();
        
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADAP_Next();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Interop.ADS3Lib._IDSEEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("EE162503-BB99-457C-9E82-D44A2CB69AF1")]
    public partial class DSEClass : IDSE, DSE, _IDSEEvents_Event {
        
        /// <summary>
        /// DispIds here repeat those on IDSE one for one; changing one side alone would
        /// desynchronize dispatch calls.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void TriggerProgress();
        
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_Execute();
        
        /// <summary>
        /// All three results are returned as BSTRs and marshaled out to new managed strings; the
        /// caller does not need to initialize them.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_FirstNode([Out(), MarshalAs(UnmanagedType.BStr)] out string ip, [Out(), MarshalAs(UnmanagedType.BStr)] out string mac, [Out(), MarshalAs(UnmanagedType.BStr)] out string Iface);
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_NextNode([Out(), MarshalAs(UnmanagedType.BStr)] out string ip, [Out(), MarshalAs(UnmanagedType.BStr)] out string mac, [Out(), MarshalAs(UnmanagedType.BStr)] out string Iface);
        
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_Rollback([In()] bool fullRollback);
        
        [DispId(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_ClearAddressesList();
        
        [DispId(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_AddDefaultAddress([In(), MarshalAs(UnmanagedType.BStr)] string ip, [In(), MarshalAs(UnmanagedType.BStr)] string mask);
        
        /// <summary>
        /// The numeric result comes back through an out parameter rather than as a return value.
        /// </summary>
        [DispId(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_Execute2(out uint pRes);
        
        /// <summary>
        /// Port and timeout are passed as unsigned 32-bit values; the check result comes back in
        /// status.
        /// </summary>
        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_CheckPort([In(), MarshalAs(UnmanagedType.BStr)] string ip, [In()] uint port, [In()] uint timeout, out bool status);
        
        [DispId(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_CheckMacIxtaNix([In(), MarshalAs(UnmanagedType.BStr)] string mac, out bool check_res);
        
        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void LIB_CheckPPP(out uint res);
        
        [DispId(25)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_ExecuteSearchNAS();
        
        /// <summary>
        /// Unlike ADS_FirstNode, these are ref BSTRs, so C# callers must assign all four strings
        /// before the call and the values are marshaled both in and out.
        /// </summary>
        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_NAS_FirstNode([MarshalAs(UnmanagedType.BStr)] ref string ip, [MarshalAs(UnmanagedType.BStr)] ref string mac, [MarshalAs(UnmanagedType.BStr)] ref string Iface, [MarshalAs(UnmanagedType.BStr)] ref string comment);
        
        [DispId(27)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ADS_NAS_NextNode([MarshalAs(UnmanagedType.BStr)] ref string ip, [MarshalAs(UnmanagedType.BStr)] ref string mac, [MarshalAs(UnmanagedType.BStr)] ref string Iface, [MarshalAs(UnmanagedType.BStr)] ref string comment);
        
        /// <summary>
        /// Returns a bool directly; by default COM interop marshals bool as VARIANT_BOOL.
        /// </summary>
        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool ADS_RollbackRes([In()] bool fullRollback);
        
        /// <summary>
        /// The timeout is an unsigned 32-bit value; the boolean result is the method's return
        /// value.
        /// </summary>
        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool LIB_Ping([In(), MarshalAs(UnmanagedType.BStr)] string address, [In()] uint timeout);
        
        [DispId(31)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void LIB_DisableEnableConnection([In(), MarshalAs(UnmanagedType.BStr)] string pnpDeviceId, [In()] bool isEnable);
    }
    
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime uses its default interface type for this
    /// ComImport interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("0F090224-FC2F-48F2-BC75-82F4EE09F5B8")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IAdap {
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADAP_Enable();
        
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADAP_Disable();
        
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADAP_First();
        
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADAP_Next();
    }
    
    /// <summary>
    /// Declared as a pure dispatch interface, so every call goes through IDispatch using the DispId
    /// on each member rather than through the vtable.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("CC8422FA-55F2-4808-A397-35DA9B10734D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDSE {
        
        /// <summary>
        /// The member order and DispIds here must match those on DSEClass, which implements this
        /// interface.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void TriggerProgress();
        
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_Execute();
        
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_FirstNode([Out(), MarshalAs(UnmanagedType.BStr)] out string ip, [Out(), MarshalAs(UnmanagedType.BStr)] out string mac, [Out(), MarshalAs(UnmanagedType.BStr)] out string Iface);
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_NextNode([Out(), MarshalAs(UnmanagedType.BStr)] out string ip, [Out(), MarshalAs(UnmanagedType.BStr)] out string mac, [Out(), MarshalAs(UnmanagedType.BStr)] out string Iface);
        
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_Rollback([In()] bool fullRollback);
        
        [DispId(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_ClearAddressesList();
        
        [DispId(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_AddDefaultAddress([In(), MarshalAs(UnmanagedType.BStr)] string ip, [In(), MarshalAs(UnmanagedType.BStr)] string mask);
        
        [DispId(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_Execute2(out uint pRes);
        
        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_CheckPort([In(), MarshalAs(UnmanagedType.BStr)] string ip, [In()] uint port, [In()] uint timeout, out bool status);
        
        [DispId(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_CheckMacIxtaNix([In(), MarshalAs(UnmanagedType.BStr)] string mac, out bool check_res);
        
        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LIB_CheckPPP(out uint res);
        
        [DispId(25)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_ExecuteSearchNAS();
        
        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_NAS_FirstNode([MarshalAs(UnmanagedType.BStr)] ref string ip, [MarshalAs(UnmanagedType.BStr)] ref string mac, [MarshalAs(UnmanagedType.BStr)] ref string Iface, [MarshalAs(UnmanagedType.BStr)] ref string comment);
        
        [DispId(27)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADS_NAS_NextNode([MarshalAs(UnmanagedType.BStr)] ref string ip, [MarshalAs(UnmanagedType.BStr)] ref string mac, [MarshalAs(UnmanagedType.BStr)] ref string Iface, [MarshalAs(UnmanagedType.BStr)] ref string comment);
        
        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool ADS_RollbackRes([In()] bool fullRollback);
        
        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool LIB_Ping([In(), MarshalAs(UnmanagedType.BStr)] string address, [In()] uint timeout);
        
        [DispId(31)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LIB_DisableEnableConnection([In(), MarshalAs(UnmanagedType.BStr)] string pnpDeviceId, [In()] bool isEnable);
    }
    
    /// <summary>
    /// Imported by GUID like IAdap, with no InterfaceType attribute; its members are bound only
    /// through the DispIds and signatures shown.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("362801DB-EE44-4135-878E-75E000908F5C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IIface {
        
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IFACE_First();
        
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IFACE_Next();
        
        [DispId(13)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADDRESS_First();
        
        [DispId(14)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ADDRESS_Next();
        
        [DispId(18)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_Init();
        
        [DispId(19)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_ClearAddresses();
        
        [DispId(20)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_AddAddressDefault([In(), MarshalAs(UnmanagedType.BStr)] string ip, [In(), MarshalAs(UnmanagedType.BStr)] string mask);
        
        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_AddAddressesDHCP();
        
        [DispId(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_AddAddressesHost();
        
        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_Scan();
        
        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_First();
        
        [DispId(31)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_Next();
        
        [DispId(35)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_NODE_First();
        
        [DispId(36)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NET_NODE_Next();
        
        [DispId(43)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool NET_FUNC_CheckPort([In(), MarshalAs(UnmanagedType.BStr)] string pIP, [In()] uint pPort, [In()] uint pTimeOut);
        
        /// <summary>
        /// The first three arguments are inputs, with the starting last octet as an unsigned 32-bit
        /// value; the resulting address comes back as a new string in ip.
        /// </summary>
        [DispId(46)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IFACE_GetUnusedIP([In(), MarshalAs(UnmanagedType.BStr)] string subnet, [In(), MarshalAs(UnmanagedType.BStr)] string subnetmask, [In()] uint startLastOktet, [Out(), MarshalAs(UnmanagedType.BStr)] out string ip);
        
        [DispId(48)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IFACE_DNS_First();
        
        [DispId(49)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IFACE_DNS_Next();
        
        /// <summary>
        /// The string parameters without In attributes still pass by value as inputs; only new_ip
        /// is marshaled back out, alongside the boolean return value.
        /// </summary>
        [DispId(52)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool IFACE_P2300RDL_SetDhcpOn_GetNewIP([MarshalAs(UnmanagedType.BStr)] string mac, [MarshalAs(UnmanagedType.BStr)] string ip, [MarshalAs(UnmanagedType.BStr)] string login, [MarshalAs(UnmanagedType.BStr)] string password, uint time_out, [MarshalAs(UnmanagedType.BStr)] out string new_ip);
        
        [DispId(53)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IFACE_AddIP([In(), MarshalAs(UnmanagedType.BStr)] string ip, [In(), MarshalAs(UnmanagedType.BStr)] string mask);
    }
}
