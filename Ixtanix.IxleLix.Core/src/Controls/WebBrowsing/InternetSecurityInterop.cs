using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Ixtanix.IxleLix.Core.Controls.WebBrowsing
{
    /// <summary>
    /// URLPOLICY_* value a security manager returns for an URL action.
    /// </summary>
    public enum UrlPolicy : uint
    {
        ALLOW = 0x00
    }

    /// <summary>
    /// URLACTION_* code of the action the browser asks about; passed through unchanged.
    /// </summary>
    public enum ProcessUrlAction : uint
    {
    }

    /// <summary>
    /// PUAF_* flags of an URL action query; passed through unchanged.
    /// </summary>
    [Flags]
    public enum ProcessUrlActionFlags : uint
    {
    }

    /// <summary>
    /// urlmon's IInternetSecurityManager, which the browser asks its client site for.
    /// </summary>
    [ComImport, Guid("79EAC9EE-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManager
    {
        [PreserveSig]
        int SetSecuritySite(IntPtr pSite);

        [PreserveSig]
        int GetSecuritySite(out IntPtr pSite);

        [PreserveSig]
        int MapUrlToZone([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, out uint pdwZone, uint dwFlags);

        [PreserveSig]
        int GetSecurityId([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, IntPtr pbSecurityId, ref uint pcbSecurityId, ref uint dwReserved);

        [PreserveSig]
        int ProcessUrlAction([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, uint dwAction, IntPtr pPolicy, uint cbPolicy, IntPtr pContext,
            uint cbContext, uint dwFlags, uint dwReserved);

        [PreserveSig]
        int QueryCustomPolicy([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, ref Guid guidKey, out IntPtr ppPolicy, out uint pcbPolicy,
            IntPtr pContext, uint cbContext, uint dwReserved);

        [PreserveSig]
        int SetZoneMapping(uint dwZone, [MarshalAs(UnmanagedType.LPWStr)] string lpszPattern, uint dwFlags);

        [PreserveSig]
        int GetZoneMappings(uint dwZone, out IEnumString ppenumString, uint dwFlags);
    }

    /// <summary>
    /// The COM IServiceProvider through which the browser queries its site for services (not
    /// System.IServiceProvider).
    /// </summary>
    [ComImport, Guid("6D5140C1-7436-11CE-8034-00AA006009FA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServiceProvider
    {
        [PreserveSig]
        int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject);
    }
}
