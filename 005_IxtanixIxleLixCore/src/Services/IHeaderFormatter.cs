namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// View model, форматирующая заголовок и подзаголовок своей страницы.
    /// </summary>
    public interface IHeaderFormatter
    {
        string FormatHeader(string aHeader);

        string FormatSubHeader(string aSubHeader);
    }
}
