namespace Interop.ADS3Lib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of AdapClass: what "new Adap()" creates.
    /// </summary>
    [ComImport()]
    [Guid("0F090224-FC2F-48F2-BC75-82F4EE09F5B8")]
    [CoClass(typeof(AdapClass))]
    public interface Adap : IAdap {
    }

    /// <summary>
    /// Coclass interface of DSEClass, with its outgoing Progress event.
    /// </summary>
    [ComImport()]
    [Guid("CC8422FA-55F2-4808-A397-35DA9B10734D")]
    [CoClass(typeof(DSEClass))]
    public interface DSE : IDSE, _IDSEEvents_Event {
    }

    /// <summary>
    /// Coclass interface of IfaceClass.
    /// </summary>
    [ComImport()]
    [Guid("362801DB-EE44-4135-878E-75E000908F5C")]
    [CoClass(typeof(IfaceClass))]
    public interface Iface : IIface {
    }

    /// <summary>
    /// Managed event interface of _IDSEEvents; the runtime connects it through _IDSEEvents_EventProvider.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(_IDSEEvents), typeof(_IDSEEvents_EventProvider))]
    public interface _IDSEEvents_Event {
        event _IDSEEvents_ProgressEventHandler Progress;
    }

    public partial class DSEClass {
        public virtual extern event _IDSEEvents_ProgressEventHandler Progress;
    }

    internal sealed partial class _IDSEEvents_EventProvider {
        event _IDSEEvents_ProgressEventHandler _IDSEEvents_Event.Progress {
            add { add_Progress(value); }
            remove { remove_Progress(value); }
        }

        /// <summary>
        /// Unadvises every sink still registered and releases the connection point.
        /// </summary>
        private void Finalize() {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    return;
                }
                foreach (_IDSEEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
