namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// A view model that formats the header and the sub-header of its page.
    /// </summary>
    public interface IHeaderFormatter
    {
        string FormatHeader(string aHeader);

        string FormatSubHeader(string aSubHeader);
    }
}
