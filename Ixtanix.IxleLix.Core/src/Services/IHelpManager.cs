using System;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Maps an error id to a page of the help file.
    /// </summary>
    public interface IHelpManager
    {
        Uri GetHelpFileUriForErrorId(string aErrorId);
    }
}
