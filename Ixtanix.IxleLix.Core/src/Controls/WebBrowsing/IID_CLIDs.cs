using System;

namespace Ixtanix.IxleLix.Core.Controls.WebBrowsing {
    /// <summary>
    /// Utility class that stores GUIDS of COM interfaces and classes that are important
    /// this project.
    /// </summary>
    public sealed class IID_CLIDs {
        public IID_CLIDs()
        {            
        }
        /// <summary>
        /// Static and shared process-wide. Guid is a value type, so each read hands out a copy.
        /// </summary>
        public static Guid CLSID_InternetSecurityManager          = new Guid(0x7b8a2d94, 0x0ac9, 0x11d1, 0x89, 0x6c, 0x00, 0xc0, 0x4f, 0xB6, 0xbf, 0xc4);
        
        public static Guid IID_IInternetSecurityManager           = new Guid(0x79EAC9EE, 0xBAF9, 0x11CE, 0x8C, 0x82, 0x00, 0xAA, 0x00, 0x4B, 0xA9, 0x0B);
    }
}
