/*
 * A WebBrowser control whose custom site hands itself to the browser engine as its internet
 * security manager, so URL action checks become a .NET event. The engine asks the site through
 * QueryService for the security manager service. It then calls ProcessUrlAction on the site. That
 * method unpacks the policy and context buffers into event args, raises ProcessUrlAction on the
 * host control, and writes the chosen policy back only when a handler marks the args Handled. The
 * other security manager methods return INET_E_DEFAULT_ACTION, so the engine uses its own default
 * behaviour for them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Ixtanix.IxleLix.Core.Controls.WebBrowsing
{
    public class WebBrowserEx : WebBrowser
    {
        #region Public Events

        public event EventHandler<ProcessUrlActionEventArgs> ProcessUrlAction;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The base WebBrowser creates its site through this override, so returning the subclass is
        /// what puts the security manager hooks in place.
        /// </summary>
        protected override WebBrowserSiteBase CreateWebBrowserSiteBase()
        {
            return new WebBrowserSiteEx(this);
        }

        protected void OnProcessUrlAction(ProcessUrlActionEventArgs args)
        {
            // Copying the delegate to a local keeps the null check and the call on the same list,
            // even if the last subscriber detaches in between.
            var handler = ProcessUrlAction;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        #endregion

        protected class WebBrowserSiteEx : WebBrowserSite, IInternetSecurityManager, IServiceProvider
        {
            const int S_OK = 0;
            const int S_FALSE = 1;
            const int E_NOTIMPL = unchecked((int)0x80004001);
            /// <summary>
            /// Tells the engine to fall back to its default implementation for the method that
            /// returned it.
            /// </summary>
            const int INET_E_DEFAULT_ACTION = unchecked((int)0x800C0011);

            #region Constructors and Destructors

            public WebBrowserSiteEx(WebBrowserEx host)
                : base(host)
            {
                _host = host;
            }

            #endregion

            #region Implemented Interfaces

            #region IInternetSecurityManager

            public int SetSecuritySite(IntPtr pSite)
            {
                return INET_E_DEFAULT_ACTION;
            }

            public int GetSecuritySite(out IntPtr pSite)
            {
                pSite = IntPtr.Zero;
                return INET_E_DEFAULT_ACTION;
            }

            public int MapUrlToZone(string pwszUrl, out uint pdwZone, uint dwFlags)
            {
                pdwZone = 0;
                return INET_E_DEFAULT_ACTION;
            }

            public int GetSecurityId(string pwszUrl, IntPtr pbSecurityId, ref uint pcbSecurityId, ref uint dwReserved)
            {
                return INET_E_DEFAULT_ACTION;
            }

            public int ProcessUrlAction(string pwszUrl, uint dwAction, IntPtr pPolicy, uint cbPolicy, IntPtr pContext,
                uint cbContext, uint dwFlags, uint dwReserved)
            {
                var flags = (ProcessUrlActionFlags)dwFlags;
                // The policy is only read when the buffer holds at least four bytes; otherwise
                // handlers see policy 0 and nothing is written back.
                var hasPolicy = cbPolicy >= sizeof(uint);
                var urlPolicy = (UrlPolicy)(hasPolicy ? Marshal.ReadInt32(pPolicy) : 0);
                // The context is only decoded when the buffer holds a full 16-byte Guid; otherwise
                // Guid.Empty is passed, and hasContext lets handlers tell the two cases apart.
                var hasContext = cbContext >= Marshal.SizeOf(typeof(Guid));
                var ctx = hasContext ? (Guid)Marshal.PtrToStructure(pContext, typeof(Guid)) : Guid.Empty;
                var args = new ProcessUrlActionEventArgs(pwszUrl, (ProcessUrlAction)dwAction, urlPolicy, ctx, flags, hasContext);
                _host.OnProcessUrlAction(args);
                // Both conditions are needed: a handled event with no policy buffer still falls
                // through to the default action.
                if (args.Handled && hasPolicy)
                {
                    Marshal.WriteInt32(pPolicy, (int)(uint)args.UrlPolicy);
                    // A written policy of 0 returns S_OK and any other value returns S_FALSE; for
                    // example, a policy of 3 is stored as 3 and S_FALSE is returned.
                    return (uint)args.UrlPolicy == 0 ? S_OK : S_FALSE;
                }
                return INET_E_DEFAULT_ACTION;
            }

            public int QueryCustomPolicy(string pwszUrl, ref Guid guidKey, out IntPtr ppPolicy, out uint pcbPolicy,
                IntPtr pContext,
                uint cbContext, uint dwReserved)
            {

                ppPolicy = IntPtr.Zero;
                pcbPolicy = 0;
                return INET_E_DEFAULT_ACTION;
            }

            public int SetZoneMapping(uint dwZone, string lpszPattern, uint dwFlags)
            {
                return INET_E_DEFAULT_ACTION;
            }

            public int GetZoneMappings(uint dwZone, out IEnumString ppenumString, uint dwFlags)
            {
                ppenumString = null;
                return INET_E_DEFAULT_ACTION;
            }

            #endregion

            #region IServiceProvider

            public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
            {
                // Any service other than the security manager gets E_NOTIMPL with a null pointer.
                int result = E_NOTIMPL;
                ppvObject = IntPtr.Zero;
                if (guidService == IID_CLIDs.IID_IInternetSecurityManager)
                {
                    // GetComInterfaceForObject returns a pointer that already holds a reference,
                    // and the COM caller owns that reference.
                    ppvObject = Marshal.GetComInterfaceForObject(this, typeof(IInternetSecurityManager));
                    result = S_OK;
                }
                return result;
            }

            #endregion

            #endregion

            /// <summary>
            /// Kept so the nested site can reach the host's protected OnProcessUrlAction.
            /// </summary>
            readonly WebBrowserEx _host;
        }
    }
}
